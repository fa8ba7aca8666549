namespace ALVILIO
{
    partial class GuideForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideForm));
            this.pictureBoxOriginal = new System.Windows.Forms.PictureBox();
            this.numericUpDownSimilarity = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownBox = new System.Windows.Forms.NumericUpDown();
            this.pictureBoxNew = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownTarget = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.labelMatch = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.timerGuide = new System.Windows.Forms.Timer(this.components);
            this.checkBoxFlipH = new System.Windows.Forms.CheckBox();
            this.checkBoxFlipV = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownSamples = new System.Windows.Forms.NumericUpDown();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChooser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopGuiding = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTarget = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSearch = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSpare = new System.Windows.Forms.ToolStripStatusLabel();
            this.trackBarRA = new System.Windows.Forms.TrackBar();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.StatusLabelRA = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDecl = new System.Windows.Forms.ToolStripStatusLabel();
            this.trackBarDecl = new System.Windows.Forms.TrackBar();
            this.checkBoxDarkTrak = new System.Windows.Forms.CheckBox();
            this.checkBoxSwap = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownAggression = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.timerDoEvents = new System.Windows.Forms.Timer(this.components);
            this.timerSmartTrak = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).BeginInit();
            this.statusStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAggression)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxOriginal
            // 
            this.pictureBoxOriginal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxOriginal.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxOriginal.Location = new System.Drawing.Point(12, 95);
            this.pictureBoxOriginal.Name = "pictureBoxOriginal";
            this.pictureBoxOriginal.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxOriginal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxOriginal.TabIndex = 2;
            this.pictureBoxOriginal.TabStop = false;
            // 
            // numericUpDownSimilarity
            // 
            this.numericUpDownSimilarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSimilarity.Location = new System.Drawing.Point(338, 60);
            this.numericUpDownSimilarity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownSimilarity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSimilarity.Name = "numericUpDownSimilarity";
            this.numericUpDownSimilarity.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSimilarity.TabIndex = 3;
            this.numericUpDownSimilarity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSimilarity.Value = new decimal(new int[] {
            950,
            0,
            0,
            0});
            this.numericUpDownSimilarity.ValueChanged += new System.EventHandler(this.numericUpDownSimilarity_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(242, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Minimum similarity";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(259, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Maximum drift";
            // 
            // numericUpDownBox
            // 
            this.numericUpDownBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownBox.Location = new System.Drawing.Point(338, 114);
            this.numericUpDownBox.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBox.Name = "numericUpDownBox";
            this.numericUpDownBox.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownBox.TabIndex = 5;
            this.numericUpDownBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownBox.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownBox.ValueChanged += new System.EventHandler(this.numericUpDownBox_ValueChanged);
            // 
            // pictureBoxNew
            // 
            this.pictureBoxNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxNew.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxNew.Location = new System.Drawing.Point(12, 286);
            this.pictureBoxNew.Name = "pictureBoxNew";
            this.pictureBoxNew.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNew.TabIndex = 7;
            this.pictureBoxNew.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Target box";
            // 
            // numericUpDownTarget
            // 
            this.numericUpDownTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownTarget.Location = new System.Drawing.Point(338, 88);
            this.numericUpDownTarget.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownTarget.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTarget.Name = "numericUpDownTarget";
            this.numericUpDownTarget.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownTarget.TabIndex = 8;
            this.numericUpDownTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTarget.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownTarget.ValueChanged += new System.EventHandler(this.numericUpDownTarget_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Target";
            // 
            // labelMatch
            // 
            this.labelMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMatch.AutoSize = true;
            this.labelMatch.Location = new System.Drawing.Point(9, 353);
            this.labelMatch.Name = "labelMatch";
            this.labelMatch.Size = new System.Drawing.Size(60, 13);
            this.labelMatch.TabIndex = 11;
            this.labelMatch.Text = "Best match";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "seconds";
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownInterval.Location = new System.Drawing.Point(200, 31);
            this.numericUpDownInterval.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownInterval.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownInterval.TabIndex = 13;
            this.numericUpDownInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownInterval.ThousandsSeparator = true;
            this.numericUpDownInterval.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // timerGuide
            // 
            this.timerGuide.Interval = 1000;
            // 
            // checkBoxFlipH
            // 
            this.checkBoxFlipH.AutoSize = true;
            this.checkBoxFlipH.Location = new System.Drawing.Point(78, 37);
            this.checkBoxFlipH.Name = "checkBoxFlipH";
            this.checkBoxFlipH.Size = new System.Drawing.Size(53, 17);
            this.checkBoxFlipH.TabIndex = 16;
            this.checkBoxFlipH.Text = "Flip H";
            this.checkBoxFlipH.UseVisualStyleBackColor = true;
            this.checkBoxFlipH.CheckedChanged += new System.EventHandler(this.checkBoxFlipH_CheckedChanged);
            // 
            // checkBoxFlipV
            // 
            this.checkBoxFlipV.AutoSize = true;
            this.checkBoxFlipV.Location = new System.Drawing.Point(78, 60);
            this.checkBoxFlipV.Name = "checkBoxFlipV";
            this.checkBoxFlipV.Size = new System.Drawing.Size(52, 17);
            this.checkBoxFlipV.TabIndex = 17;
            this.checkBoxFlipV.Text = "Flip V";
            this.checkBoxFlipV.UseVisualStyleBackColor = true;
            this.checkBoxFlipV.CheckedChanged += new System.EventHandler(this.checkBoxFlipV_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(267, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Sample rate";
            // 
            // numericUpDownSamples
            // 
            this.numericUpDownSamples.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSamples.Location = new System.Drawing.Point(338, 140);
            this.numericUpDownSamples.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownSamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSamples.Name = "numericUpDownSamples";
            this.numericUpDownSamples.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSamples.TabIndex = 19;
            this.numericUpDownSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSamples.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSamples.ValueChanged += new System.EventHandler(this.numericUpDownSamples_ValueChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelDX,
            this.StatusLabelDY,
            this.StatusLabelMDX,
            this.StatusLabelMDY,
            this.StatusLabelPX,
            this.StatusLabelPY});
            this.statusStrip1.Location = new System.Drawing.Point(0, 415);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(406, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelDX
            // 
            this.statusLabelDX.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.statusLabelDX.Name = "statusLabelDX";
            this.statusLabelDX.Size = new System.Drawing.Size(65, 19);
            this.statusLabelDX.Spring = true;
            this.statusLabelDX.Text = "DH";
            // 
            // StatusLabelDY
            // 
            this.StatusLabelDY.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelDY.Name = "StatusLabelDY";
            this.StatusLabelDY.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelDY.Spring = true;
            this.StatusLabelDY.Text = "DV";
            // 
            // StatusLabelMDX
            // 
            this.StatusLabelMDX.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelMDX.Name = "StatusLabelMDX";
            this.StatusLabelMDX.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelMDX.Spring = true;
            this.StatusLabelMDX.Text = "~DH";
            // 
            // StatusLabelMDY
            // 
            this.StatusLabelMDY.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelMDY.Name = "StatusLabelMDY";
            this.StatusLabelMDY.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelMDY.Spring = true;
            this.StatusLabelMDY.Text = "~DV";
            // 
            // StatusLabelPX
            // 
            this.StatusLabelPX.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelPX.Name = "StatusLabelPX";
            this.StatusLabelPX.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelPX.Spring = true;
            this.StatusLabelPX.Text = "PH";
            // 
            // StatusLabelPY
            // 
            this.StatusLabelPY.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelPY.Name = "StatusLabelPY";
            this.StatusLabelPY.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelPY.Spring = true;
            this.StatusLabelPY.Text = "PV";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonChooser,
            this.toolStripButtonStopGuiding,
            this.toolStripButtonReset,
            this.toolStripButtonTarget,
            this.toolStripButtonSTOP,
            this.toolStripButtonTest});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(406, 25);
            this.toolStrip1.TabIndex = 23;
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
            // toolStripButtonChooser
            // 
            this.toolStripButtonChooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonChooser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChooser.Image")));
            this.toolStripButtonChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChooser.Name = "toolStripButtonChooser";
            this.toolStripButtonChooser.Size = new System.Drawing.Size(55, 22);
            this.toolStripButtonChooser.Text = "WinTrak";
            this.toolStripButtonChooser.ToolTipText = "Choose the guide target on another video window";
            this.toolStripButtonChooser.Click += new System.EventHandler(this.toolStripButtonChooser_Click);
            // 
            // toolStripButtonStopGuiding
            // 
            this.toolStripButtonStopGuiding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopGuiding.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStopGuiding.Image")));
            this.toolStripButtonStopGuiding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStopGuiding.Name = "toolStripButtonStopGuiding";
            this.toolStripButtonStopGuiding.Size = new System.Drawing.Size(80, 22);
            this.toolStripButtonStopGuiding.Text = "Stop Guiding";
            this.toolStripButtonStopGuiding.ToolTipText = "Stop guiding";
            this.toolStripButtonStopGuiding.Click += new System.EventHandler(this.toolStripButtonStopGuiding_Click);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReset.Image")));
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(80, 22);
            this.toolStripButtonReset.Text = "Reset History";
            this.toolStripButtonReset.ToolTipText = "Reset SmartTrak guiding history logs";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
            // 
            // toolStripButtonTarget
            // 
            this.toolStripButtonTarget.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTarget.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTarget.Image")));
            this.toolStripButtonTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTarget.Name = "toolStripButtonTarget";
            this.toolStripButtonTarget.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonTarget.Text = "Target";
            this.toolStripButtonTarget.ToolTipText = "Toggle display of guide target on video window.";
            this.toolStripButtonTarget.Click += new System.EventHandler(this.toolStripButtonTarget_Click);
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
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTest.Image")));
            this.toolStripButtonTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonTest.Text = "Test";
            this.toolStripButtonTest.ToolTipText = "Do not press!";
            this.toolStripButtonTest.Visible = false;
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.StatusLabelSearch,
            this.StatusLabelSpare});
            this.statusStrip2.Location = new System.Drawing.Point(0, 391);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(406, 24);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 24;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // statusLabel
            // 
            this.statusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(130, 19);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Status";
            // 
            // StatusLabelSearch
            // 
            this.StatusLabelSearch.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelSearch.Name = "StatusLabelSearch";
            this.StatusLabelSearch.Size = new System.Drawing.Size(130, 19);
            this.StatusLabelSearch.Spring = true;
            this.StatusLabelSearch.Text = "Sample time";
            // 
            // StatusLabelSpare
            // 
            this.StatusLabelSpare.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelSpare.Name = "StatusLabelSpare";
            this.StatusLabelSpare.Size = new System.Drawing.Size(130, 19);
            this.StatusLabelSpare.Spring = true;
            this.StatusLabelSpare.Text = "Pulse time";
            // 
            // trackBarRA
            // 
            this.trackBarRA.Location = new System.Drawing.Point(38, 115);
            this.trackBarRA.Maximum = 100;
            this.trackBarRA.Minimum = 1;
            this.trackBarRA.Name = "trackBarRA";
            this.trackBarRA.Size = new System.Drawing.Size(104, 45);
            this.trackBarRA.TabIndex = 25;
            this.trackBarRA.TickFrequency = 10;
            this.trackBarRA.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarRA.Value = 50;
            this.trackBarRA.Scroll += new System.EventHandler(this.trackBarRA_Scroll);
            // 
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelRA,
            this.StatusLabelDecl});
            this.statusStrip3.Location = new System.Drawing.Point(0, 367);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(406, 24);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 26;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // StatusLabelRA
            // 
            this.StatusLabelRA.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelRA.Name = "StatusLabelRA";
            this.StatusLabelRA.Size = new System.Drawing.Size(195, 19);
            this.StatusLabelRA.Spring = true;
            this.StatusLabelRA.Text = "Horiz rate";
            // 
            // StatusLabelDecl
            // 
            this.StatusLabelDecl.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.StatusLabelDecl.Name = "StatusLabelDecl";
            this.StatusLabelDecl.Size = new System.Drawing.Size(195, 19);
            this.StatusLabelDecl.Spring = true;
            this.StatusLabelDecl.Text = "Vert rate";
            // 
            // trackBarDecl
            // 
            this.trackBarDecl.Location = new System.Drawing.Point(10, 18);
            this.trackBarDecl.Maximum = 100;
            this.trackBarDecl.Minimum = 1;
            this.trackBarDecl.Name = "trackBarDecl";
            this.trackBarDecl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarDecl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarDecl.Size = new System.Drawing.Size(45, 104);
            this.trackBarDecl.TabIndex = 27;
            this.trackBarDecl.TickFrequency = 10;
            this.trackBarDecl.Value = 50;
            this.trackBarDecl.Scroll += new System.EventHandler(this.trackBarDecl_Scroll);
            // 
            // checkBoxDarkTrak
            // 
            this.checkBoxDarkTrak.AutoSize = true;
            this.checkBoxDarkTrak.Location = new System.Drawing.Point(12, 55);
            this.checkBoxDarkTrak.Name = "checkBoxDarkTrak";
            this.checkBoxDarkTrak.Size = new System.Drawing.Size(111, 17);
            this.checkBoxDarkTrak.TabIndex = 28;
            this.checkBoxDarkTrak.Text = "Enable SmartTrak";
            this.checkBoxDarkTrak.UseVisualStyleBackColor = true;
            this.checkBoxDarkTrak.CheckedChanged += new System.EventHandler(this.checkBoxDarkTrak_CheckedChanged);
            // 
            // checkBoxSwap
            // 
            this.checkBoxSwap.AutoSize = true;
            this.checkBoxSwap.Location = new System.Drawing.Point(12, 32);
            this.checkBoxSwap.Name = "checkBoxSwap";
            this.checkBoxSwap.Size = new System.Drawing.Size(182, 17);
            this.checkBoxSwap.TabIndex = 29;
            this.checkBoxSwap.Text = "Swap target for best match every";
            this.checkBoxSwap.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "0";
            // 
            // numericUpDownAggression
            // 
            this.numericUpDownAggression.Location = new System.Drawing.Point(91, 161);
            this.numericUpDownAggression.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownAggression.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAggression.Name = "numericUpDownAggression";
            this.numericUpDownAggression.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownAggression.TabIndex = 34;
            this.numericUpDownAggression.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownAggression.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "Aggression (%)";
            // 
            // timerDoEvents
            // 
            this.timerDoEvents.Enabled = true;
            this.timerDoEvents.Interval = 500;
            this.timerDoEvents.Tick += new System.EventHandler(this.timerDoEvents_Tick);
            // 
            // timerSmartTrak
            // 
            this.timerSmartTrak.Interval = 1000;
            this.timerSmartTrak.Tick += new System.EventHandler(this.timerSmartTrak_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.trackBarDecl);
            this.groupBox1.Controls.Add(this.numericUpDownAggression);
            this.groupBox1.Controls.Add(this.checkBoxFlipH);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.checkBoxFlipV);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.trackBarRA);
            this.groupBox1.Location = new System.Drawing.Point(236, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(158, 191);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Telescope Guide Settings";
            // 
            // GuideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 439);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxSwap);
            this.Controls.Add(this.checkBoxDarkTrak);
            this.Controls.Add(this.statusStrip3);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.numericUpDownSamples);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownInterval);
            this.Controls.Add(this.labelMatch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownTarget);
            this.Controls.Add(this.pictureBoxNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownSimilarity);
            this.Controls.Add(this.pictureBoxOriginal);
            this.Name = "GuideForm";
            this.Text = "AutoGuide Control Panel v1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GuideForm_FormClosed);
            this.Shown += new System.EventHandler(this.GuideForm_Shown);
            this.MouseEnter += new System.EventHandler(this.GuideForm_MouseEnter);
            this.Resize += new System.EventHandler(this.GuideForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).EndInit();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAggression)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.NumericUpDown numericUpDownSimilarity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numericUpDownBox;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numericUpDownTarget;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown numericUpDownInterval;
        public System.Windows.Forms.Timer timerGuide;
        public System.Windows.Forms.CheckBox checkBoxFlipH;
        public System.Windows.Forms.CheckBox checkBoxFlipV;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownSamples;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonChooser;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        public System.Windows.Forms.TrackBar trackBarRA;
        public System.Windows.Forms.TrackBar trackBarDecl;
        public System.Windows.Forms.CheckBox checkBoxDarkTrak;
        private System.Windows.Forms.ToolStripButton toolStripButtonStopGuiding;
        public System.Windows.Forms.CheckBox checkBoxSwap;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripButton toolStripButtonTest;
        public System.Windows.Forms.NumericUpDown numericUpDownAggression;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timerDoEvents;
        private System.Windows.Forms.Timer timerSmartTrak;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripButton toolStripButtonTarget;

        public System.Windows.Forms.ToolStripStatusLabel statusLabelDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPY;
        public System.Windows.Forms.ToolStripStatusLabel statusLabel;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSearch;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSpare;
        public System.Windows.Forms.PictureBox pictureBoxOriginal;
        public System.Windows.Forms.PictureBox pictureBoxNew;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.StatusStrip statusStrip3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label labelMatch;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.StatusStrip statusStrip2;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelRA;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDecl;
    }
}
