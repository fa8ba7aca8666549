/*
 * Counts how often each pixel level 0..255 occurs in a frame and draws those counts as vertical
 * white lines, on a linear or log10 scale. For live frames, showFrame has countLevels fill a new
 * array and return the mean. The mean goes to meanRGB, to the label and to the level bars of three
 * other windows of the owner, and the array replaces levels, which the Paint handler reads. When
 * the user closes the form it is only hidden, so it keeps taking frames.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// Shows the live video's level histogram, linear or logarithmic, and keeps its mean level.
    /// </summary>
    public class Histogram : Form
    {
        private Form1 owner;
        private bool logarithmic;
        private int[] levels = new int[256];

        public double meanRGB;

        public Histogram(Form1 Form1)
        {
            owner = Form1;
            Owner = owner;
            InitializeComponent();
        }

        /// <summary>
        /// Mean level (0-255) of the red, green and blue values of an image.
        /// </summary>
        public double getMean(Bitmap image)
        {
            return countLevels(image, new int[256]);
        }

        /// <summary>
        /// Take a live frame: its histogram is drawn and its mean becomes meanRGB.
        /// </summary>
        public void showFrame(Bitmap frame)
        {
            int[] counts = new int[256];
            // Counting into a new array and then swapping it in keeps levels whole between paints.
            meanRGB = countLevels(frame, counts);
            levels = counts;
            labelMean.Text = "Mean " + meanRGB.ToString("0.0");
            owner.exposureForm.toolStripProgressBarLevel.Value = (int)meanRGB;
            owner.videoSettings.toolStripProgressBarLevel.Value = (int)meanRGB;
            owner.mosaicSettings.toolStripProgressBarLevel.Value = (int)meanRGB;
            if (Visible)
            {
                pictureBoxHistogram.Invalidate();
            }
        }

        /// <summary>
        /// Bins each pixel by the integer mean of its blue, green and red bytes; alpha is ignored.
        /// For example, (10, 20, 31) sums to 61, goes into bin 20 and adds 61 to total. The result
        /// is the mean over all three channels of all pixels.
        /// </summary>
        private unsafe double countLevels(Bitmap image, int[] counts)
        {
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            long total = 0;
            try
            {
                for (int y = 0; y < data.Height; y++)
                {
                    // Rows are reached through Stride because locked rows may be longer than Width
                    // × 4 bytes.
                    byte* p = (byte*)data.Scan0 + y * data.Stride;
                    for (int x = 0; x < data.Width; x++, p += 4)
                    {
                        int level = p[0] + p[1] + p[2];
                        counts[level / 3]++;
                        total += level;
                    }
                }
            }
            finally
            {
                image.UnlockBits(data);
            }
            return total / (3.0 * data.Width * data.Height);
        }

        /// <summary>
        /// Flip between a linear and a logarithmic scale; the button names the scale in use.
        /// </summary>
        public void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is derived from the button text, so the text and the flag must stay in
                // step; the form starts with "Linear" and logarithmic false.
                logarithmic = toolStripButtonTest.Text == "Linear";
                toolStripButtonTest.Text = logarithmic ? "Logarithmic" : "Linear";
                pictureBoxHistogram.Invalidate();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void pictureBoxHistogram_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int[] counts = levels;
                // Starting at 1 keeps the division below finite when every count (or every log
                // value) is 0. The tallest bar then fills the height.
                double max = 1;
                foreach (int count in counts)
                {
                    max = Math.Max(max, scale(count));
                }
                int width = pictureBoxHistogram.Width;
                int height = pictureBoxHistogram.Height;
                for (int level = 0; level < 256; level++)
                {
                    // Maps the 256 levels across the width; with a width of 300, level 255 lands
                    // at x = 298.
                    int x = level * width / 256;
                    int h = (int)(height * scale(counts[level]) / max);
                    e.Graphics.DrawLine(Pens.White, x, height, x, height - h);
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private double scale(int count)
        {
            // Adding 1 maps a count of 0 to 0 instead of negative infinity; a count of 999 gives
            // 3.
            return logarithmic ? Math.Log10(1 + count) : count;
        }

        private void Histogram_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other close reason, such as the application exiting, is let through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.labelMean = new System.Windows.Forms.ToolStripLabel();
            this.pictureBoxHistogram = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHistogram)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonTest,
            this.labelMean});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(300, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Text = "Linear";
            this.toolStripButtonTest.ToolTipText = "Switch between a linear and a logarithmic scale";
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // labelMean
            // 
            this.labelMean.Name = "labelMean";
            this.labelMean.Text = "Mean";
            // 
            // pictureBoxHistogram
            // 
            this.pictureBoxHistogram.BackColor = System.Drawing.Color.Black;
            this.pictureBoxHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxHistogram.Name = "pictureBoxHistogram";
            this.pictureBoxHistogram.TabStop = false;
            this.pictureBoxHistogram.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxHistogram_Paint);
            // 
            // Histogram
            // 
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.pictureBoxHistogram);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Histogram";
            this.Text = "Histogram";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Histogram_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHistogram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton toolStripButtonTest;
        private System.Windows.Forms.ToolStripLabel labelMean;
        private System.Windows.Forms.PictureBox pictureBoxHistogram;
    }
}
