namespace ALVILIO
{
    partial class FormHDRSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHDRSettings));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1Hide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExp1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExp2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownGamma1 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownGain1 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownExp1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHighlights1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownShadows1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownCutoff1 = new System.Windows.Forms.NumericUpDown();
            this.buttonHighlights1 = new System.Windows.Forms.Button();
            this.buttonShadows1 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownGamma2 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownGain2 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownExp2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHighlights2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownShadows2 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownCutoff2 = new System.Windows.Forms.NumericUpDown();
            this.buttonHighlights2 = new System.Windows.Forms.Button();
            this.buttonShadows2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxMonochrome = new System.Windows.Forms.CheckBox();
            this.checkBoxInvert = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownBrightness = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownContrast = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSize = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownSigma = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSharpen = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownDelay = new System.Windows.Forms.NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBoxLogo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownRecord = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighlights1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShadows1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighlights2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShadows2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff2)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1Hide,
            this.toolStripButtonExp1,
            this.toolStripButtonExp2,
            this.toolStripButtonStart,
            this.toolStripButtonSTOP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(275, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButton1Hide
            // 
            this.toolStripButton1Hide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1Hide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1Hide.Image")));
            this.toolStripButton1Hide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1Hide.Name = "toolStripButton1Hide";
            this.toolStripButton1Hide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton1Hide.Text = "Hide";
            this.toolStripButton1Hide.ToolTipText = "Hide window";
            this.toolStripButton1Hide.Click += new System.EventHandler(this.toolStripButton1Hide_Click);
            // 
            // toolStripButtonExp1
            // 
            this.toolStripButtonExp1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExp1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExp1.Image")));
            this.toolStripButtonExp1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExp1.Name = "toolStripButtonExp1";
            this.toolStripButtonExp1.Size = new System.Drawing.Size(50, 22);
            this.toolStripButtonExp1.Text = "Surface";
            this.toolStripButtonExp1.ToolTipText = "Switch video to SURFACE exposure settings";
            this.toolStripButtonExp1.Click += new System.EventHandler(this.toolStripButtonExp1_Click);
            // 
            // toolStripButtonExp2
            // 
            this.toolStripButtonExp2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExp2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExp2.Image")));
            this.toolStripButtonExp2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExp2.Name = "toolStripButtonExp2";
            this.toolStripButtonExp2.Size = new System.Drawing.Size(37, 22);
            this.toolStripButtonExp2.Text = "Edge";
            this.toolStripButtonExp2.ToolTipText = "Switch video to EDGE exposure settings";
            this.toolStripButtonExp2.Click += new System.EventHandler(this.toolStripButtonExp2_Click);
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStart.Image")));
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStart.Text = "Start";
            this.toolStripButtonStart.ToolTipText = "Start HDR display";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.numericUpDownGamma1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.numericUpDownGain1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.numericUpDownExp1);
            this.groupBox1.Controls.Add(this.numericUpDownHighlights1);
            this.groupBox1.Controls.Add(this.numericUpDownShadows1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDownCutoff1);
            this.groupBox1.Controls.Add(this.buttonHighlights1);
            this.groupBox1.Controls.Add(this.buttonShadows1);
            this.groupBox1.Location = new System.Drawing.Point(4, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(131, 159);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Surface";
            // 
            // numericUpDownGamma1
            // 
            this.numericUpDownGamma1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownGamma1.Location = new System.Drawing.Point(71, 133);
            this.numericUpDownGamma1.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDownGamma1.Name = "numericUpDownGamma1";
            this.numericUpDownGamma1.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownGamma1.TabIndex = 11;
            this.numericUpDownGamma1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGamma1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownGamma1.ValueChanged += new System.EventHandler(this.numericUpDownGamma1_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Gain";
            // 
            // numericUpDownGain1
            // 
            this.numericUpDownGain1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownGain1.Location = new System.Drawing.Point(71, 110);
            this.numericUpDownGain1.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDownGain1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGain1.Name = "numericUpDownGain1";
            this.numericUpDownGain1.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownGain1.TabIndex = 9;
            this.numericUpDownGain1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGain1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownGain1.ValueChanged += new System.EventHandler(this.numericUpDownGain1_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Exposure";
            // 
            // numericUpDownExp1
            // 
            this.numericUpDownExp1.Location = new System.Drawing.Point(71, 87);
            this.numericUpDownExp1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownExp1.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDownExp1.Name = "numericUpDownExp1";
            this.numericUpDownExp1.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownExp1.TabIndex = 7;
            this.numericUpDownExp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownExp1.Value = new decimal(new int[] {
            3,
            0,
            0,
            -2147483648});
            this.numericUpDownExp1.ValueChanged += new System.EventHandler(this.numericUpDownExp1_ValueChanged);
            // 
            // numericUpDownHighlights1
            // 
            this.numericUpDownHighlights1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownHighlights1.Location = new System.Drawing.Point(72, 64);
            this.numericUpDownHighlights1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownHighlights1.Name = "numericUpDownHighlights1";
            this.numericUpDownHighlights1.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownHighlights1.TabIndex = 6;
            this.numericUpDownHighlights1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownHighlights1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // numericUpDownShadows1
            // 
            this.numericUpDownShadows1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownShadows1.Location = new System.Drawing.Point(72, 41);
            this.numericUpDownShadows1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownShadows1.Name = "numericUpDownShadows1";
            this.numericUpDownShadows1.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownShadows1.TabIndex = 4;
            this.numericUpDownShadows1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Cutoff";
            // 
            // numericUpDownCutoff1
            // 
            this.numericUpDownCutoff1.Location = new System.Drawing.Point(72, 19);
            this.numericUpDownCutoff1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownCutoff1.Name = "numericUpDownCutoff1";
            this.numericUpDownCutoff1.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownCutoff1.TabIndex = 2;
            this.numericUpDownCutoff1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonHighlights1
            // 
            this.buttonHighlights1.BackColor = System.Drawing.Color.Yellow;
            this.buttonHighlights1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonHighlights1.Location = new System.Drawing.Point(6, 64);
            this.buttonHighlights1.Name = "buttonHighlights1";
            this.buttonHighlights1.Size = new System.Drawing.Size(63, 20);
            this.buttonHighlights1.TabIndex = 1;
            this.buttonHighlights1.Text = "Highlights";
            this.buttonHighlights1.UseVisualStyleBackColor = false;
            this.buttonHighlights1.Click += new System.EventHandler(this.buttonHighlights1_Click);
            // 
            // buttonShadows1
            // 
            this.buttonShadows1.BackColor = System.Drawing.Color.Maroon;
            this.buttonShadows1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonShadows1.Location = new System.Drawing.Point(6, 41);
            this.buttonShadows1.Name = "buttonShadows1";
            this.buttonShadows1.Size = new System.Drawing.Size(63, 20);
            this.buttonShadows1.TabIndex = 0;
            this.buttonShadows1.Text = "Shadows";
            this.buttonShadows1.UseVisualStyleBackColor = false;
            this.buttonShadows1.Click += new System.EventHandler(this.buttonShadows1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1, 325);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Logo text";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.numericUpDownGamma2);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.numericUpDownGain2);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.numericUpDownExp2);
            this.groupBox2.Controls.Add(this.numericUpDownHighlights2);
            this.groupBox2.Controls.Add(this.numericUpDownShadows2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.numericUpDownCutoff2);
            this.groupBox2.Controls.Add(this.buttonHighlights2);
            this.groupBox2.Controls.Add(this.buttonShadows2);
            this.groupBox2.Location = new System.Drawing.Point(140, 22);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(131, 159);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Edge";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Gamma";
            // 
            // numericUpDownGamma2
            // 
            this.numericUpDownGamma2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownGamma2.Location = new System.Drawing.Point(71, 133);
            this.numericUpDownGamma2.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDownGamma2.Name = "numericUpDownGamma2";
            this.numericUpDownGamma2.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownGamma2.TabIndex = 17;
            this.numericUpDownGamma2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGamma2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownGamma2.ValueChanged += new System.EventHandler(this.numericUpDownGamma2_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Gain";
            // 
            // numericUpDownGain2
            // 
            this.numericUpDownGain2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownGain2.Location = new System.Drawing.Point(71, 110);
            this.numericUpDownGain2.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDownGain2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGain2.Name = "numericUpDownGain2";
            this.numericUpDownGain2.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownGain2.TabIndex = 15;
            this.numericUpDownGain2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGain2.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownGain2.ValueChanged += new System.EventHandler(this.numericUpDownGain2_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Exposure";
            // 
            // numericUpDownExp2
            // 
            this.numericUpDownExp2.Location = new System.Drawing.Point(71, 87);
            this.numericUpDownExp2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownExp2.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDownExp2.Name = "numericUpDownExp2";
            this.numericUpDownExp2.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownExp2.TabIndex = 13;
            this.numericUpDownExp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownExp2.Value = new decimal(new int[] {
            6,
            0,
            0,
            -2147483648});
            this.numericUpDownExp2.ValueChanged += new System.EventHandler(this.numericUpDownExp2_ValueChanged);
            // 
            // numericUpDownHighlights2
            // 
            this.numericUpDownHighlights2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownHighlights2.Location = new System.Drawing.Point(71, 64);
            this.numericUpDownHighlights2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownHighlights2.Name = "numericUpDownHighlights2";
            this.numericUpDownHighlights2.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownHighlights2.TabIndex = 6;
            this.numericUpDownHighlights2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownHighlights2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // numericUpDownShadows2
            // 
            this.numericUpDownShadows2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownShadows2.Location = new System.Drawing.Point(71, 41);
            this.numericUpDownShadows2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownShadows2.Name = "numericUpDownShadows2";
            this.numericUpDownShadows2.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownShadows2.TabIndex = 4;
            this.numericUpDownShadows2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cutoff";
            // 
            // numericUpDownCutoff2
            // 
            this.numericUpDownCutoff2.Location = new System.Drawing.Point(71, 19);
            this.numericUpDownCutoff2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownCutoff2.Name = "numericUpDownCutoff2";
            this.numericUpDownCutoff2.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownCutoff2.TabIndex = 2;
            this.numericUpDownCutoff2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownCutoff2.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // buttonHighlights2
            // 
            this.buttonHighlights2.BackColor = System.Drawing.Color.Maroon;
            this.buttonHighlights2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonHighlights2.Location = new System.Drawing.Point(6, 64);
            this.buttonHighlights2.Name = "buttonHighlights2";
            this.buttonHighlights2.Size = new System.Drawing.Size(63, 20);
            this.buttonHighlights2.TabIndex = 1;
            this.buttonHighlights2.Text = "Highlights";
            this.buttonHighlights2.UseVisualStyleBackColor = false;
            this.buttonHighlights2.Click += new System.EventHandler(this.buttonHighlights2_Click);
            // 
            // buttonShadows2
            // 
            this.buttonShadows2.BackColor = System.Drawing.Color.White;
            this.buttonShadows2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonShadows2.Location = new System.Drawing.Point(6, 41);
            this.buttonShadows2.Name = "buttonShadows2";
            this.buttonShadows2.Size = new System.Drawing.Size(63, 20);
            this.buttonShadows2.TabIndex = 0;
            this.buttonShadows2.Text = "Shadows";
            this.buttonShadows2.UseVisualStyleBackColor = false;
            this.buttonShadows2.Click += new System.EventHandler(this.buttonShadows2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxMonochrome);
            this.groupBox3.Controls.Add(this.checkBoxInvert);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.numericUpDownBrightness);
            this.groupBox3.Controls.Add(this.numericUpDownContrast);
            this.groupBox3.Controls.Add(this.numericUpDownSize);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.numericUpDownSigma);
            this.groupBox3.Controls.Add(this.checkBoxSharpen);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(4, 187);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(267, 91);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Image Enhancement";
            // 
            // checkBoxMonochrome
            // 
            this.checkBoxMonochrome.AutoSize = true;
            this.checkBoxMonochrome.Location = new System.Drawing.Point(73, 66);
            this.checkBoxMonochrome.Name = "checkBoxMonochrome";
            this.checkBoxMonochrome.Size = new System.Drawing.Size(88, 17);
            this.checkBoxMonochrome.TabIndex = 17;
            this.checkBoxMonochrome.Text = "Monochrome";
            this.checkBoxMonochrome.UseVisualStyleBackColor = true;
            // 
            // checkBoxInvert
            // 
            this.checkBoxInvert.AutoSize = true;
            this.checkBoxInvert.Location = new System.Drawing.Point(9, 66);
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.Size = new System.Drawing.Size(53, 17);
            this.checkBoxInvert.TabIndex = 16;
            this.checkBoxInvert.Text = "Invert";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(149, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Brightness";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Contrast";
            // 
            // numericUpDownBrightness
            // 
            this.numericUpDownBrightness.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownBrightness.Location = new System.Drawing.Point(208, 41);
            this.numericUpDownBrightness.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownBrightness.Minimum = new decimal(new int[] {
            255,
            0,
            0,
            -2147483648});
            this.numericUpDownBrightness.Name = "numericUpDownBrightness";
            this.numericUpDownBrightness.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownBrightness.TabIndex = 13;
            this.numericUpDownBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericUpDownContrast
            // 
            this.numericUpDownContrast.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownContrast.Location = new System.Drawing.Point(56, 40);
            this.numericUpDownContrast.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownContrast.Minimum = new decimal(new int[] {
            255,
            0,
            0,
            -2147483648});
            this.numericUpDownContrast.Name = "numericUpDownContrast";
            this.numericUpDownContrast.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownContrast.TabIndex = 11;
            this.numericUpDownContrast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericUpDownSize
            // 
            this.numericUpDownSize.Location = new System.Drawing.Point(208, 19);
            this.numericUpDownSize.Name = "numericUpDownSize";
            this.numericUpDownSize.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSize.TabIndex = 8;
            this.numericUpDownSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(170, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Size";
            // 
            // numericUpDownSigma
            // 
            this.numericUpDownSigma.DecimalPlaces = 2;
            this.numericUpDownSigma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSigma.Location = new System.Drawing.Point(111, 19);
            this.numericUpDownSigma.Name = "numericUpDownSigma";
            this.numericUpDownSigma.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSigma.TabIndex = 6;
            this.numericUpDownSigma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSigma.Value = new decimal(new int[] {
            14,
            0,
            0,
            65536});
            // 
            // checkBoxSharpen
            // 
            this.checkBoxSharpen.AutoSize = true;
            this.checkBoxSharpen.Location = new System.Drawing.Point(4, 20);
            this.checkBoxSharpen.Name = "checkBoxSharpen";
            this.checkBoxSharpen.Size = new System.Drawing.Size(66, 17);
            this.checkBoxSharpen.TabIndex = 5;
            this.checkBoxSharpen.Text = "Sharpen";
            this.checkBoxSharpen.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(73, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Sigma";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 281);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Camera exposure delay (ms)";
            // 
            // numericUpDownDelay
            // 
            this.numericUpDownDelay.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownDelay.Location = new System.Drawing.Point(156, 279);
            this.numericUpDownDelay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDelay.Name = "numericUpDownDelay";
            this.numericUpDownDelay.Size = new System.Drawing.Size(72, 20);
            this.numericUpDownDelay.TabIndex = 5;
            this.numericUpDownDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownDelay.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDelay.ValueChanged += new System.EventHandler(this.numericUpDownDelay_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // textBoxLogo
            // 
            this.textBoxLogo.Location = new System.Drawing.Point(55, 324);
            this.textBoxLogo.Name = "textBoxLogo";
            this.textBoxLogo.Size = new System.Drawing.Size(216, 20);
            this.textBoxLogo.TabIndex = 13;
            this.textBoxLogo.Text = "solarimaging.example";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1, 302);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Record 1 frame in";
            // 
            // numericUpDownRecord
            // 
            this.numericUpDownRecord.Location = new System.Drawing.Point(155, 301);
            this.numericUpDownRecord.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownRecord.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRecord.Name = "numericUpDownRecord";
            this.numericUpDownRecord.Size = new System.Drawing.Size(72, 20);
            this.numericUpDownRecord.TabIndex = 15;
            this.numericUpDownRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownRecord.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "Gamma";
            // 
            // FormHDRSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 347);
            this.ControlBox = false;
            this.Controls.Add(this.numericUpDownRecord);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBoxLogo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numericUpDownDelay);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormHDRSettings";
            this.Text = "HDR Settings";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormHDRSettings_MouseDown);
            this.MouseEnter += new System.EventHandler(this.FormHDRSettings_MouseEnter);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighlights1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShadows1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighlights2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShadows2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1Hide;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.NumericUpDown numericUpDownHighlights1;
        public System.Windows.Forms.NumericUpDown numericUpDownShadows1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDownCutoff1;
        public System.Windows.Forms.Button buttonHighlights1;
        public System.Windows.Forms.Button buttonShadows1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExp1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.NumericUpDown numericUpDownHighlights2;
        public System.Windows.Forms.NumericUpDown numericUpDownShadows2;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numericUpDownCutoff2;
        public System.Windows.Forms.Button buttonHighlights2;
        public System.Windows.Forms.Button buttonShadows2;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.NumericUpDown numericUpDownSize;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown numericUpDownSigma;
        public System.Windows.Forms.CheckBox checkBoxSharpen;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox checkBoxMonochrome;
        public System.Windows.Forms.CheckBox checkBoxInvert;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown numericUpDownBrightness;
        public System.Windows.Forms.NumericUpDown numericUpDownContrast;
        private System.Windows.Forms.ToolStripButton toolStripButtonExp2;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownDelay;
        public System.Windows.Forms.NumericUpDown numericUpDownRecord;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown numericUpDownExp1;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.NumericUpDown numericUpDownGain1;
        public System.Windows.Forms.ToolStripButton toolStripButtonStart;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.NumericUpDown numericUpDownGamma1;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.NumericUpDown numericUpDownGamma2;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.NumericUpDown numericUpDownGain2;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.NumericUpDown numericUpDownExp2;
        private System.Windows.Forms.TextBox textBoxLogo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
    }
}
