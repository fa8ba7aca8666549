/*
 * A tool window, owned by the main form, for laying out a mosaic: how many mosaics, pauses, size
 * in thousandths of a degree, overlaps, clip length and preview options. Set Centre reads the
 * telescope's current right ascension and declination into centreH and centreV. GoTo Centre later
 * slews back to that position through the owner's telescope form, and All Stop hands off to the
 * owner. Every handler routes exceptions to the owner's error display and log, so none reaches the
 * message loop.
 */
namespace ALVILIO
{
    using AForge.Controls;
    using AForge.Video;
    using AForge.Video.DirectShow;
    using ASCOM.Astrometry.AstroUtils;
    using ASCOM.DeviceInterface;
    using ASCOM.DriverAccess;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Windows.Forms;

    public class Mosaic2 : Form
    {
        /// <summary>
        /// Main form that provides the telescope form, status line, error display, log and all-stop
        /// used by every handler here.
        /// </summary>
        private Form1 owner;
        public bool mosaicking = false;
        private string mosaicFolder;
        private string imageFolder;
        private string mosaicBaseName;
        private int col = 0;
        private int row = 0;
        private int colS;
        private int rowS;
        private int tile = 0;
        private int tileS;
        private int clip = 0;
        private int clipS;
        private int exposure = 0;
        private int exposureS = 1;
        private int mosaic;
        private int pausedTime;
        private int recordedTime;
        private bool firstShow = true;
        private int gap = 10;
        private double centreRA;
        private double centreDECL;
        private double centreH;
        private double centreHTemp;
        /// <summary>
        /// Together with centreH, this holds the mosaic centre. Until Set Centre runs, both stay at
        /// their default 0, and GoTo Centre passes those zeros.
        /// </summary>
        private double centreV;
        private double centreVTemp;
        private double cornerARA;
        private double cornerADECL;
        private double cornerBRA;
        private double cornerBDECL;
        private double mosaicWidth;
        private double mosaicHeight;
        private bool capture;
        private bool preview;
        private Bitmap[] mosPrev;
        private IContainer components;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripButton toolStripButtonHide;
        private ToolStripButton toolStripButtonCentreH;
        private ToolStripButton toolStripButtonCentreV;
        private ToolStripButton toolStripButtonSetCentre;
        private ToolStripButton toolStripButtonGotoCentre;
        public ToolStripButton toolStripButtonPreview;
        public ToolStripButton toolStripButtonStart;
        public ToolStripButton toolStripButtonStopMosaic;
        private ToolStripButton toolStripButtonSTOP;
        public CheckBox checkBoxRotate;
        public CheckBox checkBoxInvert;
        private PictureBox pictureBox1;
        public CheckBox checkBoxExposure;
        private Label label7;
        public NumericUpDown numericUpDownPause;
        private Label label6;
        public NumericUpDown numericUpDownVideoLength;
        private Label label5;
        public NumericUpDown numericUpDownOverlapV;
        private Label label4;
        public NumericUpDown numericUpDownOverlapH;
        private Label label3;
        private Label label2;
        public NumericUpDown numericUpDownHeight;
        public NumericUpDown numericUpDownWidth;
        private Label label1;
        public NumericUpDown numericUpDownMosaics;
        private ToolStripStatusLabel toolStripStatusMosaic;
        private ToolStripStatusLabel statusLabelRow;
        private ToolStripStatusLabel toolStripStatusLabelCol;
        private ToolStripStatusLabel StatusLabelVideo;
        private ToolStripStatusLabel toolStripStatusLabelExp;

        public Mosaic2(Form1 Form1)
        {
            try
            {
                this.owner = Form1;
                // Making the window an owned form keeps it above the main form and ties its
                // minimizing to the owner.
                base.Owner = this.owner;
                this.InitializeComponent();
                // Copies the left padding into the right side and leaves top and bottom as they
                // are, so the strip's side margins match.
                this.statusStrip1.Padding = new Padding(this.statusStrip1.Padding.Left, this.statusStrip1.Padding.Top, this.statusStrip1.Padding.Left, this.statusStrip1.Padding.Bottom);
                this.Refresh();
            }
            catch (Exception exception)
            {
                this.owner.errorMessage(exception.Message);
                this.owner.log(exception.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Width and height accept 1 to 180000 and default to 600. Overlaps run 0 to 99 percent
        /// with a default of 20. Clip length runs 1 to 100000 seconds with a default of 10. Corner
        /// A, 3 or 9, Test, Start and Stop begin disabled, and Stop is also hidden. ControlBox is
        /// off, so the window has no close button and Hide is how it is dismissed.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Mosaic2));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonHide = new ToolStripButton();
            this.toolStripButtonCentreH = new ToolStripButton();
            this.toolStripButtonCentreV = new ToolStripButton();
            this.toolStripButtonSetCentre = new ToolStripButton();
            this.toolStripButtonGotoCentre = new ToolStripButton();
            this.toolStripButtonPreview = new ToolStripButton();
            this.toolStripButtonStart = new ToolStripButton();
            this.toolStripButtonStopMosaic = new ToolStripButton();
            this.toolStripButtonSTOP = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusMosaic = new ToolStripStatusLabel();
            this.statusLabelRow = new ToolStripStatusLabel();
            this.toolStripStatusLabelCol = new ToolStripStatusLabel();
            this.StatusLabelVideo = new ToolStripStatusLabel();
            this.toolStripStatusLabelExp = new ToolStripStatusLabel();
            this.checkBoxRotate = new CheckBox();
            this.checkBoxInvert = new CheckBox();
            this.pictureBox1 = new PictureBox();
            this.checkBoxExposure = new CheckBox();
            this.label7 = new Label();
            this.numericUpDownPause = new NumericUpDown();
            this.label6 = new Label();
            this.numericUpDownVideoLength = new NumericUpDown();
            this.label5 = new Label();
            this.numericUpDownOverlapV = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDownOverlapH = new NumericUpDown();
            this.label3 = new Label();
            this.label2 = new Label();
            this.numericUpDownHeight = new NumericUpDown();
            this.numericUpDownWidth = new NumericUpDown();
            this.label1 = new Label();
            this.numericUpDownMosaics = new NumericUpDown();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.numericUpDownPause).BeginInit();
            ((ISupportInitialize) this.numericUpDownVideoLength).BeginInit();
            ((ISupportInitialize) this.numericUpDownOverlapV).BeginInit();
            ((ISupportInitialize) this.numericUpDownOverlapH).BeginInit();
            ((ISupportInitialize) this.numericUpDownHeight).BeginInit();
            ((ISupportInitialize) this.numericUpDownWidth).BeginInit();
            ((ISupportInitialize) this.numericUpDownMosaics).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButtonHide, this.toolStripButtonCentreH, this.toolStripButtonCentreV, this.toolStripButtonSetCentre, this.toolStripButtonGotoCentre, this.toolStripButtonPreview, this.toolStripButtonStart, this.toolStripButtonStopMosaic, this.toolStripButtonSTOP });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(411, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new EventHandler(this.toolStrip1_MouseEnter);
            this.toolStripButtonHide.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = (Image) manager.GetObject("toolStripButtonHide.Image");
            this.toolStripButtonHide.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new Size(36, 22);
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new EventHandler(this.toolStripButtonHide_Click);
            this.toolStripButtonCentreH.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCentreH.Enabled = false;
            this.toolStripButtonCentreH.Image = (Image) manager.GetObject("toolStripButtonCentreH.Image");
            this.toolStripButtonCentreH.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonCentreH.Name = "toolStripButtonCentreH";
            this.toolStripButtonCentreH.Size = new Size(58, 22);
            this.toolStripButtonCentreH.Text = "Corner A";
            this.toolStripButtonCentreH.ToolTipText = "Set diagonal corners of mosaic";
            this.toolStripButtonCentreV.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCentreV.Enabled = false;
            this.toolStripButtonCentreV.Image = (Image) manager.GetObject("toolStripButtonCentreV.Image");
            this.toolStripButtonCentreV.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonCentreV.Name = "toolStripButtonCentreV";
            this.toolStripButtonCentreV.Size = new Size(40, 22);
            this.toolStripButtonCentreV.Text = "3 or 9";
            this.toolStripButtonCentreV.ToolTipText = "Identify solar or lunar disk clock positions";
            this.toolStripButtonSetCentre.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSetCentre.Image = (Image) manager.GetObject("toolStripButtonSetCentre.Image");
            this.toolStripButtonSetCentre.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSetCentre.Name = "toolStripButtonSetCentre";
            this.toolStripButtonSetCentre.Size = new Size(65, 22);
            this.toolStripButtonSetCentre.Text = "Set Centre";
            this.toolStripButtonSetCentre.ToolTipText = "Set current position as mosaic centre";
            this.toolStripButtonSetCentre.Click += new EventHandler(this.toolStripButtonSetCentre_Click);
            this.toolStripButtonGotoCentre.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGotoCentre.Image = (Image) manager.GetObject("toolStripButtonGotoCentre.Image");
            this.toolStripButtonGotoCentre.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonGotoCentre.Name = "toolStripButtonGotoCentre";
            this.toolStripButtonGotoCentre.Size = new Size(78, 22);
            this.toolStripButtonGotoCentre.Text = "GoTo Centre";
            this.toolStripButtonGotoCentre.ToolTipText = "Go to mosaic centre";
            this.toolStripButtonGotoCentre.Click += new EventHandler(this.toolStripButtonGotoCentre_Click);
            this.toolStripButtonPreview.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPreview.Enabled = false;
            this.toolStripButtonPreview.Image = (Image) manager.GetObject("toolStripButtonPreview.Image");
            this.toolStripButtonPreview.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPreview.Name = "toolStripButtonPreview";
            this.toolStripButtonPreview.Size = new Size(33, 22);
            this.toolStripButtonPreview.Text = "Test";
            this.toolStripButtonPreview.Click += new EventHandler(this.toolStripButtonPreview_Click);
            this.toolStripButtonStart.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStart.Enabled = false;
            this.toolStripButtonStart.Image = (Image) manager.GetObject("toolStripButtonStart.Image");
            this.toolStripButtonStart.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new Size(35, 22);
            this.toolStripButtonStart.Text = "Start";
            this.toolStripButtonStart.ToolTipText = "Start recording mosaic video tiles";
            this.toolStripButtonStopMosaic.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopMosaic.Enabled = false;
            this.toolStripButtonStopMosaic.Image = (Image) manager.GetObject("toolStripButtonStopMosaic.Image");
            this.toolStripButtonStopMosaic.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonStopMosaic.Name = "toolStripButtonStopMosaic";
            this.toolStripButtonStopMosaic.Size = new Size(35, 22);
            this.toolStripButtonStopMosaic.Text = "Stop";
            this.toolStripButtonStopMosaic.ToolTipText = "Stop recording mosaic video tiles.";
            this.toolStripButtonStopMosaic.Visible = false;
            this.toolStripButtonSTOP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.Image = (Image) manager.GetObject("toolStripButtonSTOP.Image");
            this.toolStripButtonSTOP.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new EventHandler(this.toolStripButtonSTOP_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusMosaic, this.statusLabelRow, this.toolStripStatusLabelCol, this.StatusLabelVideo, this.toolStripStatusLabelExp });
            this.statusStrip1.Location = new Point(0, 292);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(411, 24);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripStatusMosaic.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusMosaic.Name = "toolStripStatusMosaic";
            this.toolStripStatusMosaic.Size = new Size(79, 19);
            this.toolStripStatusMosaic.Spring = true;
            this.toolStripStatusMosaic.Text = "Mosaic";
            this.statusLabelRow.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.statusLabelRow.Name = "statusLabelRow";
            this.statusLabelRow.Size = new Size(79, 19);
            this.statusLabelRow.Spring = true;
            this.statusLabelRow.Text = "Row";
            this.toolStripStatusLabelCol.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelCol.Name = "toolStripStatusLabelCol";
            this.toolStripStatusLabelCol.Size = new Size(79, 19);
            this.toolStripStatusLabelCol.Spring = true;
            this.toolStripStatusLabelCol.Text = "Column";
            this.StatusLabelVideo.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.StatusLabelVideo.Name = "StatusLabelVideo";
            this.StatusLabelVideo.Size = new Size(79, 19);
            this.StatusLabelVideo.Spring = true;
            this.StatusLabelVideo.Text = "Video";
            this.toolStripStatusLabelExp.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelExp.Name = "toolStripStatusLabelExp";
            this.toolStripStatusLabelExp.Size = new Size(79, 19);
            this.toolStripStatusLabelExp.Spring = true;
            this.toolStripStatusLabelExp.Text = "Exposure";
            this.checkBoxRotate.AutoSize = true;
            this.checkBoxRotate.Location = new Point(15, 272);
            this.checkBoxRotate.Name = "checkBoxRotate";
            this.checkBoxRotate.Size = new Size(125, 17);
            this.checkBoxRotate.TabIndex = 44;
            this.checkBoxRotate.Text = "Rotate preview tiles?";
            this.checkBoxRotate.UseVisualStyleBackColor = true;
            this.checkBoxInvert.AutoSize = true;
            this.checkBoxInvert.Location = new Point(15, 247);
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.Size = new Size(135, 17);
            this.checkBoxInvert.TabIndex = 43;
            this.checkBoxInvert.Text = "Invert mosaic preview?";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            this.pictureBox1.BackColor = SystemColors.Control;
            this.pictureBox1.Location = new Point(196, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(200, 200);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            this.checkBoxExposure.AutoSize = true;
            this.checkBoxExposure.Location = new Point(15, 213);
            this.checkBoxExposure.Name = "checkBoxExposure";
            this.checkBoxExposure.Size = new Size(145, 30);
            this.checkBoxExposure.TabIndex = 41;
            this.checkBoxExposure.Text = "Apply options on \r\nexposure settings dialog?";
            this.checkBoxExposure.UseVisualStyleBackColor = true;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 55);
            this.label7.Name = "label7";
            this.label7.Size = new Size(86, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "Pause (seconds)";
            this.numericUpDownPause.Location = new Point(129, 53);
            this.numericUpDownPause.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownPause.Name = "numericUpDownPause";
            this.numericUpDownPause.Size = new Size(60, 20);
            this.numericUpDownPause.TabIndex = 39;
            this.numericUpDownPause.TextAlign = HorizontalAlignment.Center;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 185);
            this.label6.Name = "label6";
            this.label6.Size = new Size(99, 13);
            this.label6.TabIndex = 38;
            this.label6.Text = "Video clip length (s)";
            this.numericUpDownVideoLength.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownVideoLength.Location = new Point(129, 183);
            this.numericUpDownVideoLength.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownVideoLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownVideoLength.Name = "numericUpDownVideoLength";
            this.numericUpDownVideoLength.Size = new Size(60, 20);
            this.numericUpDownVideoLength.TabIndex = 37;
            this.numericUpDownVideoLength.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownVideoLength.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 159);
            this.label5.Name = "label5";
            this.label5.Size = new Size(98, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "Overlap vertical (%)";
            this.numericUpDownOverlapV.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownOverlapV.Location = new Point(129, 157);
            this.numericUpDownOverlapV.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownOverlapV.Name = "numericUpDownOverlapV";
            this.numericUpDownOverlapV.Size = new Size(60, 20);
            this.numericUpDownOverlapV.TabIndex = 35;
            this.numericUpDownOverlapV.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownOverlapV.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 133);
            this.label4.Name = "label4";
            this.label4.Size = new Size(109, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Overlap horizontal (%)";
            this.numericUpDownOverlapH.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownOverlapH.Location = new Point(129, 131);
            this.numericUpDownOverlapH.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownOverlapH.Name = "numericUpDownOverlapH";
            this.numericUpDownOverlapH.Size = new Size(60, 20);
            this.numericUpDownOverlapH.TabIndex = 33;
            this.numericUpDownOverlapH.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownOverlapH.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 107);
            this.label3.Name = "label3";
            this.label3.Size = new Size(94, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Height (deg/1000)";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(91, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Width (deg/1000)";
            this.numericUpDownHeight.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownHeight.Location = new Point(129, 105);
            this.numericUpDownHeight.Maximum = new decimal(new int[] { 180000, 0, 0, 0 });
            this.numericUpDownHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new Size(60, 20);
            this.numericUpDownHeight.TabIndex = 30;
            this.numericUpDownHeight.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownHeight.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownWidth.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownWidth.Location = new Point(129, 79);
            this.numericUpDownWidth.Maximum = new decimal(new int[] { 180000, 0, 0, 0 });
            this.numericUpDownWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new Size(60, 20);
            this.numericUpDownWidth.TabIndex = 29;
            this.numericUpDownWidth.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownWidth.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(97, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Mosaics to capture";
            this.numericUpDownMosaics.Location = new Point(129, 27);
            this.numericUpDownMosaics.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownMosaics.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMosaics.Name = "numericUpDownMosaics";
            this.numericUpDownMosaics.Size = new Size(60, 20);
            this.numericUpDownMosaics.TabIndex = 27;
            this.numericUpDownMosaics.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownMosaics.Value = new decimal(new int[] { 1, 0, 0, 0 });
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(411, 316);
            base.ControlBox = false;
            base.Controls.Add(this.checkBoxRotate);
            base.Controls.Add(this.checkBoxInvert);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.checkBoxExposure);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.numericUpDownPause);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.numericUpDownVideoLength);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.numericUpDownOverlapV);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.numericUpDownOverlapH);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.numericUpDownHeight);
            base.Controls.Add(this.numericUpDownWidth);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.numericUpDownMosaics);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.toolStrip1);
            base.Name = "Mosaic2";
            this.Text = "Alt-Az Mosaic Control Panel - Incomplete Test Version";
            base.Shown += new EventHandler(this.Mosaic2_Shown);
            base.MouseEnter += new EventHandler(this.Mosaic2_MouseEnter);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.numericUpDownPause).EndInit();
            ((ISupportInitialize) this.numericUpDownVideoLength).EndInit();
            ((ISupportInitialize) this.numericUpDownOverlapV).EndInit();
            ((ISupportInitialize) this.numericUpDownOverlapH).EndInit();
            ((ISupportInitialize) this.numericUpDownHeight).EndInit();
            ((ISupportInitialize) this.numericUpDownWidth).EndInit();
            ((ISupportInitialize) this.numericUpDownMosaics).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Taking focus as the pointer arrives means the window is already active when a control is
        /// clicked.
        /// </summary>
        private void Mosaic2_MouseEnter(object sender, EventArgs e)
        {
            base.Focus();
        }

        private void Mosaic2_Shown(object sender, EventArgs e)
        {
            try
            {
                // Only the first showing is placed, so later Show calls keep wherever the user
                // moved the window.
                if (this.firstShow)
                {
                    // Aligns the window 40 pixels inside the owner's right edge. For example, an
                    // owner Right of 1200 and a Width of 427 give Left = 733.
                    base.Left = (this.owner.Right - base.Width) - 40;
                    base.Top = 100;
                    this.Refresh();
                    this.firstShow = false;
                }
            }
            catch (Exception exception)
            {
                this.owner.errorMessage(exception.Message);
                this.owner.log(exception.ToString());
            }
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            base.Focus();
        }

        private void toolStripButtonGotoCentre_Click(object sender, EventArgs e)
        {
            try
            {
                // The "000.000000" format pads to three integer digits and six decimals, so 5.5
                // prints as 005.500000.
                this.owner.statusMessage("Moving to mosaic centre at " + this.centreH.ToString("000.000000") + ", " + this.centreV.ToString("000.000000"));
                // Passes the stored right ascension first, then the declination. The finish
                // message below only appears after this call returns without throwing.
                this.owner.scopeForm.gotoCoordinates(this.centreH, this.centreV);
                this.owner.statusMessage("Finished moving to mosaic centre at " + this.centreH.ToString("000.000000") + ", " + this.centreV.ToString("000.000000"));
            }
            catch (Exception exception)
            {
                this.owner.errorMessage(exception.Message);
                this.owner.log(exception.ToString());
            }
        }

        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding rather than closing keeps the form and every value entered, so showing it
                // again restores the same settings.
                base.Hide();
                base.Owner.Focus();
            }
            catch (Exception exception)
            {
                this.owner.errorMessage(exception.Message);
                this.owner.log(exception.ToString());
            }
        }

        private void toolStripButtonPreview_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception exception)
            {
                this.owner.errorMessage(exception.Message);
                this.owner.log(exception.ToString());
            }
        }

        private void toolStripButtonSetCentre_Click(object sender, EventArgs e)
        {
            try
            {
                // Both coordinates are read straight from the owner's telescope object. If either
                // read throws, the catch reports it, and centreH may already hold the new value
                // while centreV keeps the old one.
                this.centreH = this.owner.scopeForm.scope.RightAscension;
                this.centreV = this.owner.scopeForm.scope.Declination;
                this.owner.statusMessage("Mosaic centre set at " + this.centreH.ToString("000.000000") + ", " + this.centreV.ToString("000.000000"));
            }
            catch (Exception exception)
            {
                this.owner.errorMessage(exception.Message);
                this.owner.log(exception.ToString());
            }
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing in this window is reset here; stopping is left entirely to the owner.
                this.owner.allStop();
            }
            catch (Exception exception)
            {
                this.owner.errorMessage(exception.Message);
                this.owner.log(exception.ToString());
            }
        }
    }
}
