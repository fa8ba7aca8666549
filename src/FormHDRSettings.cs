/*
 * Builds a two-exposure HDR view from the live camera preview by alternating the camera between a
 * "surface" and an "edge" set of exposure, gain and gamma values. Start arms the timer, and each
 * pair of timer ticks captures one grayscale frame under each setting. The pair is merged pixel by
 * pixel into a false-colour image, post-processed, stamped with the logo text and handed to the
 * owner's HDR display form, which may also save it to disk. The camera settings, palette colours
 * and processing options are read straight from this form's controls on every frame, so edits take
 * effect on the next pair.
 */
using AForge.Imaging.Filters;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;
using DirectShowLib;
using System.Media;
using AForge.Imaging;
using System.Drawing.Imaging;
using System.Threading;

namespace ALVILIO
{
    public partial class FormHDRSettings : Form
    {
        private bool firstShow = true;
        Form1 owner;
        private IAMCameraControl iamCamCon;
        private IAMVideoProcAmp iamVidProcAmp;
        public Bitmap bmp1;
        private Bitmap bmp2;
        public Bitmap bmpProcessed;
        private Bitmap bmpCopy;
        public Color Exp1Low = Color.White;
        public Color Exp1High = Color.Maroon;
        public Color Exp2Low = Color.Maroon;
        public Color Exp2High = Color.Yellow;
        /// <summary>
        /// Lock wrappers for the edge, surface and output bitmaps; they are rebuilt for each pair
        /// because the bitmaps they wrap are replaced every cycle.
        /// </summary>
        private UnsafeBitmap bmpUs2;
        private UnsafeBitmap bmpUs1;
        private UnsafeBitmap bmpUsProcessed;
        public ScreenCapture sc;
        public bool processing;
        /// <summary>
        /// Which phase the next tick runs: 1 captures the surface frame, any other value captures
        /// the edge frame and processes the pair.
        /// </summary>
        int exposure;
        /// <summary>
        /// Time of the surface capture, used to measure one full capture-and-process cycle for the
        /// frame-rate readout.
        /// </summary>
        DateTime fpsthen;
        DateTime fpsnow;
        /// <summary>
        /// Count of processed frames shown, used with the record interval to pick which frames are
        /// saved.
        /// </summary>
        public int HDRframe;
        public int savedFrame;

        /// <summary>
        /// Keeps the owning main form for its camera, exposure options, video picture box and HDR
        /// display form, and creates the screen grabber used to capture frames.
        /// </summary>
        public FormHDRSettings(Form1 Form1)
        {
            owner = Form1;
            this.Owner = owner;
            InitializeComponent();
            sc = new ScreenCapture();
        }

        /// <summary>
        /// Toggles this settings window and returns focus to the owner; errors are shown to the
        /// user and written to the log.
        /// </summary>
        private void toolStripButton1Hide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = !this.Visible;
                this.Owner.Focus();
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
                owner.log(Ex.ToString());
            }
        }
        /// <summary>
        /// Pushes the surface group's values to the camera as manual settings. Each property is
        /// sent only when the owner's exposure form has enabled it, and a failing HRESULT becomes
        /// an exception that is reported to the user and logged instead of being thrown out.
        /// </summary>
        private void setExposure1()
        {
            try
            {
                if (owner.exposureForm.exposure)
                {
                    iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                    DsError.ThrowExceptionForHR(iamCamCon.Set(CameraControlProperty.Exposure, Convert.ToInt32(numericUpDownExp1.Value), CameraControlFlags.Manual));
                }
                if (owner.exposureForm.gain)
                {
                    iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                    DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gain, Convert.ToInt32(numericUpDownGain1.Value), VideoProcAmpFlags.Manual));
                }
                if (owner.exposureForm.gamma)
                {
                    iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                    DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gamma, Convert.ToInt32(numericUpDownGamma1.Value), VideoProcAmpFlags.Manual));
                }
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
                owner.log(Ex.ToString());
            }
        }

        /// <summary>
        /// Same as setExposure1 but sends the edge group's exposure, gain and gamma values.
        /// </summary>
        private void setExposure2()
        {
            try
            {
                if (owner.exposureForm.exposure)
                {
                    iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                    DsError.ThrowExceptionForHR(iamCamCon.Set(CameraControlProperty.Exposure, Convert.ToInt32(numericUpDownExp2.Value), CameraControlFlags.Manual));
                }
                if (owner.exposureForm.gain)
                {
                    iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                    DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gain, Convert.ToInt32(numericUpDownGain2.Value), VideoProcAmpFlags.Manual));
                }
                if (owner.exposureForm.gamma)
                {
                    iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                    DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gamma, Convert.ToInt32(numericUpDownGamma2.Value), VideoProcAmpFlags.Manual));
                }
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
                owner.log(Ex.ToString());
            }
        }

        /// <summary>
        /// Any change to a surface value is applied to the camera at once, even while HDR
        /// processing is running.
        /// </summary>
        private void numericUpDownExp1_ValueChanged(object sender, EventArgs e)
        {
            setExposure1();
        }

        private void numericUpDownGain1_ValueChanged(object sender, EventArgs e)
        {
            setExposure1();
        }

        private void numericUpDownGamma1_ValueChanged(object sender, EventArgs e)
        {
            setExposure1();
        }
        /// <summary>
        /// Stops the alternation first so the next tick cannot switch the camera back, then leaves
        /// the camera on the surface settings.
        /// </summary>
        public void toolStripButtonExp1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            setExposure1();
        }

        /// <summary>
        /// Stops the alternation and leaves the camera on the edge settings.
        /// </summary>
        public void toolStripButtonExp2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            setExposure2();
        }

        private void numericUpDownExp2_ValueChanged(object sender, EventArgs e)
        {
            setExposure2();
        }

        private void numericUpDownGain2_ValueChanged(object sender, EventArgs e)
        {
            setExposure2();
        }

        private void numericUpDownGamma2_ValueChanged(object sender, EventArgs e)
        {
            setExposure2();
        }

        /// <summary>
        /// Lets the user pick the surface shadow colour. Cancel plays a warning sound and keeps the
        /// old colour; otherwise the button's BackColor, which the palette mapping reads, and
        /// Exp1Low are both set.
        /// </summary>
        private void buttonShadows1_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog colorDialog1 = new ColorDialog();
                DialogResult dialogResult = colorDialog1.ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                {
                    SystemSounds.Exclamation.Play();
                    return;
                }
                buttonShadows1.BackColor = colorDialog1.Color;
                Exp1Low = colorDialog1.Color;
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Picks the surface highlight colour the same way; the chosen colour becomes the button's
        /// BackColor used by getProcessedSurfaceColor.
        /// </summary>
        private void buttonHighlights1_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog colorDialog1 = new ColorDialog();
                DialogResult dialogResult = colorDialog1.ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                {
                    SystemSounds.Exclamation.Play();
                    return;
                }
                buttonHighlights1.BackColor = colorDialog1.Color;
                Exp1High = colorDialog1.Color;
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Picks the edge shadow colour read by getProcessedEdgeColor.
        /// </summary>
        private void buttonShadows2_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog colorDialog1 = new ColorDialog();
                DialogResult dialogResult = colorDialog1.ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                {
                    SystemSounds.Exclamation.Play();
                    return;
                }
                buttonShadows2.BackColor = colorDialog1.Color;
                Exp2Low = colorDialog1.Color;
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Picks the edge highlight colour read by getProcessedEdgeColor.
        /// </summary>
        private void buttonHighlights2_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog colorDialog1 = new ColorDialog();
                DialogResult dialogResult = colorDialog1.ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                {
                    SystemSounds.Exclamation.Play();
                    return;
                }
                buttonHighlights2.BackColor = colorDialog1.Color;
                Exp2High = colorDialog1.Color;
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Merges bmp1 (surface) and bmp2 (edge) into bmpProcessed. The caller must first make sure
        /// all three bitmaps are the same size, because the same x,y index is used on each. Both
        /// inputs have been through grayscale-to-RGB, so the red channel carries the gray level.
        /// </summary>
        private unsafe void processPairUnsafe()
        {
            try
            {
                Color c = Color.Black;
                int l = 0;

                DateTime startTime = DateTime.Now;
                bmpUs2 = new UnsafeBitmap(bmp2);
                bmpUs1 = new UnsafeBitmap(bmp1);
                bmpUsProcessed = new UnsafeBitmap(bmpProcessed);

                bmpUs2.LockBitmap();
                bmpUs1.LockBitmap();
                bmpUsProcessed.LockBitmap();

                System.Drawing.Point s = bmpUs2.Size;
                BGRA* p2;
                BGRA* p1;

                // A core count of zero or less selects the plain nested loop; any positive value
                // runs rows in parallel with that many workers at most.
                if (owner.settingsForm.numericUpDownCores.Value <= 0)
                {
                    for (int j = 0; j < s.Y; j++)
                    {
                        for (int i = 0; i < s.X; i++)
                        {
                            p2 = bmpUs2[i, j];
                            p1 = bmpUs1[i, j];
                            BGRA* pProcessed = bmpUsProcessed[i, j];


                            // A pixel takes the surface palette only when the edge frame is at or
                            // above the edge cutoff and the surface frame is above the surface
                            // cutoff; otherwise the edge frame's level goes through the edge
                            // palette. With the default cutoffs of 0 and 250, an edge level of 252
                            // with a surface level of 120 gives the surface colour for 120, while
                            // an edge level of 200 gives the edge colour for 200.
                            if (p2->red >= (int)numericUpDownCutoff2.Value && p1->red > (int)numericUpDownCutoff1.Value)
                            {
                                l = p1->red;
                                c = getProcessedSurfaceColor(l);
                                pProcessed->red = c.R;
                                pProcessed->green = c.G;
                                pProcessed->blue = c.B;
                            }
                            else
                            {
                                l = p2->red;
                                c = getProcessedEdgeColor(l);
                                pProcessed->red = c.R;
                                pProcessed->green = c.G;
                                pProcessed->blue = c.B;
                            }
                        }
                    }
                }
                else
                {
                    ParallelOptions opts = new ParallelOptions();
                    opts.MaxDegreeOfParallelism = (int)owner.settingsForm.numericUpDownCores.Value;
                    // Each row is handled by one worker and writes only its own output pixels, so
                    // no two workers touch the same pixel.
                    Parallel.For(0, s.Y, opts, (y) =>
                    {
                    for (int x = 0; x < s.X; x++)
                    {
                        BGRA* pEdge = bmpUs2[x, y];
                        BGRA* pSurface = bmpUs1[x, y];
                        BGRA* pProcessed = bmpUsProcessed[x, y];
                        int level;
                        Color color;


                    if (pEdge->red >= (int)numericUpDownCutoff2.Value && pSurface->red > (int)numericUpDownCutoff1.Value)
                    {
                        level = pSurface->red;
                        color = getProcessedSurfaceColor(level);
                        pProcessed->red = color.R;
                        pProcessed->green = color.G;
                        pProcessed->blue = color.B;
                    }
                    else
                    {
                        level = pEdge->red;
                        color = getProcessedEdgeColor(level);
                        pProcessed->red = color.R;
                        pProcessed->green = color.G;
                        pProcessed->blue = color.B;
                    }
                    }
                    });
                }

                // Unlocking lets the bitmaps be used again by GDI+ calls such as the
                // post-processing filters and the logo drawing.
                bmpUs2.UnlockBitmap();
                bmpUs1.UnlockBitmap();
                bmpUsProcessed.UnlockBitmap();

                this.Refresh();

                TimeSpan duration = DateTime.Now - startTime;
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Maps a gray level onto the surface palette. Levels between the shadow and highlight
        /// values are scaled linearly to 0..255, and the result blends from the shadow button
        /// colour to the highlight button colour. For example, with shadows 0, highlights 255,
        /// level 128, a Maroon shadow and a Yellow highlight: palette 128, R = 128 + 127*128/255 =
        /// 191, G = 128, B = 0. If shadows is not below highlights the middle branch never runs, so
        /// there is no division by zero; levels then map to 0 or 255. Any error gives red.
        /// </summary>
        private Color getProcessedSurfaceColor(int level)
        {
            int palette = 0;
            Color processedColor;

            try
            {
                if (level >= (int)numericUpDownShadows1.Value && level < (int)numericUpDownHighlights1.Value)
                {
                    palette = 255 * (level - (int)numericUpDownShadows1.Value) / ((int)numericUpDownHighlights1.Value - (int)numericUpDownShadows1.Value);
                }
                else if (level < (int)numericUpDownShadows1.Value)
                {
                    palette = 0;
                }
                else if (level >= (int)numericUpDownHighlights1.Value)
                {
                    palette = 255;
                }

                processedColor = Color.FromArgb(
                    buttonShadows1.BackColor.R + (buttonHighlights1.BackColor.R - buttonShadows1.BackColor.R) * palette / 255,
                    buttonShadows1.BackColor.G + (buttonHighlights1.BackColor.G - buttonShadows1.BackColor.G) * palette / 255,
                    buttonShadows1.BackColor.B + (buttonHighlights1.BackColor.B - buttonShadows1.BackColor.B) * palette / 255);
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
                processedColor = Color.Red;
            }
            return processedColor;
        }

        /// <summary>
        /// Same mapping as getProcessedSurfaceColor, using the edge group's shadow and highlight
        /// values and colours.
        /// </summary>
        private Color getProcessedEdgeColor(int level)
        {
            int palette = 0;
            Color processedColor;

            try
            {
                if (level >= (int)numericUpDownShadows2.Value && level < (int)numericUpDownHighlights2.Value)
                {
                    palette = 255 * (level - (int)numericUpDownShadows2.Value) / ((int)numericUpDownHighlights2.Value - (int)numericUpDownShadows2.Value);
                }
                else if (level < (int)numericUpDownShadows2.Value)
                {
                    palette = 0;
                }
                else if (level >= (int)numericUpDownHighlights2.Value)
                {
                    palette = 255;
                }

                processedColor = Color.FromArgb(
                    buttonShadows2.BackColor.R + (buttonHighlights2.BackColor.R - buttonShadows2.BackColor.R) * palette / 255,
                    buttonShadows2.BackColor.G + (buttonHighlights2.BackColor.G - buttonShadows2.BackColor.G) * palette / 255,
                    buttonShadows2.BackColor.B + (buttonHighlights2.BackColor.B - buttonShadows2.BackColor.B) * palette / 255);
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
                processedColor = Color.Red;
            }
            return processedColor;
        }
        /// <summary>
        /// Applies the enhancement options in a fixed order: sharpen, contrast, brightness, then
        /// monochrome. Zero contrast or brightness skips that filter.
        /// </summary>
        public Bitmap postProcess(Bitmap bmpPP)
        {
            try
            {
                if (checkBoxSharpen.Checked)
                {
                    GaussianSharpen gaussianSharpen = new GaussianSharpen((double)numericUpDownSigma.Value, (int)numericUpDownSize.Value);
                    gaussianSharpen.ApplyInPlace(bmpPP);
                }

                if (numericUpDownContrast.Value != 0)
                {
                    ContrastCorrection contrast = new ContrastCorrection((int)numericUpDownContrast.Value);
                    contrast.ApplyInPlace(bmpPP);
                }
                if (numericUpDownBrightness.Value != 0)
                {
                    BrightnessCorrection brightness = new BrightnessCorrection((int)numericUpDownBrightness.Value);
                    brightness.ApplyInPlace(bmpPP);
                }
                // Monochrome builds a new bitmap and disposes the input, so callers must use the
                // returned bitmap and must not touch the one they passed in.
                if (checkBoxMonochrome.Checked)
                {
                    Grayscale filter = new Grayscale(0.2125, 0.7154, 0.0721);
                    Bitmap grayImage = filter.Apply(bmpPP);
                    bmpPP.Dispose();
                    GrayscaleToRGB cc = new GrayscaleToRGB();
                    bmpPP = cc.Apply(grayImage);

                    grayImage.Dispose();
                }
                // Returns the possibly replaced bitmap, or null if a filter threw.
                return bmpPP;
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Toggles HDR processing and keeps the Start/Stop caption on both this form and the HDR
        /// display form in step.
        /// </summary>
        public void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            try
            {
                processing = !processing;
                if (processing)
                {
                    // Every run starts with a surface capture, so the camera is set to the surface
                    // values first.
                    exposure = 1;
                    toolStripButtonStart.Text = "Stop";
                    toolStripButtonStart.ToolTipText = "Stop HDR processing";
                    owner.HDRForm.toolStripButtonStart.Text = "Stop";
                    owner.HDRForm.toolStripButtonStart.ToolTipText = "Stop HDR processing";
                    setExposure1();
                    // Blocks the UI thread for one second before the first tick is scheduled.
                    System.Threading.Thread.Sleep(1000);

                    timer1.Interval = (int)numericUpDownDelay.Value;
                    timer1.Start();
                }
                else
                {
                    toolStripButtonStart.Text = "Start";
                    toolStripButtonStart.ToolTipText = "Start HDR processing";
                    owner.HDRForm.toolStripButtonStart.Text = "Start";
                    owner.HDRForm.toolStripButtonStart.ToolTipText = "Start HDR processing";
                    timer1.Stop();

                    // Stopping processing also turns recording off, since no new frames will
                    // arrive to save.
                    if (owner.HDRForm.toolStripButtonRecord.Checked)
                    {
                        owner.HDRForm.toolStripButtonRecord.Text = "Record";
                        owner.HDRForm.toolStripButtonRecord.ToolTipText = "Start HDR recording";
                        owner.HDRForm.toolStripButtonRecord.Checked = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Two-phase cycle driven by timer1. Phase 1 grabs the preview as the surface frame and
        /// switches the camera to edge settings. Phase 2 grabs the edge frame, switches back to
        /// surface and processes the pair. The delay between phases gives the camera time to show
        /// the new settings before the next grab.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (exposure == 1)
                {
                    fpsthen = DateTime.Now;
                    if (bmp1 != null) { bmp1.Dispose(); }
                    // The frame is taken as a screen capture of the owner's video picture box, so
                    // it matches what the preview shows.
                    bmp1 = (Bitmap)sc.CaptureWindow(owner.pictureBoxVideo.Handle);

                    // Converting to grayscale and back to RGB makes all three channels equal,
                    // which lets processPairUnsafe read only the red channel.
                    Grayscale filter2 = new Grayscale(0.2125, 0.7154, 0.0721);
                    Bitmap grayImage = filter2.Apply(bmp1);
                    bmp1.Dispose();

                    GrayscaleToRGB cc = new GrayscaleToRGB();
                    bmp1 = cc.Apply(grayImage);
                    grayImage.Dispose();

                    setExposure2();
                    exposure = 2;
                    // The edge frame is grabbed one delay period after the camera is switched.
                    timer1.Interval = (int)numericUpDownDelay.Value;
                }
                else
                {
                    if (bmp2 != null) { bmp2.Dispose(); }
                    bmp2 = (Bitmap)sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                    DateTime startTime = DateTime.Now;
                    // The timer is stopped while the pair is processed so no tick runs until
                    // processing ends; it is restarted at the end of this branch.
                    timer1.Stop();

                    Grayscale filter1 = new Grayscale(0.2125, 0.7154, 0.0721);
                    Bitmap grayImage2 = filter1.Apply(bmp2);
                    bmp2.Dispose();
                    GrayscaleToRGB filter = new GrayscaleToRGB();
                    bmp2 = filter.Apply(grayImage2);
                    grayImage2.Dispose();

                    setExposure1();
                    exposure = 1;

                    // The previous output is disposed only if it is not the image on display; the
                    // displayed one is disposed later, after it is replaced.
                    if (bmpProcessed != null && bmpProcessed != owner.HDRForm.pictureBox1.Image) { bmpProcessed.Dispose(); }
                    bmpProcessed = new Bitmap(bmp2.Width, bmp2.Height, PixelFormat.Format24bppRgb);

                    // The pair is only merged when the sizes match. Otherwise this cycle shows
                    // nothing and the timer simply restarts.
                    if (bmp1.Width == bmp2.Width && bmp1.Height == bmp2.Height && bmp1.Width == bmpProcessed.Width)
                    {
                        processPairUnsafe();

                        bmpProcessed = postProcess(bmpProcessed);
                        if (checkBoxInvert.Checked)
                        {
                            Invert invert = new Invert();
                            invert.ApplyInPlace(bmpProcessed);
                        }

                        using (Graphics graphics = Graphics.FromImage(bmpProcessed))
                        {
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.TextRenderingHint
                            = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            using (Font font = new Font("Arial", 10))
                            using (SolidBrush brush = new SolidBrush(Color.Red))
                            {
                                // Stamps the logo text in red at the top-left corner of the
                                // finished frame.
                                graphics.DrawString(textBoxLogo.Text, font, brush, new PointF(0, 0));
                            }
                            graphics.Dispose();

                            // The new frame is shown before the old one is disposed, so the
                            // picture box never holds a disposed image.
                            Image shown = owner.HDRForm.pictureBox1.Image;
                            owner.HDRForm.pictureBox1.Image = bmpProcessed;
                            if (shown != null) { shown.Dispose(); }
                            owner.HDRForm.updateGUI();

                            // Saves every Nth shown frame while recording is on; with N = 10,
                            // frames 0, 10, 20 and so on are saved.
                            if (owner.HDRForm.toolStripButtonRecord.Checked && HDRframe % (int)numericUpDownRecord.Value == 0)
                            {
                                saveHDRframe();
                            }
                            HDRframe++;
                        }

                        fpsnow = DateTime.Now;
                        // The rate covers one whole cycle, from surface grab to display. For
                        // example, 2500 ms gives "0.40 fps".
                        double timespan = (fpsnow - fpsthen).TotalMilliseconds;
                        owner.HDRForm.toolStripStatusLabelFPS.Text = "Frame rate : " + ((1000 / timespan).ToString("0.00")) + " fps";
                    }

                    // The next surface grab is scheduled so that a full delay period passes from
                    // the start of processing. With a 1000 ms delay and 300 ms of processing the
                    // interval is 700 ms. Processing of 1000 ms or more uses 1 ms, because
                    // Timer.Interval must be positive.
                    int processMs = (int)(DateTime.Now - startTime).TotalMilliseconds;
                    if (processMs >= (int)numericUpDownDelay.Value)
                    {
                        timer1.Interval = 1;
                    }
                    else
                    {
                        timer1.Interval = (int)numericUpDownDelay.Value - processMs;
                    }
                    timer1.Start();
                }
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Saves the current output as PNG in the HDR form's sequence folder. The name is the base
        /// name plus "  HDR  " and the time as HHmmssfff, for example 134502078. The saved count on
        /// the status bar is updated.
        /// </summary>
        private void saveHDRframe()
        {
            try
            {
                DateTime now = DateTime.Now;
                string file = owner.HDRForm.sequenceFolder + "/" + owner.HDRForm.sequenceBaseName + "  HDR  " + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00") + now.Millisecond.ToString("000") + ".png";
                bmpProcessed.Save(file, ImageFormat.Png);
                savedFrame++;
                owner.HDRForm.toolStripStatusLabelSaved.Text = "Saved frames: " + savedFrame.ToString();
            }
            catch (Exception Ex)
            {
                owner.errorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Passes the emergency stop to the owner.
        /// </summary>
        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                owner.allStop();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// The control's minimum of 1 keeps Interval valid. A change during a run also alters the
        /// current wait, since it takes effect at once.
        /// </summary>
        private void numericUpDownDelay_ValueChanged(object sender, EventArgs e)
        {
            timer1.Interval = (int)numericUpDownDelay.Value;
        }

        private void FormHDRSettings_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The form takes focus as soon as the pointer enters it, and likewise for its tool strip
        /// below.
        /// </summary>
        private void FormHDRSettings_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }
    }
}
