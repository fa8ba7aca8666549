/*
 * Shows HDR frames in a scrollable, zoomable window. The image data, the capture folder and error
 * reporting all come from the owner form and its HDRSettingsForm. Zoom handlers change the zoom
 * factor and then call updateGUI, which sizes the picture box from bmp1 times zoom. The Surface,
 * Edge and Start buttons pass their clicks on to the settings form. The Record toggle makes a
 * timestamped folder and resets that form's frame counters. The Test button shows a post-processed
 * copy of bmpProcessed, inverted if the settings form asks for it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AForge.Imaging.Filters;
using AForge.Imaging;
using AForge.Math.Geometry;


namespace ALVILIO
{
    public  class FormHDR : Form
    {
        // Variables    

        private Form1 owner;
        /// <summary>
        /// Set by createSequenceFolder when recording is switched on: topFolderCapture, then "/HDR
        /// ", then a yyyyMMddHHmmss stamp.
        /// </summary>
        public string sequenceFolder;
        /// <summary>
        /// Holds the same timestamp as sequenceFolder, without the folder prefix.
        /// </summary>
        public string sequenceBaseName;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        public PictureBox pictureBox1;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripButton toolStripButtonZoomIn;
        private ToolStripButton toolStripButtonZoomOut;
        private ToolStripButton toolStripButtonZoom121;
        private ToolStripButton toolStripButtonFit;
        private ToolStripButton toolStripButton1Hide;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonExp1;
        private ToolStripButton toolStripButtonExp2;
        private ToolStripSeparator toolStripSeparator2;
        public ToolStripButton toolStripButtonStart;
        public ToolStripStatusLabel toolStripStatusLabelFPS;
        public ToolStripButton toolStripButtonRecord;
        public ToolStripStatusLabel toolStripStatusLabelSaved;
        public ToolStripButton toolStripButtonTest;

        private bool firstShow = true;
        /// <summary>
        /// Scale factor applied to the size of bmp1; 1.0 shows the image at 100%.
        /// </summary>
        private double zoom = 1.0;

        // Constructor
        public FormHDR(Form1 Form1) 
        {
            // Both owner fields are assigned before InitializeComponent builds the controls.
            owner = Form1;
            this.Owner = owner;
            InitializeComponent();
        }

        /// <summary>
        /// Fits panel1 between the tool strip and the status strip, then sizes pictureBox1 to bmp1
        /// times zoom. For example, a 640x480 bmp1 at zoom 1.5 gives 960x720, and panel1 scrolls to
        /// show it. Any exception, such as bmp1 being null, goes to owner.errorMessage.
        /// </summary>
        public void updateGUI()
        {
            try
            {
                panel1.AutoScroll = true;
                panel1.Show();

                panel1.Width = ClientSize.Width;
                panel1.Height = ClientSize.Height - statusStrip1.Height - toolStrip1.Height;
                panel1.Left = 0;
                panel1.Top = toolStrip1.Height;

                pictureBox1.Width = (int)(owner.HDRSettingsForm.bmp1.Width * zoom);
                pictureBox1.Height = (int)(owner.HDRSettingsForm.bmp1.Height * zoom);
            }
            catch (System.Exception err)
            {
                owner.errorMessage(err.Message);
            }
        }

        private void toolStripButton1Hide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

  

        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click multiplies zoom by 1.02, so the steps are compounded rather than
                // added.
                zoom = zoom * 1.02f;
                updateGUI();
            }
            catch (System.Exception err)
            {
                owner.errorMessage(err.Message);
            }
        }

        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // This factor is about 1/1.02, so one zoom-out undoes one zoom-in, apart from
                // float rounding.
                zoom = zoom * 0.98039218f;
                updateGUI();
            }
            catch (System.Exception err)
            {
                owner.errorMessage(err.Message);
            }
        }

        private void toolStripButtonZoom121_Click(object sender, EventArgs e)
        {
            try
            {
                zoom = 1.0;
                updateGUI();
            }
            catch (System.Exception err)
            {
                owner.errorMessage(err.Message);
            }
        }

        private void toolStripButtonFit_Click(object sender, EventArgs e)
        {
            try
            {
                int imageWidth = owner.HDRSettingsForm.bmp1.Width;
                int imageHeight = owner.HDRSettingsForm.bmp1.Height;
                int winWidth = this.ClientRectangle.Width;
                int winHeight = this.ClientRectangle.Height - toolStrip1.Height - statusStrip1.Height;

                // If the free area is wider in proportion than the image, height is the limit;
                // otherwise width is. With the default 752x533 client, the area is 752x486
                // (533-25-22). A 640x480 image then gives 1.547 > 1.333, so zoom = 486/480 =
                // 1.0125.
                float winAspect = (float)winWidth / (float)winHeight;
                float imageAspect = (float)imageWidth / (float)imageHeight;

                if (winAspect > imageAspect)
                {
                    zoom = (float)winHeight / (float)imageHeight;
                }
                else
                {
                    zoom = (float)winWidth / (float)imageWidth;
                }

                updateGUI();
            }
            catch (System.Exception err)
            {
                owner.errorMessage(err.Message);
            }
        }

        private void FormHDR_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            // Gives this form focus when the pointer enters the tool strip.
            this.Focus();
        }

        private void toolStripButtonExp1_Click(object sender, EventArgs e)
        {
            // Sends the click to the settings form's handler with this form as sender and null
            // event args.
            owner.HDRSettingsForm.toolStripButtonExp1_Click(this, null);
        }

        private void toolStripButtonExp2_Click(object sender, EventArgs e)
        {
            owner.HDRSettingsForm.toolStripButtonExp2_Click(this, null);
        }

        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            owner.HDRSettingsForm.toolStripButtonStart_Click(this, null);
        }

        private void toolStripButtonRecord_Click(object sender, EventArgs e)
        {
            try
            {
                // Because CheckOnClick is set, Checked already holds the new state here. True
                // means recording has just started: a new folder is made and HDRframe and
                // savedFrame are reset to zero.
                if (toolStripButtonRecord.Checked)
                {
                    toolStripButtonRecord.Text = "Stop recording";
                    toolStripButtonRecord.ToolTipText = "Stop HDR recording";
                    createSequenceFolder();
                    owner.HDRSettingsForm.HDRframe = 0;
                    owner.HDRSettingsForm.savedFrame = 0;
                }
                else
                {
                    toolStripButtonRecord.Text = "Record";
                    toolStripButtonRecord.ToolTipText = "Start HDR recording";
                }
            }
            catch (System.Exception err)
            {
                owner.errorMessage(err.Message);
            }
        }

        private void createSequenceFolder()
        {
            try
            {
                DateTime now = DateTime.Now;
                // Both strings use the single DateTime.Now read, so the folder and the base name
                // always carry the same stamp. Two starts in the same second get the same path,
                // and Directory.CreateDirectory does not fail on an existing folder.
                sequenceFolder = owner.topFolderCapture + "/HDR " + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");
                Directory.CreateDirectory(sequenceFolder);
                sequenceBaseName = now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");
            }
            catch (Exception err)
            {
                // If creation fails, sequenceFolder may already hold the new path while the folder
                // itself does not exist.
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows bmpProcessed and disposes the previously shown image, unless it is the
                // same object.
                Image shown = pictureBox1.Image;
                pictureBox1.Image = owner.HDRSettingsForm.bmpProcessed;
                if (shown != null && shown != pictureBox1.Image) { shown.Dispose(); }
                // Post-processing and inversion work on this clone, not on bmpProcessed itself.
                Bitmap frame = (Bitmap)owner.HDRSettingsForm.bmpProcessed.Clone();
                pictureBox1.Width = frame.Width;
                pictureBox1.Height = frame.Height;
                frame = owner.HDRSettingsForm.postProcess(frame);



                // post process to invert if required
                if (owner.HDRSettingsForm.checkBoxInvert.Checked == true)
                {
                    Invert filterInvert = new Invert();
                    // The AForge Invert filter changes the pixels of frame in place.
                    filterInvert.ApplyInPlace(frame);
                }

                pictureBox1.Image = frame;
                // updateGUI resets the picture box size to bmp1 times zoom, replacing the frame
                // size set above.
                updateGUI();
            }
            catch (System.Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Tool strip order is: Hide, the four zoom buttons, Surface, Edge,
        /// Start, Record, then Test. Only Record has CheckOnClick, which makes it a toggle.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHDR));
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.toolStrip1 = new ToolStrip();
            this.statusStrip1 = new StatusStrip();
            this.toolStripButtonZoomIn = new ToolStripButton();
            this.toolStripButtonZoomOut = new ToolStripButton();
            this.toolStripButtonZoom121 = new ToolStripButton();
            this.toolStripButtonFit = new ToolStripButton();
            this.toolStripButton1Hide = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonExp1 = new ToolStripButton();
            this.toolStripButtonExp2 = new ToolStripButton();
            this.toolStripButtonStart = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripStatusLabelFPS = new ToolStripStatusLabel();
            this.toolStripButtonRecord = new ToolStripButton();
            this.toolStripStatusLabelSaved = new ToolStripStatusLabel();
            this.toolStripButtonTest = new ToolStripButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new Point(12, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(640, 451);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Location = new Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(606, 430);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1Hide,
            this.toolStripButtonZoomIn,
            this.toolStripButtonZoomOut,
            this.toolStripButtonZoom121,
            this.toolStripButtonFit,
            this.toolStripSeparator1,
            this.toolStripButtonExp1,
            this.toolStripButtonExp2,
            this.toolStripButtonStart,
            this.toolStripButtonRecord,
            this.toolStripSeparator2,
            this.toolStripButtonTest});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(752, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new EventHandler(this.toolStrip1_MouseEnter);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabelFPS,
            this.toolStripStatusLabelSaved});
            this.statusStrip1.Location = new Point(0, 511);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(752, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripButtonZoomIn
            // 
            this.toolStripButtonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomIn.Image")));
            this.toolStripButtonZoomIn.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            this.toolStripButtonZoomIn.Size = new Size(51, 22);
            this.toolStripButtonZoomIn.Text = "Zoom+";
            this.toolStripButtonZoomIn.ToolTipText = "Zoom in";
            this.toolStripButtonZoomIn.Click += new EventHandler(this.toolStripButtonZoomIn_Click);
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomOut.Image")));
            this.toolStripButtonZoomOut.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Size = new Size(48, 22);
            this.toolStripButtonZoomOut.Text = "Zoom-";
            this.toolStripButtonZoomOut.ToolTipText = "Zoom out";
            this.toolStripButtonZoomOut.Click += new EventHandler(this.toolStripButtonZoomOut_Click);
            // 
            // toolStripButtonZoom121
            // 
            this.toolStripButtonZoom121.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoom121.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoom121.Image")));
            this.toolStripButtonZoom121.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonZoom121.Name = "toolStripButtonZoom121";
            this.toolStripButtonZoom121.Size = new Size(39, 22);
            this.toolStripButtonZoom121.Text = "100%";
            this.toolStripButtonZoom121.ToolTipText = "Zoom 100%";
            this.toolStripButtonZoom121.Click += new EventHandler(this.toolStripButtonZoom121_Click);
            // 
            // toolStripButtonFit
            // 
            this.toolStripButtonFit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFit.Image")));
            this.toolStripButtonFit.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFit.Name = "toolStripButtonFit";
            this.toolStripButtonFit.Size = new Size(24, 22);
            this.toolStripButtonFit.Text = "Fit";
            this.toolStripButtonFit.ToolTipText = "Zoom to fit window size.";
            this.toolStripButtonFit.Click += new EventHandler(this.toolStripButtonFit_Click);
            // 
            // toolStripButton1Hide
            // 
            this.toolStripButton1Hide.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1Hide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1Hide.Image")));
            this.toolStripButton1Hide.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1Hide.Name = "toolStripButton1Hide";
            this.toolStripButton1Hide.Size = new Size(36, 22);
            this.toolStripButton1Hide.Text = "Hide";
            this.toolStripButton1Hide.ToolTipText = "Hide window";
            this.toolStripButton1Hide.Click += new EventHandler(this.toolStripButton1Hide_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripButtonExp1
            // 
            this.toolStripButtonExp1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExp1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExp1.Image")));
            this.toolStripButtonExp1.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonExp1.Name = "toolStripButtonExp1";
            this.toolStripButtonExp1.Size = new Size(50, 22);
            this.toolStripButtonExp1.Text = "Surface";
            this.toolStripButtonExp1.ToolTipText = "Switch video to SURFACE exposure settings";
            this.toolStripButtonExp1.Click += new EventHandler(this.toolStripButtonExp1_Click);
            // 
            // toolStripButtonExp2
            // 
            this.toolStripButtonExp2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExp2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExp2.Image")));
            this.toolStripButtonExp2.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonExp2.Name = "toolStripButtonExp2";
            this.toolStripButtonExp2.Size = new Size(37, 22);
            this.toolStripButtonExp2.Text = "Edge";
            this.toolStripButtonExp2.ToolTipText = "Switch video to EDGE exposure settings";
            this.toolStripButtonExp2.Click += new EventHandler(this.toolStripButtonExp2_Click);
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStart.Image")));
            this.toolStripButtonStart.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new Size(62, 22);
            this.toolStripButtonStart.Text = "Start HDR";
            this.toolStripButtonStart.ToolTipText = "Start HDR display";
            this.toolStripButtonStart.Click += new EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripStatusLabelFPS
            // 
            this.toolStripStatusLabelFPS.Name = "toolStripStatusLabelFPS";
            this.toolStripStatusLabelFPS.Size = new Size(63, 17);
            this.toolStripStatusLabelFPS.Text = "Frame rate";
            // 
            // toolStripButtonRecord
            // 
            this.toolStripButtonRecord.CheckOnClick = true;
            this.toolStripButtonRecord.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonRecord.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRecord.Image")));
            this.toolStripButtonRecord.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonRecord.Name = "toolStripButtonRecord";
            this.toolStripButtonRecord.Size = new Size(48, 22);
            this.toolStripButtonRecord.Text = "Record";
            this.toolStripButtonRecord.ToolTipText = "Start HDR recording";
            this.toolStripButtonRecord.Click += new EventHandler(this.toolStripButtonRecord_Click);
            // 
            // toolStripStatusLabelSaved
            // 
            this.toolStripStatusLabelSaved.Name = "toolStripStatusLabelSaved";
            this.toolStripStatusLabelSaved.Size = new Size(77, 17);
            this.toolStripStatusLabelSaved.Text = "Saved frames";
            // 
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTest.Image")));
            this.toolStripButtonTest.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new Size(32, 22);
            this.toolStripButtonTest.Text = "Test";
            this.toolStripButtonTest.ToolTipText = resources.GetString("toolStripButtonTest.ToolTipText");
            this.toolStripButtonTest.Click += new EventHandler(this.toolStripButtonTest_Click);
            // 
            // FormHDR
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(752, 533);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "FormHDR";
            this.Text = "HDR Viewport";
            this.MouseEnter += new EventHandler(this.FormHDR_MouseEnter);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
