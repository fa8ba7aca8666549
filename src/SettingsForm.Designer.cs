namespace ALVILIO
{
   partial class SettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoadDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLog = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSettings = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkBoxVideos = new System.Windows.Forms.CheckBox();
            this.checkBoxSnapshots = new System.Windows.Forms.CheckBox();
            this.checkBoxLog = new System.Windows.Forms.CheckBox();
            this.checkBoxCapture = new System.Windows.Forms.CheckBox();
            this.numericUpDownCores = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownGuider = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownScreenSave = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownBacklashLimit = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownBacklashStep = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBackLash = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownBorder = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxScan = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownPulseSteps = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPulseDECL = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPulseRA = new System.Windows.Forms.NumericUpDown();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGuider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenSave)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBacklashLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBacklashStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseDECL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseRA)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonLoad,
            this.toolStripButtonLoadDefault,
            this.toolStripButtonSave,
            this.toolStripButtonSaveDefault,
            this.toolStripButtonFolder,
            this.toolStripButtonDelete,
            this.toolStripButtonSTOP,
            this.toolStripButtonLog});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(442, 25);
            this.toolStrip1.TabIndex = 8;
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
            // toolStripButtonLoad
            // 
            this.toolStripButtonLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLoad.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLoad.Image")));
            this.toolStripButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoad.Name = "toolStripButtonLoad";
            this.toolStripButtonLoad.Size = new System.Drawing.Size(37, 22);
            this.toolStripButtonLoad.Text = "Load";
            this.toolStripButtonLoad.ToolTipText = "Load settings from file";
            this.toolStripButtonLoad.Click += new System.EventHandler(this.toolStripButtonLoad_Click);
            // 
            // toolStripButtonLoadDefault
            // 
            this.toolStripButtonLoadDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLoadDefault.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLoadDefault.Image")));
            this.toolStripButtonLoadDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoadDefault.Name = "toolStripButtonLoadDefault";
            this.toolStripButtonLoadDefault.Size = new System.Drawing.Size(78, 22);
            this.toolStripButtonLoadDefault.Text = "Load Default";
            this.toolStripButtonLoadDefault.ToolTipText = "Load default settings";
            this.toolStripButtonLoadDefault.Click += new System.EventHandler(this.toolStripButtonLoadDefault_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonSave.Text = "Save As";
            this.toolStripButtonSave.ToolTipText = "Save current settings to disk";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonSaveDefault
            // 
            this.toolStripButtonSaveDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveDefault.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveDefault.Image")));
            this.toolStripButtonSaveDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveDefault.Name = "toolStripButtonSaveDefault";
            this.toolStripButtonSaveDefault.Size = new System.Drawing.Size(90, 22);
            this.toolStripButtonSaveDefault.Text = "Save as Default";
            this.toolStripButtonSaveDefault.ToolTipText = "Save current settings as default";
            this.toolStripButtonSaveDefault.Click += new System.EventHandler(this.toolStripButtonSaveDefault_Click);
            // 
            // toolStripButtonFolder
            // 
            this.toolStripButtonFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFolder.Image")));
            this.toolStripButtonFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFolder.Name = "toolStripButtonFolder";
            this.toolStripButtonFolder.Size = new System.Drawing.Size(44, 22);
            this.toolStripButtonFolder.Text = "Folder";
            this.toolStripButtonFolder.ToolTipText = "Specify filder for video capture";
            this.toolStripButtonFolder.Click += new System.EventHandler(this.toolStripButtonFolder_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(39, 22);
            this.toolStripButtonDelete.Text = "Reset";
            this.toolStripButtonDelete.ToolTipText = "Delete default settings file.\r\nFactory settings will be applied when DSSR next st" +
    "arts.";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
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
            // toolStripButtonLog
            // 
            this.toolStripButtonLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLog.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLog.Image")));
            this.toolStripButtonLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLog.Name = "toolStripButtonLog";
            this.toolStripButtonLog.Size = new System.Drawing.Size(55, 19);
            this.toolStripButtonLog.Text = "Start log";
            this.toolStripButtonLog.ToolTipText = "Start logging DSSR actions";
            this.toolStripButtonLog.Visible = false;
            this.toolStripButtonLog.Click += new System.EventHandler(this.toolStripButtonLog_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelFolder,
            this.toolStripStatusLabelSettings});
            this.statusStrip1.Location = new System.Drawing.Point(0, 197);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(442, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelFolder
            // 
            this.statusLabelFolder.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelFolder.Name = "statusLabelFolder";
            this.statusLabelFolder.Size = new System.Drawing.Size(374, 19);
            this.statusLabelFolder.Spring = true;
            this.statusLabelFolder.Text = "Capture folder";
            this.statusLabelFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelSettings
            // 
            this.toolStripStatusLabelSettings.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelSettings.Name = "toolStripStatusLabelSettings";
            this.toolStripStatusLabelSettings.Size = new System.Drawing.Size(53, 19);
            this.toolStripStatusLabelSettings.Text = "Settings";
            // 
            // checkBoxVideos
            // 
            this.checkBoxVideos.AutoSize = true;
            this.checkBoxVideos.Checked = true;
            this.checkBoxVideos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVideos.Location = new System.Drawing.Point(8, 6);
            this.checkBoxVideos.Name = "checkBoxVideos";
            this.checkBoxVideos.Size = new System.Drawing.Size(217, 17);
            this.checkBoxVideos.TabIndex = 12;
            this.checkBoxVideos.Text = "Capture all videos into a common folder?";
            this.checkBoxVideos.UseVisualStyleBackColor = true;
            // 
            // checkBoxSnapshots
            // 
            this.checkBoxSnapshots.AutoSize = true;
            this.checkBoxSnapshots.Checked = true;
            this.checkBoxSnapshots.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSnapshots.Location = new System.Drawing.Point(229, 6);
            this.checkBoxSnapshots.Name = "checkBoxSnapshots";
            this.checkBoxSnapshots.Size = new System.Drawing.Size(174, 17);
            this.checkBoxSnapshots.TabIndex = 13;
            this.checkBoxSnapshots.Text = "Save snapshot for each video?";
            this.checkBoxSnapshots.UseVisualStyleBackColor = true;
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.AutoSize = true;
            this.checkBoxLog.Location = new System.Drawing.Point(8, 29);
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.Size = new System.Drawing.Size(154, 17);
            this.checkBoxLog.TabIndex = 14;
            this.checkBoxLog.Text = "Start DSSR log on startup?";
            this.checkBoxLog.UseVisualStyleBackColor = true;
            // 
            // checkBoxCapture
            // 
            this.checkBoxCapture.AutoSize = true;
            this.checkBoxCapture.Checked = true;
            this.checkBoxCapture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCapture.Location = new System.Drawing.Point(229, 29);
            this.checkBoxCapture.Name = "checkBoxCapture";
            this.checkBoxCapture.Size = new System.Drawing.Size(183, 17);
            this.checkBoxCapture.TabIndex = 15;
            this.checkBoxCapture.Text = "Choose capture folder at startup?";
            this.checkBoxCapture.UseVisualStyleBackColor = true;
            // 
            // numericUpDownCores
            // 
            this.numericUpDownCores.Location = new System.Drawing.Point(180, 53);
            this.numericUpDownCores.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCores.Name = "numericUpDownCores";
            this.numericUpDownCores.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownCores.TabIndex = 16;
            this.numericUpDownCores.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownCores.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCores.ValueChanged += new System.EventHandler(this.numericUpDownCores_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Number of processor cores to use";
            // 
            // numericUpDownGuider
            // 
            this.numericUpDownGuider.Location = new System.Drawing.Point(359, 52);
            this.numericUpDownGuider.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownGuider.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGuider.Name = "numericUpDownGuider";
            this.numericUpDownGuider.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownGuider.TabIndex = 18;
            this.numericUpDownGuider.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGuider.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Autoguider version";
            // 
            // numericUpDownScreenSave
            // 
            this.numericUpDownScreenSave.DecimalPlaces = 3;
            this.numericUpDownScreenSave.Location = new System.Drawing.Point(137, 79);
            this.numericUpDownScreenSave.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownScreenSave.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownScreenSave.Name = "numericUpDownScreenSave";
            this.numericUpDownScreenSave.Size = new System.Drawing.Size(97, 20);
            this.numericUpDownScreenSave.TabIndex = 20;
            this.numericUpDownScreenSave.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownScreenSave.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownScreenSave.ValueChanged += new System.EventHandler(this.numericUpDownScreenSave_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Save screenshot every";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "seconds";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(442, 172);
            this.tabControl1.TabIndex = 23;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBoxVideos);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.checkBoxSnapshots);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.checkBoxLog);
            this.tabPage1.Controls.Add(this.numericUpDownScreenSave);
            this.tabPage1.Controls.Add(this.checkBoxCapture);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.numericUpDownCores);
            this.tabPage1.Controls.Add(this.numericUpDownGuider);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(434, 146);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.numericUpDownBacklashLimit);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.numericUpDownBacklashStep);
            this.tabPage2.Controls.Add(this.checkBoxBackLash);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.numericUpDownBorder);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.textBoxPrefix);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.comboBoxScan);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.numericUpDownPulseSteps);
            this.tabPage2.Controls.Add(this.numericUpDownPulseDECL);
            this.tabPage2.Controls.Add(this.numericUpDownPulseRA);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(434, 146);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scan";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(126, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "Backlash sensitivity (deg)";
            // 
            // numericUpDownBacklashLimit
            // 
            this.numericUpDownBacklashLimit.DecimalPlaces = 6;
            this.numericUpDownBacklashLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.numericUpDownBacklashLimit.Location = new System.Drawing.Point(178, 121);
            this.numericUpDownBacklashLimit.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownBacklashLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.numericUpDownBacklashLimit.Name = "numericUpDownBacklashLimit";
            this.numericUpDownBacklashLimit.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownBacklashLimit.TabIndex = 16;
            this.numericUpDownBacklashLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownBacklashLimit.ThousandsSeparator = true;
            this.numericUpDownBacklashLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(139, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Backlash step (milliseconds)";
            // 
            // numericUpDownBacklashStep
            // 
            this.numericUpDownBacklashStep.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownBacklashStep.Location = new System.Drawing.Point(178, 98);
            this.numericUpDownBacklashStep.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownBacklashStep.Name = "numericUpDownBacklashStep";
            this.numericUpDownBacklashStep.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownBacklashStep.TabIndex = 14;
            this.numericUpDownBacklashStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownBacklashStep.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // checkBoxBackLash
            // 
            this.checkBoxBackLash.AutoSize = true;
            this.checkBoxBackLash.Checked = true;
            this.checkBoxBackLash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBackLash.Location = new System.Drawing.Point(288, 110);
            this.checkBoxBackLash.Name = "checkBoxBackLash";
            this.checkBoxBackLash.Size = new System.Drawing.Size(118, 17);
            this.checkBoxBackLash.TabIndex = 13;
            this.checkBoxBackLash.Text = "Remove backlash?";
            this.checkBoxBackLash.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Edge to guide (pixels)";
            // 
            // numericUpDownBorder
            // 
            this.numericUpDownBorder.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownBorder.Location = new System.Drawing.Point(178, 75);
            this.numericUpDownBorder.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownBorder.Name = "numericUpDownBorder";
            this.numericUpDownBorder.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownBorder.TabIndex = 11;
            this.numericUpDownBorder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownBorder.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownBorder.ValueChanged += new System.EventHandler(this.numericUpDownBorder_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(282, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Prefix for video file";
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(285, 63);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(121, 20);
            this.textBoxPrefix.TabIndex = 9;
            this.textBoxPrefix.Text = "Scan ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Right ascension duration (sec)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(282, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Scan type";
            // 
            // comboBoxScan
            // 
            this.comboBoxScan.FormattingEnabled = true;
            this.comboBoxScan.Items.AddRange(new object[] {
            "Grouter",
            "V-twin"});
            this.comboBoxScan.Location = new System.Drawing.Point(285, 23);
            this.comboBoxScan.Name = "comboBoxScan";
            this.comboBoxScan.Size = new System.Drawing.Size(121, 21);
            this.comboBoxScan.TabIndex = 6;
            this.comboBoxScan.SelectedIndexChanged += new System.EventHandler(this.comboBoxScan_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(141, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Dither duration (milliseconds)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Declination duration (sec)";
            // 
            // numericUpDownPulseSteps
            // 
            this.numericUpDownPulseSteps.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownPulseSteps.Location = new System.Drawing.Point(178, 52);
            this.numericUpDownPulseSteps.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownPulseSteps.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPulseSteps.Name = "numericUpDownPulseSteps";
            this.numericUpDownPulseSteps.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownPulseSteps.TabIndex = 2;
            this.numericUpDownPulseSteps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownPulseSteps.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // numericUpDownPulseDECL
            // 
            this.numericUpDownPulseDECL.DecimalPlaces = 1;
            this.numericUpDownPulseDECL.Location = new System.Drawing.Point(178, 29);
            this.numericUpDownPulseDECL.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownPulseDECL.Name = "numericUpDownPulseDECL";
            this.numericUpDownPulseDECL.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownPulseDECL.TabIndex = 1;
            this.numericUpDownPulseDECL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownPulseDECL.ThousandsSeparator = true;
            this.numericUpDownPulseDECL.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // numericUpDownPulseRA
            // 
            this.numericUpDownPulseRA.DecimalPlaces = 1;
            this.numericUpDownPulseRA.Location = new System.Drawing.Point(178, 6);
            this.numericUpDownPulseRA.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownPulseRA.Name = "numericUpDownPulseRA";
            this.numericUpDownPulseRA.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownPulseRA.TabIndex = 0;
            this.numericUpDownPulseRA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownPulseRA.ThousandsSeparator = true;
            this.numericUpDownPulseRA.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 221);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "SettingsForm";
            this.Text = "DSSR Settings Manager";
            this.Shown += new System.EventHandler(this.SettingsForm_Shown);
            this.MouseEnter += new System.EventHandler(this.SettingsForm_MouseEnter);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGuider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreenSave)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBacklashLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBacklashStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseDECL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseRA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripButton toolStripButtonHide;
      private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ToolStripButton toolStripButtonSaveDefault;
      private System.Windows.Forms.ToolStripButton toolStripButtonLoad;
      private System.Windows.Forms.ToolStripButton toolStripButtonSave;
      private System.Windows.Forms.ToolStripButton toolStripButtonFolder;
      private System.Windows.Forms.ToolStripStatusLabel statusLabelFolder;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSettings;
      public System.Windows.Forms.ToolStripButton toolStripButtonLog;
      public System.Windows.Forms.CheckBox checkBoxVideos;
      public System.Windows.Forms.CheckBox checkBoxSnapshots;
      public System.Windows.Forms.CheckBox checkBoxLog;
      private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
      public System.Windows.Forms.CheckBox checkBoxCapture;
      private System.Windows.Forms.Label label1;
      public System.Windows.Forms.NumericUpDown numericUpDownCores;
      public System.Windows.Forms.NumericUpDown numericUpDownGuider;
      private System.Windows.Forms.Label label2;
      public System.Windows.Forms.NumericUpDown numericUpDownScreenSave;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label4;
      public System.Windows.Forms.ToolStripButton toolStripButtonLoadDefault;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPage1;
      private System.Windows.Forms.TabPage tabPage2;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label6;
      public System.Windows.Forms.NumericUpDown numericUpDownPulseSteps;
      public System.Windows.Forms.NumericUpDown numericUpDownPulseDECL;
      public System.Windows.Forms.NumericUpDown numericUpDownPulseRA;
      private System.Windows.Forms.Label label8;
      public System.Windows.Forms.ComboBox comboBoxScan;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label9;
      public System.Windows.Forms.TextBox textBoxPrefix;
      private System.Windows.Forms.Label label10;
      public System.Windows.Forms.NumericUpDown numericUpDownBorder;
      public System.Windows.Forms.CheckBox checkBoxBackLash;
      private System.Windows.Forms.Label label11;
      public System.Windows.Forms.NumericUpDown numericUpDownBacklashStep;
      private System.Windows.Forms.Label label12;
      public System.Windows.Forms.NumericUpDown numericUpDownBacklashLimit;


   }
}
