namespace ALVILIO
{
    partial class ScopeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScopeForm));
            this.timerScope = new System.Windows.Forms.Timer(this.components);
            this.textBoxFOVH = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxRates = new System.Windows.Forms.ComboBox();
            this.numericUpDownSettleTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxPortrait = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelRA = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDecl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChoose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDiagnose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAbort = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabelConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFOVV = new System.Windows.Forms.TextBox();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelLong = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLat = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelElevation = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettleTime)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.statusStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerScope
            // 
            this.timerScope.Interval = 1000;
            this.timerScope.Tick += new System.EventHandler(this.timerScope_Tick);
            // 
            // textBoxFOVH
            // 
            this.textBoxFOVH.Location = new System.Drawing.Point(177, 30);
            this.textBoxFOVH.Name = "textBoxFOVH";
            this.textBoxFOVH.Size = new System.Drawing.Size(58, 20);
            this.textBoxFOVH.TabIndex = 4;
            this.textBoxFOVH.Text = "0.200";
            this.textBoxFOVH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxFOVH.TextChanged += new System.EventHandler(this.textBoxFOVH_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Horizontal field of view (degrees)";
            // 
            // comboBoxRates
            // 
            this.comboBoxRates.FormattingEnabled = true;
            this.comboBoxRates.Location = new System.Drawing.Point(136, 77);
            this.comboBoxRates.Name = "comboBoxRates";
            this.comboBoxRates.Size = new System.Drawing.Size(99, 21);
            this.comboBoxRates.TabIndex = 9;
            this.comboBoxRates.SelectedIndexChanged += new System.EventHandler(this.comboBoxRates_SelectedIndexChanged);
            // 
            // numericUpDownSettleTime
            // 
            this.numericUpDownSettleTime.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownSettleTime.Location = new System.Drawing.Point(284, 77);
            this.numericUpDownSettleTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownSettleTime.Name = "numericUpDownSettleTime";
            this.numericUpDownSettleTime.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownSettleTime.TabIndex = 10;
            this.numericUpDownSettleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSettleTime.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownSettleTime.ValueChanged += new System.EventHandler(this.numericUpDownSettleTime_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Settle time (ms)";
            // 
            // checkBoxPortrait
            // 
            this.checkBoxPortrait.AutoSize = true;
            this.checkBoxPortrait.Enabled = false;
            this.checkBoxPortrait.Location = new System.Drawing.Point(265, 33);
            this.checkBoxPortrait.Name = "checkBoxPortrait";
            this.checkBoxPortrait.Size = new System.Drawing.Size(88, 17);
            this.checkBoxPortrait.TabIndex = 16;
            this.checkBoxPortrait.Text = "Portrait mode";
            this.checkBoxPortrait.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxPortrait.UseVisualStyleBackColor = true;
            this.checkBoxPortrait.Visible = false;
            this.checkBoxPortrait.CheckedChanged += new System.EventHandler(this.checkBoxPortrait_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Drive rate";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelRA,
            this.statusLabelDecl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 155);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(414, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.MouseEnter += new System.EventHandler(this.statusStrip1_MouseEnter);
            // 
            // statusLabelRA
            // 
            this.statusLabelRA.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelRA.Name = "statusLabelRA";
            this.statusLabelRA.Size = new System.Drawing.Size(199, 19);
            this.statusLabelRA.Spring = true;
            this.statusLabelRA.Text = "RA";
            this.statusLabelRA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusLabelRA_MouseDown);
            // 
            // statusLabelDecl
            // 
            this.statusLabelDecl.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelDecl.Name = "statusLabelDecl";
            this.statusLabelDecl.Size = new System.Drawing.Size(199, 19);
            this.statusLabelDecl.Spring = true;
            this.statusLabelDecl.Text = "DECL";
            this.statusLabelDecl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusLabelDecl_MouseDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonChoose,
            this.toolStripButtonSetup,
            this.toolStripButtonTrack,
            this.toolStripButtonDisconnect,
            this.toolStripButtonSync,
            this.toolStripButtonDiagnose,
            this.toolStripButtonSTOP,
            this.toolStripButtonAbort,
            this.toolStripButtonTest});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(414, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHide.Image")));
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonChoose
            // 
            this.toolStripButtonChoose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonChoose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChoose.Image")));
            this.toolStripButtonChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChoose.Name = "toolStripButtonChoose";
            this.toolStripButtonChoose.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonChoose.Text = "Choose";
            this.toolStripButtonChoose.Click += new System.EventHandler(this.toolStripButtonChoose_Click);
            // 
            // toolStripButtonSetup
            // 
            this.toolStripButtonSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSetup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetup.Image")));
            this.toolStripButtonSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetup.Name = "toolStripButtonSetup";
            this.toolStripButtonSetup.Size = new System.Drawing.Size(41, 22);
            this.toolStripButtonSetup.Text = "Setup";
            this.toolStripButtonSetup.Click += new System.EventHandler(this.toolStripButtonSetup_Click);
            // 
            // toolStripButtonTrack
            // 
            this.toolStripButtonTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTrack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTrack.Image")));
            this.toolStripButtonTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTrack.Name = "toolStripButtonTrack";
            this.toolStripButtonTrack.Size = new System.Drawing.Size(40, 22);
            this.toolStripButtonTrack.Text = "Track";
            this.toolStripButtonTrack.ToolTipText = "Toggle tracking.";
            this.toolStripButtonTrack.CheckedChanged += new System.EventHandler(this.toolStripButtonTrack_CheckedChanged);
            this.toolStripButtonTrack.Click += new System.EventHandler(this.toolStripButtonTrack_Click);
            // 
            // toolStripButtonDisconnect
            // 
            this.toolStripButtonDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDisconnect.Image")));
            this.toolStripButtonDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDisconnect.Name = "toolStripButtonDisconnect";
            this.toolStripButtonDisconnect.Size = new System.Drawing.Size(70, 22);
            this.toolStripButtonDisconnect.Text = "Disconnect";
            this.toolStripButtonDisconnect.ToolTipText = "Connect or disconnect telescope";
            this.toolStripButtonDisconnect.Click += new System.EventHandler(this.toolStripButtonDisconnect_Click);
            // 
            // toolStripButtonSync
            // 
            this.toolStripButtonSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSync.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSync.Image")));
            this.toolStripButtonSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSync.Name = "toolStripButtonSync";
            this.toolStripButtonSync.Size = new System.Drawing.Size(38, 22);
            this.toolStripButtonSync.Text = "Time";
            this.toolStripButtonSync.ToolTipText = "Synchronise telescope time to PC system time.";
            this.toolStripButtonSync.Click += new System.EventHandler(this.toolStripButtonSync_Click);
            // 
            // toolStripButtonDiagnose
            // 
            this.toolStripButtonDiagnose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDiagnose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDiagnose.Image")));
            this.toolStripButtonDiagnose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDiagnose.Name = "toolStripButtonDiagnose";
            this.toolStripButtonDiagnose.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonDiagnose.Text = "Diagnose";
            this.toolStripButtonDiagnose.ToolTipText = "Copy scope parameters to log file.";
            this.toolStripButtonDiagnose.Click += new System.EventHandler(this.toolStripButtonDiagnose_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // toolStripButtonAbort
            // 
            this.toolStripButtonAbort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAbort.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAbort.Image")));
            this.toolStripButtonAbort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAbort.Name = "toolStripButtonAbort";
            this.toolStripButtonAbort.Size = new System.Drawing.Size(41, 19);
            this.toolStripButtonAbort.Text = "Abort";
            this.toolStripButtonAbort.Visible = false;
            this.toolStripButtonAbort.Click += new System.EventHandler(this.toolStripButtonAbort_Click);
            // 
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTest.Image")));
            this.toolStripButtonTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new System.Drawing.Size(31, 19);
            this.toolStripButtonTest.Text = "Sun";
            this.toolStripButtonTest.ToolTipText = "Go to Sun";
            this.toolStripButtonTest.Visible = false;
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelConnected,
            this.statusLabelRate});
            this.statusStrip2.Location = new System.Drawing.Point(0, 131);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(414, 24);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 20;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // statusLabelConnected
            // 
            this.statusLabelConnected.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelConnected.Name = "statusLabelConnected";
            this.statusLabelConnected.Size = new System.Drawing.Size(199, 19);
            this.statusLabelConnected.Spring = true;
            this.statusLabelConnected.Text = "Not connected";
            // 
            // statusLabelRate
            // 
            this.statusLabelRate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelRate.Name = "statusLabelRate";
            this.statusLabelRate.Size = new System.Drawing.Size(199, 19);
            this.statusLabelRate.Spring = true;
            this.statusLabelRate.Text = "Not tracking";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Verical field of view (degrees)";
            // 
            // textBoxFOVV
            // 
            this.textBoxFOVV.Location = new System.Drawing.Point(177, 53);
            this.textBoxFOVV.Name = "textBoxFOVV";
            this.textBoxFOVV.Size = new System.Drawing.Size(58, 20);
            this.textBoxFOVV.TabIndex = 6;
            this.textBoxFOVV.Text = "0.150";
            this.textBoxFOVV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxFOVV.TextChanged += new System.EventHandler(this.textBoxFOVV_TextChanged);
            // 
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelLong,
            this.toolStripStatusLabelLat,
            this.toolStripStatusLabelElevation,
            this.toolStripStatusLabelTime});
            this.statusStrip3.Location = new System.Drawing.Point(0, 107);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(414, 24);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 22;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // toolStripStatusLabelLong
            // 
            this.toolStripStatusLabelLong.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelLong.Name = "toolStripStatusLabelLong";
            this.toolStripStatusLabelLong.Size = new System.Drawing.Size(65, 19);
            this.toolStripStatusLabelLong.Text = "Longitude";
            // 
            // toolStripStatusLabelLat
            // 
            this.toolStripStatusLabelLat.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelLat.Name = "toolStripStatusLabelLat";
            this.toolStripStatusLabelLat.Size = new System.Drawing.Size(54, 19);
            this.toolStripStatusLabelLat.Text = "Latitude";
            // 
            // toolStripStatusLabelElevation
            // 
            this.toolStripStatusLabelElevation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelElevation.Name = "toolStripStatusLabelElevation";
            this.toolStripStatusLabelElevation.Size = new System.Drawing.Size(59, 19);
            this.toolStripStatusLabelElevation.Text = "Elevation";
            // 
            // toolStripStatusLabelTime
            // 
            this.toolStripStatusLabelTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelTime.Name = "toolStripStatusLabelTime";
            this.toolStripStatusLabelTime.Size = new System.Drawing.Size(221, 19);
            this.toolStripStatusLabelTime.Spring = true;
            this.toolStripStatusLabelTime.Text = "Time";
            // 
            // ScopeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 179);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBoxPortrait);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownSettleTime);
            this.Controls.Add(this.comboBoxRates);
            this.Controls.Add(this.textBoxFOVV);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxFOVH);
            this.Name = "ScopeForm";
            this.Text = "Telescope Control Panel";
            this.Shown += new System.EventHandler(this.ScopeForm_Shown);
            this.MouseEnter += new System.EventHandler(this.ScopeForm_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettleTime)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox textBoxFOVH;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDownSettleTime;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox checkBoxPortrait;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelRA;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelDecl;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonChoose;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetup;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisconnect;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelRate;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelConnected;
        private System.Windows.Forms.ToolStripButton toolStripButtonAbort;
        private System.Windows.Forms.ToolStripButton toolStripButtonTest;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBoxFOVV;
        private System.Windows.Forms.ToolStripButton toolStripButtonSync;
        private System.Windows.Forms.StatusStrip statusStrip3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLong;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLat;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelElevation;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTime;
        private System.Windows.Forms.ToolStripButton toolStripButtonDiagnose;
        public System.Windows.Forms.ComboBox comboBoxRates;
        public System.Windows.Forms.ToolStripButton toolStripButtonTrack;
        public System.Windows.Forms.Timer timerScope;
    }
}
