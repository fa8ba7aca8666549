/*
 * Draws the guiding history as a graph. It plots the drift samples (meanDH, meanDV), the two
 * similarity series and their sample times, all held by the owner's guideForm2, onto a bitmap
 * shown in pictureBoxGraph. The colors and line widths come from guideForm2's controls, and the
 * vertical scale comes from maxDrift. redraw lays out the picture box and drops the old image, and
 * updateGraph then renders a fresh bitmap; resize, first show and the constructor call them in
 * that order. The toolbar buttons, the display combo and the color handlers change maxDrift, the
 * series selection, the history or the colors, then re-render. Exceptions are reported through the
 * owner form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Drawing.Imaging;

namespace ALVILIO
{
    /// <summary>
    /// Displays guide history graph
    /// </summary>
    public partial class FormGraph : Form
    {
        /// <summary>
        /// Form that owns this window; supplies guideForm2 (history data, colors, widths, sample
        /// count), allStop, errorMessage and log.
        /// </summary>
        private Form1 owner;
        /// <summary>
        /// Drift in pixels shown at the top (+) and bottom (-) edges of the graph. Shrink keeps it
        /// at 1 or more; Expand raises it without a limit.
        /// </summary>
        public int maxDrift = 5;

        /// <summary>
        /// True until the first Shown event has positioned the window.
        /// </summary>
        private bool firstShow = true;
        /// <summary>
        /// Margin in pixels that redraw leaves around the picture box.
        /// </summary>
        private int graphBorder = 2;

        /// <summary>
        /// Display guide history
        /// </summary>
        /// <param name="Form1"></param>
        public FormGraph(Form1 Form1)
        {
            // owner is assigned first so the catch block can report failures that happen in
            // InitializeComponent or the first render.
            try
            {
                this.owner = Form1;
                // Makes this window an owned form of Form1, so WinForms keeps it above its owner
                // and minimizes it with it.
                Owner = owner;

                InitializeComponent();

                // Index 2 is "Both". The SelectedIndexChanged handler is already wired, so this
                // also runs updateGraph once before redraw has laid out the box.
                toolStripComboBoxGraph.SelectedIndex = 2; // Set default to both
                // Layout first, then render, so the bitmap matches the picture box size.
                redraw();
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        /// <summary>
        /// Hide this form
        /// </summary>
        private void toolStripButton1Hide_Click(object sender, EventArgs e)
        {
            // Only hides the window, so maxDrift, the selection and the placement flag survive.
            // The designer turns off ControlBox, so this button is the way to dismiss the window.
            Hide();
        }

        /// <summary>
        /// Immediate cancel of all current operations
        /// </summary>
        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates the stop of slewing, guiding and capture entirely to the owner.
                owner.allStop();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        /// <summary>
        /// Focus on the form
        /// </summary>
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            // Takes focus as soon as the pointer enters the toolbar, without a click.
            this.Focus();
        }

        /// <summary>
        /// Focus on the form
        /// </summary>
        private void FormGraph_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }

        /// Change graph colors
        public void toolStripButtonBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                // On Cancel the stored color is left as it was and only a warning sound plays.
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                // guideForm2's button BackColor is the stored graph background color; updateGraph
                // reads it in g.Clear.
                owner.guideForm2.buttonBackColor.BackColor = dlg.Color;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        public void toolStripButtonColorGrid_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                // This color is used for the grid lines, the centre line and the axis labels.
                owner.guideForm2.buttonForeColor.BackColor = dlg.Color;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        public void toolStripButtonColormDH_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                // This color is used for the mDH line and its legend.
                owner.guideForm2.buttonmDHColor.BackColor = dlg.Color;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        public void toolStripButtonColormDV_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                // This color is used for the mDV line and its legend.
                owner.guideForm2.buttonmDVColor.BackColor = dlg.Color;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        public void toolStripButtonColorSim0_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                // buttonSim1Color colors the meanSimilarity0Q line and the "Target match
                // similarity" and max labels.
                owner.guideForm2.buttonSim1Color.BackColor = dlg.Color;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        public void toolStripButtonColorSim1_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                // buttonSim2Color colors the meanSimilarity1Q line and the "False target
                // similarity" and min labels.
                owner.guideForm2.buttonSim2Color.BackColor = dlg.Color;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        private void FormGraph_Shown(object sender, EventArgs e)
        {
            try
            {
                // Placement happens only on the first show; later shows keep wherever the user
                // moved the window.
                if (firstShow == true)
                {
                    // Right-aligns the window 40 px inside the owner's right edge. For example,
                    // owner.Right 1200 and Width 702 give Left 458. Top is 100 px in screen
                    // coordinates.
                    Left = owner.Right - Width - 40;
                    Top = 100;
                    Refresh();
                    firstShow = false;
                }
                // Re-renders on every show, so history gathered while hidden appears.
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        public void redraw()
        {
            try
            {
                // The previous bitmap is disposed and detached so a graph of the old size is not
                // painted; updateGraph supplies the next one.
                if (pictureBoxGraph.Image != null)
                {
                    pictureBoxGraph.Image.Dispose();
                }
                pictureBoxGraph.Image = null;
                pictureBoxGraph.Left = graphBorder;
                // Example: client 702x262, toolbar 25, border 2 gives Left 2, Width 698, Top 27,
                // Height 262-4-25 = 233.
                pictureBoxGraph.Width = ClientRectangle.Width - 2 * graphBorder;
                pictureBoxGraph.Top = toolStrip1.Height + graphBorder;
                pictureBoxGraph.Height = ClientRectangle.Height - 2 * graphBorder - toolStrip1.Height;
                Refresh();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        public void updateGraph()
        {
            try
            {
                // The bitmap is exactly the box size. A zero width or height makes the Bitmap
                // constructor throw, and the catch below only logs it.
                Bitmap bitmap = new Bitmap(pictureBoxGraph.Width, pictureBoxGraph.Height);
                Graphics g = Graphics.FromImage(bitmap);
                // Drawing through CreateGraphics shows the graph at once. Storing the bitmap in
                // Image at the end lets normal painting restore it.
                Graphics graphicsPictureBoxGraph = pictureBoxGraph.CreateGraphics();
                g.SmoothingMode = SmoothingMode.AntiAlias;

                g.Clear(owner.guideForm2.buttonBackColor.BackColor);


                Pen penmDH = new Pen(owner.guideForm2.buttonmDHColor.BackColor);
                Pen penmDV = new Pen(owner.guideForm2.buttonmDVColor.BackColor);
                Pen pen = new Pen(owner.guideForm2.buttonForeColor.BackColor);
                Pen pensim1 = new Pen(owner.guideForm2.buttonSim1Color.BackColor);
                Pen pensim2 = new Pen(owner.guideForm2.buttonSim2Color.BackColor);
                // Grid pen width comes from numericUpDownLineFixed; the cast to int drops any
                // fraction.
                pen.Width = (int)owner.guideForm2.numericUpDownLineFixed.Value;
                pen.DashStyle = DashStyle.Dash;

                SolidBrush brush = new SolidBrush(owner.guideForm2.buttonForeColor.BackColor);
                SolidBrush brushmDH = new SolidBrush(owner.guideForm2.buttonmDHColor.BackColor);
                SolidBrush brushmDV = new SolidBrush(owner.guideForm2.buttonmDVColor.BackColor);
                SolidBrush brushsim1 = new SolidBrush(owner.guideForm2.buttonSim1Color.BackColor);
                SolidBrush brushsim2 = new SolidBrush(owner.guideForm2.buttonSim2Color.BackColor);

                // All four data series share the width from numericUpDownLineGraph.
                penmDH.Width = (int)owner.guideForm2.numericUpDownLineGraph.Value;
                penmDH.StartCap = LineCap.NoAnchor;
                penmDH.EndCap = LineCap.NoAnchor;

                penmDV.Width = (int)owner.guideForm2.numericUpDownLineGraph.Value;
                penmDV.StartCap = LineCap.NoAnchor;
                penmDV.EndCap = LineCap.NoAnchor;

                pensim1.Width = (int)owner.guideForm2.numericUpDownLineGraph.Value;
                pensim1.StartCap = LineCap.NoAnchor;
                pensim1.EndCap = LineCap.NoAnchor;

                pensim2.Width = (int)owner.guideForm2.numericUpDownLineGraph.Value;
                pensim2.StartCap = LineCap.NoAnchor;
                pensim2.EndCap = LineCap.NoAnchor;

                // Horizontal axis lines                
                float d = 0;                
                // One dashed line per pixel of drift, at fraction i/(2*maxDrift) of the height.
                // For maxDrift 5 that is 0, 0.1, ... 0.9 of the height, with 0.5 skipped because
                // the solid centre line replaces it. The bottom edge gets no line.
                for (int i = 0; i < (2 * maxDrift); i++)
                {
                    if (i != maxDrift)
                    {
                        d = ((float)i / (2 * maxDrift));
                        g.DrawLine(pen, 0, d * pictureBoxGraph.Height, pictureBoxGraph.Width, d * pictureBoxGraph.Height);
                    }
                }
                // central line
                pen.DashStyle = DashStyle.Solid;
                // Centre line marks zero drift.
                g.DrawLine(pen, 0, 0.5f * pictureBoxGraph.Height, pictureBoxGraph.Width, 0.5f * pictureBoxGraph.Height);

                // Vertical axis labels
                String s3 = "+" + maxDrift.ToString() + " pixels drift";
                // Labels sit at fixed fractions of the box: the top for +maxDrift, near the middle
                // for 0, and the bottom for -maxDrift.
                g.DrawString(s3, SystemFonts.DefaultFont, brush, new RectangleF(0.01f * pictureBoxGraph.Width, 0.01f * pictureBoxGraph.Height, 0.4f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));
                s3 = "0";
                g.DrawString(s3, SystemFonts.DefaultFont, brush, new RectangleF(0.01f * pictureBoxGraph.Width, 0.46f * pictureBoxGraph.Height, 0.1f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));
                s3 = (-maxDrift).ToString() + " pixels drift";
                g.DrawString(s3, SystemFonts.DefaultFont, brush, new RectangleF(0.01f * pictureBoxGraph.Width, 0.94f * pictureBoxGraph.Height, 0.4f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));

                // Horizontal axis labels
                for (int i = 0; i < 10; i++)
                {
                    // N = numericUpDownGraph is the number of samples that span the full width, so
                    // label i shows the sample at i*N/10. For example, N 100 and i 3 give index
                    // 30, drawn at 30% of the width as HH:mm. Labels are drawn only for samples
                    // that already exist.
                    int count = i * (int)owner.guideForm2.numericUpDownGraph.Value / 10;
                    if (owner.guideForm2.sampleTime.Count > count)
                    {
                        s3 = owner.guideForm2.sampleTime.ElementAt(count).Hour.ToString("00") + ":" + owner.guideForm2.sampleTime.ElementAt(count).Minute.ToString("00");
                        g.DrawString(s3, SystemFonts.DefaultFont, brush, new RectangleF(pictureBoxGraph.Width * i / 10, 0.84f * pictureBoxGraph.Height, 0.4f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));
                    }
                    // Vertical gridlines                    
                    pen.DashStyle = DashStyle.Solid;
                    // Vertical grid lines at each tenth of the width are drawn even when there is
                    // no history.
                    g.DrawLine(pen, (float)i * pictureBoxGraph.Width / 10.0f, 0, (float)i * pictureBoxGraph.Width / 10.0f, pictureBoxGraph.Height);
                }

                // Guiding history
                if (owner.guideForm2.meanDH.Count > 1) // History charting only begins once there are at least 2 x and y values
                {
                    // Each array is sized from its own collection, so the mDH and mDV lines may
                    // have different lengths.
                    Point[] points = new Point[owner.guideForm2.meanDH.Count] ;
                    Point[] points2 = new Point[owner.guideForm2.meanDV.Count];
                    
                    int i = 0;
                    foreach (double d1 in owner.guideForm2.meanDH)
                    {
                        // X uses integer maths, i*W/(N-1), so sample N-1 lands on the right edge.
                        // For example, W 698, N 100 and i 99 give 698. Samples past N-1 fall
                        // outside the box, and N of 1 divides by zero, which is only logged.
                        points[i].X = i * pictureBoxGraph.Width / ((int)owner.guideForm2.numericUpDownGraph.Value - 1);
                        // Positive drift is drawn above the centre. For example, H 233, maxDrift 5
                        // and d1 2.5 give 116 - 58 = 58. Values beyond ±maxDrift land outside the
                        // box and are clipped.
                        points[i].Y = pictureBoxGraph.Height/2-(int)(pictureBoxGraph.Height * d1 / (2d * maxDrift)); // Linear scaling of y values                        
                        i++;
                    }

                    i = 0;
                    foreach (double d2 in owner.guideForm2.meanDV)
                    {
                        points2[i].X = i * pictureBoxGraph.Width / ((int)owner.guideForm2.numericUpDownGraph.Value - 1);
                        points2[i].Y = pictureBoxGraph.Height / 2 - (int)(pictureBoxGraph.Height * d2 / (2d * maxDrift)); // Linear scaling of y values                        
                        i++;
                    }

                    // The series are chosen by the combo's visible text, so these strings must
                    // match the designer's item list exactly.
                    if (toolStripComboBoxGraph.Text == "mDH" || toolStripComboBoxGraph.Text == "Both" || toolStripComboBoxGraph.Text == "All")
                    {
                        g.DrawLines(penmDH, points);

                        s3 = "mDH";
                        // The legend is drawn only when its series is drawn and there are at least
                        // two samples.
                        g.DrawString(s3, SystemFonts.DefaultFont, brushmDH, new RectangleF(0.01f * pictureBoxGraph.Width, (0.14f) * pictureBoxGraph.Height, 0.1f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));
                    }
                    if (toolStripComboBoxGraph.Text == "mDV" || toolStripComboBoxGraph.Text == "Both" || toolStripComboBoxGraph.Text == "All")
                    {
                        g.DrawLines(penmDV, points2);

                        s3 = "mDV";
                        g.DrawString(s3, SystemFonts.DefaultFont, brushmDV, new RectangleF(0.01f * pictureBoxGraph.Width, (0.24f) * pictureBoxGraph.Height, 0.1f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));
                    }
                }
                
                // Similarity history
                if (toolStripComboBoxGraph.Text == "Similarity" || toolStripComboBoxGraph.Text == "All")
                {
                    // The similarity lines need at least two meanSimilarity0Q samples, independent
                    // of the drift history.
                    if (owner.guideForm2.meanSimilarity0Q.Count > 1) // History charting only begins once there are at least 2 x and y values
                    {
                        Point[] points = new Point[owner.guideForm2.meanSimilarity0Q.Count];
                        
                        int i = 0;
                        foreach (double d1 in owner.guideForm2.meanSimilarity0Q)
                        {
                            points[i].X = i * pictureBoxGraph.Width / ((int)owner.guideForm2.numericUpDownGraph.Value - 1);
                            // Similarity is scaled so 1.0 (1000) sits at the top and
                            // numericUpDownSimilarity/1000 sits at the bottom. For example, H 233,
                            // minimum 600 and d1 0.8 give 233*200/400 = 116.
                            points[i].Y = (int)(pictureBoxGraph.Height * (1000-1000 * d1) / (1000-(double)owner.guideForm2.numericUpDownSimilarity.Value)); // Linear scaling of y values
                            i++;
                        }

                        Point[] points2 = new Point[owner.guideForm2.meanSimilarity1Q.Count];


                        i = 0;
                        foreach (double d2 in owner.guideForm2.meanSimilarity1Q)
                        {
                            points2[i].X = i * pictureBoxGraph.Width / ((int)owner.guideForm2.numericUpDownGraph.Value - 1);
                            points2[i].Y = (int)(pictureBoxGraph.Height * (1000 - 1000 * d2) / (1000-(double)owner.guideForm2.numericUpDownSimilarity.Value)); // Linear scaling of y values
                            i++;
                        }

                        // The target-match series uses pensim1 and the false-target series uses
                        // pensim2, matching the legend colors below.
                        g.DrawLines(pensim1, points);
                        g.DrawLines(pensim2, points2);                        
                    }

                    // The scale labels and legends appear whenever a similarity option is
                    // selected, even before any history exists.
                    s3 = "Max similarity = 1000";
                    g.DrawString(s3, SystemFonts.DefaultFont, brushsim1, new RectangleF(0.75f * pictureBoxGraph.Width, (0.01f) * pictureBoxGraph.Height, 0.79f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));

                    s3 = "Min similarity = " + owner.guideForm2.numericUpDownSimilarity.Value.ToString();
                    g.DrawString(s3, SystemFonts.DefaultFont, brushsim2, new RectangleF(0.75f * pictureBoxGraph.Width, (0.95f) * pictureBoxGraph.Height, 0.79f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));

                    s3 = "Target match similarity";
                    g.DrawString(s3, SystemFonts.DefaultFont, brushsim1, new RectangleF(0.01f * pictureBoxGraph.Width, (0.64f) * pictureBoxGraph.Height, 0.4f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));

                    s3 = "False target similarity";
                    g.DrawString(s3, SystemFonts.DefaultFont, brushsim2, new RectangleF(0.01f * pictureBoxGraph.Width, (0.74f) * pictureBoxGraph.Height, 0.4f * pictureBoxGraph.Width, 0.1f * pictureBoxGraph.Height));
                }                

                // The finished bitmap is copied to the screen in one step, so the partial drawing
                // is never visible.
                graphicsPictureBoxGraph.DrawImage(bitmap, 0, 0);
                // Every pen, brush and Graphics created above is released on each call, because
                // this method runs on each show, resize, zoom and selection change.
                penmDH.Dispose();
                penmDV.Dispose();
                pen.Dispose();
                pensim1.Dispose();
                pensim2.Dispose();

                brush.Dispose();
                brushmDH.Dispose();
                brushmDV.Dispose();
                brushsim1.Dispose();
                brushsim2.Dispose();
                
                g.Dispose();
                graphicsPictureBoxGraph.Dispose();
                // The old image is taken before the new bitmap is assigned and disposed only
                // after, so the box never refers to a disposed image.
                Image shown = pictureBoxGraph.Image;
                pictureBoxGraph.Image = bitmap;   // kept, so that the graph is repainted when uncovered
                if (shown != null)
                {
                    shown.Dispose();
                }
            }
            catch (Exception exc)
            {
                // Unlike the other handlers, failures here are only logged; no error message is
                // shown.
                owner.log("Graph: " + exc.Message);
                owner.log(exc.ToString()); 
            }
        }

        /// <summary>
        /// Refresh guiding graph
        /// </summary>
        private void FormGraph_Resize(object sender, EventArgs e)
        {
            try
            {
                // On resize the layout and the bitmap are rebuilt at the new client size.
                redraw();
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }


        /// <summary>
        ///  Clear guide history
        /// </summary>

        public void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                // The history lives in guideForm2; this form holds none of it, so it only
                // re-renders after the reset.
                owner.guideForm2.resetGraphVariables();
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        private void toolStripButtonExpand_Click(object sender, EventArgs e)
        {
            try
            {
                // Zoom- shows more drift; each step adds two grid lines and halves nothing, it
                // just widens the ±range by one pixel.
                maxDrift++;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        private void toolStripButtonShrink_Click(object sender, EventArgs e)
        {
            try
            {
                // Zoom+ narrows the range but never below ±1 pixel.
                maxDrift--;
                if (maxDrift < 1)
                    maxDrift = 1;
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }
        }

        private void toolStripComboBoxGraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A selection change only re-renders; the choice itself is read from the combo's
                // text inside updateGraph.
                updateGraph();
            }
            catch (Exception exc)
            {
                owner.errorMessage(exc.Message);
                owner.log(exc.ToString());
            }            
        }
    }
}
