namespace ALVILIO
{
    partial class formExposure
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formExposure));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1Hide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCalibrate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCurve = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBarLevel = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelLevel = new System.Windows.Forms.ToolStripStatusLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownSkipHi = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownSkipLo = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownExpNo = new System.Windows.Forms.NumericUpDown();
            this.buttonSetExp = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labelExpSettle = new System.Windows.Forms.Label();
            this.numericUpDownExpSettle = new System.Windows.Forms.NumericUpDown();
            this.buttonExpDelete = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.numericUpDownAutoMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownExposure = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownGamma = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGain = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkipHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkipLo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpSettle)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExposure)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1Hide,
            this.toolStripButtonCalibrate,
            this.toolStripButtonCurve,
            this.toolStripButtonSTOP,
            this.toolStripButtonTest});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(255, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButton1Hide
            // 
            this.toolStripButton1Hide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1Hide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1Hide.Image")));
            this.toolStripButton1Hide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1Hide.Name = "toolStripButton1Hide";
            this.toolStripButton1Hide.Size = new System.Drawing.Size(32, 22);
            this.toolStripButton1Hide.Text = "Hide";
            this.toolStripButton1Hide.ToolTipText = "Hide window";
            this.toolStripButton1Hide.Click += new System.EventHandler(this.toolStripButton1Hide_Click);
            // 
            // toolStripButtonCalibrate
            // 
            this.toolStripButtonCalibrate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCalibrate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCalibrate.Image")));
            this.toolStripButtonCalibrate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCalibrate.Name = "toolStripButtonCalibrate";
            this.toolStripButtonCalibrate.Size = new System.Drawing.Size(54, 22);
            this.toolStripButtonCalibrate.Text = "Calibrate";
            this.toolStripButtonCalibrate.ToolTipText = "Calibrate autoexposure module";
            this.toolStripButtonCalibrate.Click += new System.EventHandler(this.toolStripButtonCalibrate_Click);
            // 
            // toolStripButtonCurve
            // 
            this.toolStripButtonCurve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCurve.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCurve.Image")));
            this.toolStripButtonCurve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCurve.Name = "toolStripButtonCurve";
            this.toolStripButtonCurve.Size = new System.Drawing.Size(62, 22);
            this.toolStripButtonCurve.Text = "Gain curve";
            this.toolStripButtonCurve.ToolTipText = "Log gain curve coordinates for camera.";
            this.toolStripButtonCurve.Click += new System.EventHandler(this.toolStripButtonCurve_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTest.Image")));
            this.toolStripButtonTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new System.Drawing.Size(32, 22);
            this.toolStripButtonTest.Text = "Test";
            this.toolStripButtonTest.ToolTipText = "Do not press!";
            this.toolStripButtonTest.Visible = false;
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarLevel,
            this.toolStripStatusLabelLevel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 281);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(255, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip2";
            // 
            // toolStripProgressBarLevel
            // 
            this.toolStripProgressBarLevel.AutoSize = false;
            this.toolStripProgressBarLevel.Maximum = 255;
            this.toolStripProgressBarLevel.Name = "toolStripProgressBarLevel";
            this.toolStripProgressBarLevel.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBarLevel.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabelLevel
            // 
            this.toolStripStatusLabelLevel.Name = "toolStripStatusLabelLevel";
            this.toolStripStatusLabelLevel.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabelLevel.Text = "Level";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(179, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Skip video if mean level is more than";
            // 
            // numericUpDownSkipHi
            // 
            this.numericUpDownSkipHi.Location = new System.Drawing.Point(189, 56);
            this.numericUpDownSkipHi.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDownSkipHi.Name = "numericUpDownSkipHi";
            this.numericUpDownSkipHi.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSkipHi.TabIndex = 31;
            this.numericUpDownSkipHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSkipHi.Value = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(174, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "Skip video if mean level is less than";
            // 
            // numericUpDownSkipLo
            // 
            this.numericUpDownSkipLo.Location = new System.Drawing.Point(189, 31);
            this.numericUpDownSkipLo.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDownSkipLo.Name = "numericUpDownSkipLo";
            this.numericUpDownSkipLo.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSkipLo.TabIndex = 29;
            this.numericUpDownSkipLo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSkipLo.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(99, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Number of exposures = 0";
            // 
            // numericUpDownExpNo
            // 
            this.numericUpDownExpNo.Location = new System.Drawing.Point(167, 46);
            this.numericUpDownExpNo.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownExpNo.Name = "numericUpDownExpNo";
            this.numericUpDownExpNo.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownExpNo.TabIndex = 35;
            this.numericUpDownExpNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownExpNo.ValueChanged += new System.EventHandler(this.numericUpDownExpNo_ValueChanged);
            // 
            // buttonSetExp
            // 
            this.buttonSetExp.Location = new System.Drawing.Point(8, 18);
            this.buttonSetExp.Name = "buttonSetExp";
            this.buttonSetExp.Size = new System.Drawing.Size(84, 23);
            this.buttonSetExp.TabIndex = 36;
            this.buttonSetExp.Text = "Add exposure";
            this.buttonSetExp.UseVisualStyleBackColor = true;
            this.buttonSetExp.Click += new System.EventHandler(this.buttonSetExp_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(103, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "exposure #";
            // 
            // labelExpSettle
            // 
            this.labelExpSettle.AutoSize = true;
            this.labelExpSettle.Location = new System.Drawing.Point(5, 75);
            this.labelExpSettle.Name = "labelExpSettle";
            this.labelExpSettle.Size = new System.Drawing.Size(123, 13);
            this.labelExpSettle.TabIndex = 41;
            this.labelExpSettle.Text = "Exposure settle time (ms)";
            // 
            // numericUpDownExpSettle
            // 
            this.numericUpDownExpSettle.Location = new System.Drawing.Point(167, 73);
            this.numericUpDownExpSettle.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownExpSettle.Name = "numericUpDownExpSettle";
            this.numericUpDownExpSettle.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownExpSettle.TabIndex = 40;
            this.numericUpDownExpSettle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownExpSettle.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // buttonExpDelete
            // 
            this.buttonExpDelete.Location = new System.Drawing.Point(8, 44);
            this.buttonExpDelete.Name = "buttonExpDelete";
            this.buttonExpDelete.Size = new System.Drawing.Size(84, 23);
            this.buttonExpDelete.TabIndex = 42;
            this.buttonExpDelete.Text = "Delete";
            this.buttonExpDelete.UseVisualStyleBackColor = true;
            this.buttonExpDelete.Click += new System.EventHandler(this.buttonExpDelete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSetExp);
            this.groupBox1.Controls.Add(this.buttonExpDelete);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelExpSettle);
            this.groupBox1.Controls.Add(this.numericUpDownExpNo);
            this.groupBox1.Controls.Add(this.numericUpDownExpSettle);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(6, 174);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 100);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Multiple Exposures";
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.AutoSize = true;
            this.checkBoxAuto.Location = new System.Drawing.Point(9, 84);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(169, 17);
            this.checkBoxAuto.TabIndex = 44;
            this.checkBoxAuto.Text = "AutoExposure with maximum =";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // numericUpDownAutoMax
            // 
            this.numericUpDownAutoMax.Location = new System.Drawing.Point(189, 83);
            this.numericUpDownAutoMax.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownAutoMax.Name = "numericUpDownAutoMax";
            this.numericUpDownAutoMax.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownAutoMax.TabIndex = 45;
            this.numericUpDownAutoMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownAutoMax.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            // 
            // numericUpDownExposure
            // 
            this.numericUpDownExposure.Location = new System.Drawing.Point(11, 18);
            this.numericUpDownExposure.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownExposure.Name = "numericUpDownExposure";
            this.numericUpDownExposure.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownExposure.TabIndex = 46;
            this.numericUpDownExposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownExposure.Value = new decimal(new int[] {
            7,
            0,
            0,
            -2147483648});
            this.numericUpDownExposure.ValueChanged += new System.EventHandler(this.numericUpDownExposure_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownGamma);
            this.groupBox2.Controls.Add(this.numericUpDownGain);
            this.groupBox2.Controls.Add(this.numericUpDownExposure);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(6, 108);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 58);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Camera Settings";
            // 
            // numericUpDownGamma
            // 
            this.numericUpDownGamma.Location = new System.Drawing.Point(164, 18);
            this.numericUpDownGamma.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownGamma.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGamma.Name = "numericUpDownGamma";
            this.numericUpDownGamma.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownGamma.TabIndex = 48;
            this.numericUpDownGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGamma.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownGamma.ValueChanged += new System.EventHandler(this.numericUpDownGamma_ValueChanged);
            // 
            // numericUpDownGain
            // 
            this.numericUpDownGain.Location = new System.Drawing.Point(88, 18);
            this.numericUpDownGain.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownGain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGain.Name = "numericUpDownGain";
            this.numericUpDownGain.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownGain.TabIndex = 47;
            this.numericUpDownGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGain.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownGain.ValueChanged += new System.EventHandler(this.numericUpDownGain_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Location = new System.Drawing.Point(166, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 53;
            this.label5.Text = "<gamma>";
            this.label5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label5_MouseDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Location = new System.Drawing.Point(97, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "<gain>";
            this.label4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label4_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Location = new System.Drawing.Point(6, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "<exposure>";
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDown);
            this.label2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label2_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // formExposure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 303);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.numericUpDownAutoMax);
            this.Controls.Add(this.checkBoxAuto);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownSkipHi);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownSkipLo);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "formExposure";
            this.Text = "Exposure Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formExposure_FormClosed);
            this.Shown += new System.EventHandler(this.formExposure_Shown);
            this.MouseEnter += new System.EventHandler(this.formExposure_MouseEnter);
            this.Resize += new System.EventHandler(this.formExposure_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkipHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkipLo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpSettle)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExposure)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1Hide;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBarLevel;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLevel;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownSkipHi;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown numericUpDownSkipLo;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDownExpNo;
        private System.Windows.Forms.Button buttonSetExp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelExpSettle;
        public System.Windows.Forms.NumericUpDown numericUpDownExpSettle;
        private System.Windows.Forms.Button buttonExpDelete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCalibrate;
        public System.Windows.Forms.CheckBox checkBoxAuto;
        public System.Windows.Forms.NumericUpDown numericUpDownAutoMax;
        public System.Windows.Forms.NumericUpDown numericUpDownExposure;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.NumericUpDown numericUpDownGain;
        public System.Windows.Forms.NumericUpDown numericUpDownGamma;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCurve;
        private System.Windows.Forms.ToolStripButton toolStripButtonTest;
    }
}
