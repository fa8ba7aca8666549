/*
 * Lets the user pick a guide target for GuideForm2 on a frozen capture of the primary screen and
 * start the guider on it. Showing the form grabs a new capture into screen. reSize draws the
 * target box and the search margin on a copy of it, using xOriginal, yOriginal and three of
 * GuideForm2's numeric boxes; it runs after each capture and each click. The toolbar buttons hide
 * the loupe, wait for the desktop to repaint, then start guiding, monitoring or calibration
 * through guideForm.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// Target chooser of GuideForm2: a snapshot of the screen, 1:1, on which a click picks the guide target
    /// (screen coordinates); Guide, Monitor and Calibrate hide the loupe and start the guider on that target.
    /// </summary>
    public class Loupe2 : Form
    {
        private GuideForm2 guideForm;
        private ScreenCapture sc;
        /// <summary>
        /// The plain capture. Boxes are drawn only on copies of it, so moving the target leaves no
        /// earlier rectangles behind.
        /// </summary>
        private Bitmap screen;

        public Loupe2(GuideForm2 owner)
        {
            guideForm = owner;
            sc = new ScreenCapture();
            InitializeComponent();
        }

        /// <summary>
        /// Take the snapshot of the screen just before the loupe appears, so that it shows what the guider sees.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            try
            {
                if (value && !Visible)
                {
                    // Replaced only on a hidden-to-shown change; showing a visible loupe keeps its
                    // capture.
                    if (screen != null)
                    {
                        screen.Dispose();
                    }
                    screen = (Bitmap)sc.CaptureScreen();
                    reSize();
                }
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Redraw the snapshot with the target box (numericUpDownTarget x numericUpDownTargetV) and the search
        /// margin (numericUpDownDrift) around the chosen target.
        /// </summary>
        public void reSize()
        {
            try
            {
                // Nothing to draw on before the first capture.
                if (screen == null)
                {
                    return;
                }
                int width = (int)guideForm.numericUpDownTarget.Value;
                int height = (int)guideForm.numericUpDownTargetV.Value;
                int drift = (int)guideForm.numericUpDownDrift.Value;
                Bitmap b = new Bitmap(screen);
                using (Graphics g = Graphics.FromImage(b))
                {
                    int left = guideForm.xOriginal - width / 2;
                    int top = guideForm.yOriginal - height / 2;
                    // With a 1-pixel pen, DrawRectangle covers width+1 pixels, hence the -1. For a
                    // 16x12 target, drift 8 and a click at (100,50), the red box spans x 92..107
                    // and y 44..55. The yellow one spans x 84..115 and y 36..63, drift pixels
                    // outside it on every side.
                    g.DrawRectangle(Pens.Red, left, top, width - 1, height - 1);
                    g.DrawRectangle(Pens.Yellow, left - drift, top - drift, width + 2 * drift - 1, height + 2 * drift - 1);
                }
                // The old image is disposed only after the box holds the new one, so it never
                // paints a disposed image.
                Image old = pictureBoxScreen.Image;
                pictureBoxScreen.Image = b;
                if (old != null)
                {
                    old.Dispose();
                }
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void pictureBoxScreen_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The click point in the image is stored as it is, with no screen origin added.
                // Because e is relative to the picture box, scrolling the panel does not change
                // it.
                guideForm.xOriginal = e.X;
                guideForm.yOriginal = e.Y;
                reSize();
                toolStripLabelTarget.Text = "Target: X " + e.X + ", Y " + e.Y;
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        /// <summary>
        /// Hide the loupe and let the windows below repaint, so that it is not in the guider's screen captures.
        /// </summary>
        private void hideLoupe()
        {
            Hide();
            DateTime end = DateTime.Now.AddMilliseconds(300);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void toolStripButtonGuide_Click(object sender, EventArgs e)
        {
            try
            {
                // The loupe must be off screen before the guider captures. monitoring is set
                // before startGuiding so guiding starts in the chosen mode.
                hideLoupe();
                guideForm.monitoring = false;
                guideForm.startGuiding();
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void toolStripButtonMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                hideLoupe();
                // Same steps as Guide, with monitoring set to true instead.
                guideForm.monitoring = true;
                guideForm.startGuiding();
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void toolStripButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                hideLoupe();
                // Calibrate leaves monitoring as it was.
                guideForm.calibrate();
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                // No repaint wait here, because nothing is captured after a plain hide.
                Hide();
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void Loupe2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the loupe, so it and its capture are kept for the next Show.
            // Other close reasons go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGuide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCalibrate = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelTarget = new System.Windows.Forms.ToolStripLabel();
            this.panelScreen = new System.Windows.Forms.Panel();
            this.pictureBoxScreen = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.panelScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonGuide,
            this.toolStripButtonMonitor,
            this.toolStripButtonCalibrate,
            this.toolStripLabelTarget});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window.";
            this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonGuide
            // 
            this.toolStripButtonGuide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGuide.Name = "toolStripButtonGuide";
            this.toolStripButtonGuide.Text = "Guide";
            this.toolStripButtonGuide.ToolTipText = "Start guiding on the chosen target.";
            this.toolStripButtonGuide.Click += new System.EventHandler(this.toolStripButtonGuide_Click);
            // 
            // toolStripButtonMonitor
            // 
            this.toolStripButtonMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMonitor.Name = "toolStripButtonMonitor";
            this.toolStripButtonMonitor.Text = "Monitor";
            this.toolStripButtonMonitor.ToolTipText = "Follow the chosen target without moving the mount.";
            this.toolStripButtonMonitor.Click += new System.EventHandler(this.toolStripButtonMonitor_Click);
            // 
            // toolStripButtonCalibrate
            // 
            this.toolStripButtonCalibrate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCalibrate.Name = "toolStripButtonCalibrate";
            this.toolStripButtonCalibrate.Text = "Calibrate";
            this.toolStripButtonCalibrate.ToolTipText = "Measure the field of view and the flips on the chosen target.";
            this.toolStripButtonCalibrate.Click += new System.EventHandler(this.toolStripButtonCalibrate_Click);
            // 
            // toolStripLabelTarget
            // 
            this.toolStripLabelTarget.Name = "toolStripLabelTarget";
            this.toolStripLabelTarget.Text = "Click the guide target";
            // 
            // panelScreen
            // 
            this.panelScreen.AutoScroll = true;
            this.panelScreen.Controls.Add(this.pictureBoxScreen);
            this.panelScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen.Location = new System.Drawing.Point(0, 25);
            this.panelScreen.Name = "panelScreen";
            this.panelScreen.Size = new System.Drawing.Size(600, 425);
            this.panelScreen.TabIndex = 1;
            // 
            // pictureBoxScreen
            // 
            this.pictureBoxScreen.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxScreen.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxScreen.Name = "pictureBoxScreen";
            this.pictureBoxScreen.Size = new System.Drawing.Size(600, 425);
            this.pictureBoxScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxScreen.TabIndex = 0;
            this.pictureBoxScreen.TabStop = false;
            this.pictureBoxScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxScreen_MouseDown);
            // 
            // Loupe2
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.panelScreen);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Loupe2";
            this.ShowInTaskbar = false;
            this.Text = "Loupe - click the guide target";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Loupe2_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelScreen.ResumeLayout(false);
            this.panelScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuide;
        private System.Windows.Forms.ToolStripButton toolStripButtonMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonCalibrate;
        private System.Windows.Forms.ToolStripLabel toolStripLabelTarget;
        private System.Windows.Forms.Panel panelScreen;
        private System.Windows.Forms.PictureBox pictureBoxScreen;
    }
}
