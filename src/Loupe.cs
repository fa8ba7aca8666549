/*
 * Lets the user pick a guide target on a frozen capture of the primary screen and hands it to
 * GuideForm. Showing the form captures the screen into the picture box. A click stores the target
 * in guideForm.xOriginal and yOriginal as screen coordinates, and the paint handler draws the
 * boxes from GuideForm's two numeric boxes. Guide hides the form, waits for the desktop to
 * repaint, then calls startGuiding.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// Target chooser of GuideForm (WinTrak): shows a snapshot of the screen taken as it opens; a click picks the
    /// guide target (screen coordinates) and draws the target box and the search margin; Guide starts guiding.
    /// </summary>
    public class Loupe : Form
    {
        private GuideForm guideForm;
        private ScreenCapture sc;
        /// <summary>
        /// False until the first click, so nothing is drawn before a target exists.
        /// </summary>
        private bool targetChosen;

        public Loupe(GuideForm owner)
        {
            guideForm = owner;
            sc = new ScreenCapture();
            InitializeComponent();
        }

        /// <summary>
        /// Draw the target box and the search margin again (their sizes changed).
        /// </summary>
        public void reDraw()
        {
            pictureBoxSnapshot.Invalidate();
        }

        /// <summary>
        /// Take the snapshot of the screen just before the loupe appears, so that it is not in it.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            try
            {
                // Only on a hidden-to-shown change, so showing an already visible loupe keeps its
                // snapshot.
                if (value && !Visible)
                {
                    Image old = pictureBoxSnapshot.Image;
                    pictureBoxSnapshot.Image = sc.CaptureScreen();
                    // The old snapshot is disposed only after the box holds the new one, so it
                    // never paints a disposed image. If the capture throws, the error is reported
                    // and the loupe still opens.
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
            base.SetVisibleCore(value);
        }

        private void pictureBoxSnapshot_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The box sits at the panel's origin and shows the capture 1:1. Because e is
                // relative to the box, scrolling does not change it, and adding the screen origin
                // gives screen coordinates.
                Point origin = Screen.PrimaryScreen.Bounds.Location;
                guideForm.xOriginal = origin.X + e.X;
                guideForm.yOriginal = origin.Y + e.Y;
                targetChosen = true;
                labelTarget.Text = "Target: X " + guideForm.xOriginal + ", Y " + guideForm.yOriginal;
                reDraw();
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void pictureBoxSnapshot_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (!targetChosen)
                {
                    return;
                }
                Point origin = Screen.PrimaryScreen.Bounds.Location;
                int size = (int)guideForm.numericUpDownTarget.Value;
                int margin = (int)guideForm.numericUpDownBox.Value;
                // Undoes the click offset and centres the box. With origin (0,0), target
                // (400,300), size 20 and margin 10, the lime box is at (390,290) 20x20 and the red
                // one at (380,280) 40x40.
                int left = guideForm.xOriginal - origin.X - size / 2;
                int top = guideForm.yOriginal - origin.Y - size / 2;
                e.Graphics.DrawRectangle(Pens.Lime, left, top, size, size);
                e.Graphics.DrawRectangle(Pens.Red, left - margin, top - margin, size + 2 * margin, size + 2 * margin);
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void toolStripButtonGuide_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Hide only queues the repaint of the windows below, so messages are pumped for
                // 300 ms before startGuiding captures.
                DateTime end = DateTime.Now.AddMilliseconds(300);
                while (DateTime.Now < end) // let the windows below repaint, so that the loupe is not in the screen captures
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                guideForm.startGuiding();
            }
            catch (Exception ex)
            {
                guideForm.errorMessage(ex);
            }
        }

        private void Loupe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close becomes a hide, so the form and its target are kept for the next Show.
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
            this.toolStripButtonGuide = new System.Windows.Forms.ToolStripButton();
            this.labelTarget = new System.Windows.Forms.ToolStripLabel();
            this.panelSnapshot = new System.Windows.Forms.Panel();
            this.pictureBoxSnapshot = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.panelSnapshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSnapshot)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonGuide,
            this.labelTarget});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(660, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonGuide
            // 
            this.toolStripButtonGuide.Name = "toolStripButtonGuide";
            this.toolStripButtonGuide.Text = "Guide";
            this.toolStripButtonGuide.ToolTipText = "Start guiding on the chosen target";
            this.toolStripButtonGuide.Click += new System.EventHandler(this.toolStripButtonGuide_Click);
            // 
            // labelTarget
            // 
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Text = "Click on the guide target";
            // 
            // panelSnapshot
            // 
            this.panelSnapshot.AutoScroll = true;
            this.panelSnapshot.BackColor = System.Drawing.Color.Black;
            this.panelSnapshot.Controls.Add(this.pictureBoxSnapshot);
            this.panelSnapshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSnapshot.Name = "panelSnapshot";
            this.panelSnapshot.TabIndex = 1;
            // 
            // pictureBoxSnapshot
            // 
            this.pictureBoxSnapshot.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxSnapshot.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxSnapshot.Name = "pictureBoxSnapshot";
            this.pictureBoxSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSnapshot.TabStop = false;
            this.pictureBoxSnapshot.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxSnapshot_Paint);
            this.pictureBoxSnapshot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxSnapshot_MouseClick);
            // 
            // Loupe
            // 
            this.ClientSize = new System.Drawing.Size(660, 520);
            this.Controls.Add(this.panelSnapshot);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Loupe";
            this.Text = "WinTrak - choose the guide target";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Loupe_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelSnapshot.ResumeLayout(false);
            this.panelSnapshot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSnapshot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuide;
        private System.Windows.Forms.ToolStripLabel labelTarget;
        private System.Windows.Forms.Panel panelSnapshot;
        private System.Windows.Forms.PictureBox pictureBoxSnapshot;
    }
}
