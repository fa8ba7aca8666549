namespace ALVILIO
{
    partial class Form1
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxCamera = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonScope = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGuide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEzyTrak = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExposure = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVideo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHDR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHDRSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMosaic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMosaic2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHistogram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelRA = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDecl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAz = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSettings = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCores = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.panelVideo = new System.Windows.Forms.Panel();
            this.pictureBoxVideo = new System.Windows.Forms.PictureBox();
            this.timerPause = new System.Windows.Forms.Timer(this.components);
            this.timerScreenShot = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxCamera,
            this.toolStripButtonScope,
            this.toolStripButtonGuide,
            this.toolStripButtonGraph,
            this.toolStripButtonEzyTrak,
            this.toolStripButtonExposure,
            this.toolStripButtonVideo,
            this.toolStripButtonHDR,
            this.toolStripButtonHDRSettings,
            this.toolStripButtonMosaic,
            this.toolStripButtonMosaic2,
            this.toolStripButtonHistogram,
            this.toolStripButtonSettings,
            this.toolStripButtonFolder,
            this.toolStripButtonLog,
            this.toolStripButtonSTOP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1100, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripComboBoxCamera
            // 
            this.toolStripComboBoxCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxCamera.Name = "toolStripComboBoxCamera";
            this.toolStripComboBoxCamera.Size = new System.Drawing.Size(160, 25);
            this.toolStripComboBoxCamera.ToolTipText = "Choose the camera";
            this.toolStripComboBoxCamera.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxCamera_SelectedIndexChanged);
            // 
            // toolStripButtonScope
            // 
            this.toolStripButtonScope.Name = "toolStripButtonScope";
            this.toolStripButtonScope.Text = "Scope";
            this.toolStripButtonScope.ToolTipText = "Show the telescope control panel";
            this.toolStripButtonScope.Click += new System.EventHandler(this.toolStripButtonScope_Click);
            // 
            // toolStripButtonGuide
            // 
            this.toolStripButtonGuide.Name = "toolStripButtonGuide";
            this.toolStripButtonGuide.Text = "Guide";
            this.toolStripButtonGuide.ToolTipText = "Show the autoguider";
            this.toolStripButtonGuide.Click += new System.EventHandler(this.toolStripButtonGuide_Click);
            // 
            // toolStripButtonGraph
            // 
            this.toolStripButtonGraph.Name = "toolStripButtonGraph";
            this.toolStripButtonGraph.Text = "Graph";
            this.toolStripButtonGraph.ToolTipText = "Show the guiding history";
            this.toolStripButtonGraph.Click += new System.EventHandler(this.toolStripButtonGraph_Click);
            // 
            // toolStripButtonEzyTrak
            // 
            this.toolStripButtonEzyTrak.Name = "toolStripButtonEzyTrak";
            this.toolStripButtonEzyTrak.Text = "EzyTrak";
            this.toolStripButtonEzyTrak.ToolTipText = "Show the guiding status in big print";
            this.toolStripButtonEzyTrak.Click += new System.EventHandler(this.toolStripButtonEzyTrak_Click);
            // 
            // toolStripButtonExposure
            // 
            this.toolStripButtonExposure.Name = "toolStripButtonExposure";
            this.toolStripButtonExposure.Text = "Exposure";
            this.toolStripButtonExposure.ToolTipText = "Show the exposure settings";
            this.toolStripButtonExposure.Click += new System.EventHandler(this.toolStripButtonExposure_Click);
            // 
            // toolStripButtonVideo
            // 
            this.toolStripButtonVideo.Name = "toolStripButtonVideo";
            this.toolStripButtonVideo.Text = "Video";
            this.toolStripButtonVideo.ToolTipText = "Show the video capture settings";
            this.toolStripButtonVideo.Click += new System.EventHandler(this.toolStripButtonVideo_Click);
            // 
            // toolStripButtonHDR
            // 
            this.toolStripButtonHDR.Name = "toolStripButtonHDR";
            this.toolStripButtonHDR.Text = "HDR";
            this.toolStripButtonHDR.ToolTipText = "Show the HDR viewport";
            this.toolStripButtonHDR.Click += new System.EventHandler(this.toolStripButtonHDR_Click);
            // 
            // toolStripButtonHDRSettings
            // 
            this.toolStripButtonHDRSettings.Name = "toolStripButtonHDRSettings";
            this.toolStripButtonHDRSettings.Text = "HDR settings";
            this.toolStripButtonHDRSettings.ToolTipText = "Show the HDR settings";
            this.toolStripButtonHDRSettings.Click += new System.EventHandler(this.toolStripButtonHDRSettings_Click);
            // 
            // toolStripButtonMosaic
            // 
            this.toolStripButtonMosaic.Name = "toolStripButtonMosaic";
            this.toolStripButtonMosaic.Text = "Mosaic";
            this.toolStripButtonMosaic.ToolTipText = "Show the GEM mosaic control panel";
            this.toolStripButtonMosaic.Click += new System.EventHandler(this.toolStripButtonMosaic_Click);
            // 
            // toolStripButtonMosaic2
            // 
            this.toolStripButtonMosaic2.Name = "toolStripButtonMosaic2";
            this.toolStripButtonMosaic2.Text = "Mosaic2";
            this.toolStripButtonMosaic2.ToolTipText = "Show the alt-az mosaic control panel";
            this.toolStripButtonMosaic2.Click += new System.EventHandler(this.toolStripButtonMosaic2_Click);
            // 
            // toolStripButtonHistogram
            // 
            this.toolStripButtonHistogram.Name = "toolStripButtonHistogram";
            this.toolStripButtonHistogram.Text = "Histogram";
            this.toolStripButtonHistogram.ToolTipText = "Show the live histogram";
            this.toolStripButtonHistogram.Click += new System.EventHandler(this.toolStripButtonHistogram_Click);
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Text = "Settings";
            this.toolStripButtonSettings.ToolTipText = "Show the settings manager";
            this.toolStripButtonSettings.Click += new System.EventHandler(this.toolStripButtonSettings_Click);
            // 
            // toolStripButtonFolder
            // 
            this.toolStripButtonFolder.Name = "toolStripButtonFolder";
            this.toolStripButtonFolder.Text = "Folder";
            this.toolStripButtonFolder.ToolTipText = "Choose the capture folder";
            this.toolStripButtonFolder.Click += new System.EventHandler(this.toolStripButtonFolder_Click);
            // 
            // toolStripButtonLog
            // 
            this.toolStripButtonLog.Name = "toolStripButtonLog";
            this.toolStripButtonLog.Text = "Log";
            this.toolStripButtonLog.ToolTipText = "Start or stop the DSSR log";
            this.toolStripButtonLog.Click += new System.EventHandler(this.toolStripButtonLog_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusLabelRA,
            this.statusLabelDecl,
            this.toolStripStatusLabelAz,
            this.toolStripStatusLabelSettings,
            this.toolStripStatusLabelCores,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1100, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Ready";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabelRA
            // 
            this.statusLabelRA.Name = "statusLabelRA";
            this.statusLabelRA.Text = "RA";
            this.statusLabelRA.ToolTipText = "Telescope RA or altitude";
            // 
            // statusLabelDecl
            // 
            this.statusLabelDecl.Name = "statusLabelDecl";
            this.statusLabelDecl.Text = "Decl";
            this.statusLabelDecl.ToolTipText = "Telescope declination or azimuth";
            // 
            // toolStripStatusLabelAz
            // 
            this.toolStripStatusLabelAz.Name = "toolStripStatusLabelAz";
            this.toolStripStatusLabelAz.Text = "Az";
            this.toolStripStatusLabelAz.ToolTipText = "Telescope azimuth";
            // 
            // toolStripStatusLabelSettings
            // 
            this.toolStripStatusLabelSettings.Name = "toolStripStatusLabelSettings";
            this.toolStripStatusLabelSettings.Text = "Settings";
            this.toolStripStatusLabelSettings.ToolTipText = "Settings file loaded";
            // 
            // toolStripStatusLabelCores
            // 
            this.toolStripStatusLabelCores.Name = "toolStripStatusLabelCores";
            this.toolStripStatusLabelCores.Text = "Cores";
            this.toolStripStatusLabelCores.ToolTipText = "Processor cores used";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // panelVideo
            // 
            this.panelVideo.AutoScroll = true;
            this.panelVideo.BackColor = System.Drawing.Color.Black;
            this.panelVideo.Controls.Add(this.pictureBoxVideo);
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(0, 25);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(1100, 514);
            this.panelVideo.TabIndex = 2;
            // 
            // pictureBoxVideo
            // 
            this.pictureBoxVideo.BackColor = System.Drawing.Color.Black;
            this.pictureBoxVideo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxVideo.Name = "pictureBoxVideo";
            this.pictureBoxVideo.Size = new System.Drawing.Size(640, 480);
            this.pictureBoxVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxVideo.TabIndex = 0;
            this.pictureBoxVideo.TabStop = false;
            // 
            // timerScreenShot
            // 
            this.timerScreenShot.Interval = 60000;
            this.timerScreenShot.Tick += new System.EventHandler(this.timerScreenShot_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 561);
            this.Controls.Add(this.panelVideo);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ALVILIO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripComboBox toolStripComboBoxCamera;
        public System.Windows.Forms.ToolStripButton toolStripButtonScope;
        public System.Windows.Forms.ToolStripButton toolStripButtonGuide;
        public System.Windows.Forms.ToolStripButton toolStripButtonGraph;
        public System.Windows.Forms.ToolStripButton toolStripButtonEzyTrak;
        public System.Windows.Forms.ToolStripButton toolStripButtonExposure;
        public System.Windows.Forms.ToolStripButton toolStripButtonVideo;
        public System.Windows.Forms.ToolStripButton toolStripButtonHDR;
        public System.Windows.Forms.ToolStripButton toolStripButtonHDRSettings;
        public System.Windows.Forms.ToolStripButton toolStripButtonMosaic;
        public System.Windows.Forms.ToolStripButton toolStripButtonMosaic2;
        public System.Windows.Forms.ToolStripButton toolStripButtonHistogram;
        public System.Windows.Forms.ToolStripButton toolStripButtonSettings;
        public System.Windows.Forms.ToolStripButton toolStripButtonFolder;
        public System.Windows.Forms.ToolStripButton toolStripButtonLog;
        public System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel statusLabel;
        public System.Windows.Forms.ToolStripStatusLabel statusLabelRA;
        public System.Windows.Forms.ToolStripStatusLabel statusLabelDecl;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAz;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSettings;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCores;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Panel panelVideo;
        public System.Windows.Forms.PictureBox pictureBoxVideo;
        public System.Windows.Forms.Timer timerPause;
        public System.Windows.Forms.Timer timerScreenShot;
    }
}
