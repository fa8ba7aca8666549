/*
 * Shows two similarity scores and the guider's mean drift in large labels. It also switches itself
 * between a bordered window and a borderless full-screen one to follow a checkbox on GuideForm2.
 * Callers set similarity and similarity2 and then call Redraw, which also reads GuideForm2's drift
 * values and margin. A user close only hides the form, so the one instance can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// EzyTrak: the guider's similarity and drift in big print, full screen when GuideForm2 asks for it.
    /// </summary>
    public class EzyTrakForm : Form
    {
        private Form1 owner;

        public float similarity;
        public float similarity2;
        /// <summary>
        /// Bounds saved on entering full screen and restored on leaving it; empty until full screen
        /// has been entered once.
        /// </summary>
        private Rectangle normalBounds;

        public EzyTrakForm(Form1 Form1)
        {
            owner = Form1;
            Owner = owner;
            InitializeComponent();
        }

        /// <summary>
        /// Show the last similarities and GuideForm2's drift against its drift margin.
        /// </summary>
        public void Redraw()
        {
            try
            {
                GuideForm2 guider = owner.guideForm2;
                // Scores are shown times 1000 with no decimals, e.g. 0.9876 shows as 988.
                labelSimilarity.Text = "Similarity " + (1000 * similarity).ToString("0") + " / " + (1000 * similarity2).ToString("0");
                labelDrift.Text = "Drift H " + guider.meanDeltaX.ToString("0.0") + "  V " + guider.meanDeltaY.ToString("0.0");
                double margin = (double)guider.numericUpDownDrift.Value;
                // Both axes must be within the margin for lime; with margin 2, H 1.5 and V -2.5 is
                // red.
                bool inside = Math.Abs(guider.meanDeltaX) <= margin && Math.Abs(guider.meanDeltaY) <= margin;
                labelDrift.ForeColor = inside ? Color.Lime : Color.Red;
                bool fullScreen = guider.checkBoxFullScreen.Checked;
                // Style changes only when the checkbox and the borderless state disagree, so
                // repeated redraws don't overwrite normalBounds.
                if (fullScreen != (FormBorderStyle == FormBorderStyle.None))
                {
                    // full screen without relying on a window manager's maximise
                    if (fullScreen)
                    {
                        normalBounds = Bounds;
                        FormBorderStyle = FormBorderStyle.None;
                        Bounds = Screen.FromControl(this).Bounds;
                    }
                    else
                    {
                        FormBorderStyle = FormBorderStyle.Sizable;
                        Bounds = normalBounds;
                    }
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void EzyTrakForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled; closes for other reasons go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void InitializeComponent()
        {
            this.labelSimilarity = new System.Windows.Forms.Label();
            this.labelDrift = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSimilarity
            // 
            this.labelSimilarity.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSimilarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F);
            this.labelSimilarity.Name = "labelSimilarity";
            this.labelSimilarity.Size = new System.Drawing.Size(500, 80);
            this.labelSimilarity.Text = "Similarity";
            // 
            // labelDrift
            // 
            this.labelDrift.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F);
            this.labelDrift.Name = "labelDrift";
            this.labelDrift.Size = new System.Drawing.Size(500, 80);
            this.labelDrift.Text = "Drift";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(500, 45);
            this.label2.Text = "Sample";
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(500, 45);
            this.label3.Text = "Levels";
            // 
            // EzyTrakForm
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.Lime;
            this.ClientSize = new System.Drawing.Size(500, 250);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelDrift);
            this.Controls.Add(this.labelSimilarity);
            this.Name = "EzyTrakForm";
            this.Text = "Stopped";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EzyTrakForm_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelSimilarity;
        private System.Windows.Forms.Label labelDrift;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
    }
}
