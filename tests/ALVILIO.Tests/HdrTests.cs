/*
 * Drives the HDR feature end to end in the running program, with a generated sky picture as the
 * camera image. startWithSky writes the picture, points ALVILIO_SKY at it, starts the program and
 * sets the HDR exposures; stop closes the program and removes the picture. The tests switch
 * between the Surface and Edge exposures and check the camera values. They check the colours of
 * blended frames, recording of every Nth frame into an HDR folder, and each post-processing option
 * against a hand-made bitmap. They also check zoom, fit and hide in the viewport.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DirectShowLib;
using Xunit;

namespace ALVILIO.Tests
{
    public class HdrTests
    {
        // Own sky picture, 640 x 480 grey levels (the frame shows it whole): black sky, a disc of level 200 whose limb
        // crosses the frame, a spot of level 100 on it and a faint prominence of level 20 outside the limb.
        static readonly Point disc = new Point(560, 400), spot = new Point(520, 360), prominence = new Point(175, 300), sky = new Point(50, 450);

        /// <summary>
        /// Returns the form with a camera chosen, HDR opened and Exp2 set. Callers must pass the
        /// result to stop, which deletes the picture named by ALVILIO_SKY.
        /// </summary>
        static Form1 startWithSky(StringWriter errors)
        {
            // A fresh GUID in the name keeps tests from sharing or overwriting each other's
            // picture.
            string file = Path.Combine(Path.GetTempPath(), "hdr-sky-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap picture = new Bitmap(640, 480, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.Black);
                g.FillEllipse(new SolidBrush(Color.FromArgb(200, 200, 200)), 460 - 250, 300 - 250, 500, 500);
                g.FillEllipse(new SolidBrush(Color.FromArgb(100, 100, 100)), spot.X - 20, spot.Y - 20, 40, 40);
                g.FillRectangle(new SolidBrush(Color.FromArgb(20, 20, 20)), 150, 280, 50, 40);
                picture.Save(file, ImageFormat.Png);
            }
            // Set before TestProgram.Start, so the program already sees it when it starts.
            Environment.SetEnvironmentVariable("ALVILIO_SKY", file);
            Form1 form = TestProgram.Start(errors);
            // Index 0 picks the first camera in the list; the exposure and gain reads below need
            // pfDevice to exist.
            form.toolStripComboBoxCamera.SelectedIndex = 0;
            form.toolStripButtonHDR.PerformClick();
            form.toolStripButtonHDRSettings.PerformClick();
            form.HDRSettingsForm.numericUpDownDelay.Value = 300;
            form.HDRSettingsForm.numericUpDownExp2.Value = -3;   // 8 times Surface: the disc saturates, the prominence does not
            return form;
        }

        static void stop(Form1 form)
        {
            TestProgram.Stop(form);
            // The path is read back from the variable, so it must still be set here; it is cleared
            // only after the delete.
            File.Delete(Environment.GetEnvironmentVariable("ALVILIO_SKY"));
            Environment.SetEnvironmentVariable("ALVILIO_SKY", null);
        }

        /// <summary>
        /// Color.FromArgb(r, g, b) has alpha 255, so this equals GetPixel().ToArgb() for an opaque
        /// pixel of that colour.
        /// </summary>
        static int rgb(int r, int g, int b) { return Color.FromArgb(r, g, b).ToArgb(); }

        /// <summary>
        /// Reads the device filter's live Exposure (true) or Gain (false) through the DirectShow
        /// control interfaces. The flags are discarded, and the value is whatever the device now
        /// holds.
        /// </summary>
        static int camera(Form1 form, bool exposure)
        {
            int value; CameraControlFlags f; VideoProcAmpFlags g;
            if (exposure) ((IAMCameraControl)form.m_Previewer.pfDevice).Get(CameraControlProperty.Exposure, out value, out f);
            else ((IAMVideoProcAmp)form.m_Previewer.pfDevice).Get(VideoProcAmpProperty.Gain, out value, out g);
            return value;
        }

        [Fact]
        public void HdrBlendsTheSurfaceAndEdgeExposuresIntoTheirPalettes()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = startWithSky(errors);
                FormHDRSettings settings = form.HDRSettingsForm;
                FormHDR viewport = form.HDRForm;
                try
                {
                    // Exp2 (-3) was set last in startWithSky, so it is the current exposure.
                    // Clicking Exp1 moves to -6, three stops below, which is where the 8 times
                    // factor comes from.
                    Assert.Equal(-3, camera(form, true));
                    TestProgram.Get<ToolStripButton>(viewport, "toolStripButtonExp1").PerformClick();
                    Assert.Equal(-6, camera(form, true));
                    TestProgram.Get<ToolStripButton>(settings, "toolStripButtonExp2").PerformClick();
                    Assert.Equal(-3, camera(form, true));
                    // The gain is applied as soon as the number changes; it is then set back to 50
                    // for the blended frames.
                    settings.numericUpDownGain1.Value = 60;
                    Assert.Equal(60, camera(form, false));
                    settings.numericUpDownGain1.Value = 50;

                    viewport.toolStripButtonStart.PerformClick();
                    // Start in the viewport also flips the settings window's button, so either
                    // window can stop the loop.
                    Assert.Equal("Stop", settings.toolStripButtonStart.Text);
                    Assert.True(TestProgram.WaitFor(() => viewport.pictureBox1.Image != null, 15000));
                    Bitmap frame = (Bitmap)viewport.pictureBox1.Image;
                    // Surface palette Maroon→Yellow at the Surface level, Edge palette White→Maroon at the Edge level
                    Assert.Equal(rgb(227, 200, 0), frame.GetPixel(disc.X, disc.Y).ToArgb());
                    Assert.Equal(rgb(177, 100, 0), frame.GetPixel(spot.X, spot.Y).ToArgb());
                    // The prominence is blended from the Edge palette. Its green and blue of 95
                    // are 255 less 160, eight times its level 20. The black sky stays at the White
                    // end.
                    Assert.Equal(rgb(176, 95, 95), frame.GetPixel(prominence.X, prominence.Y).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), frame.GetPixel(sky.X, sky.Y).ToArgb());
                    Assert.StartsWith("Frame rate : ", viewport.toolStripStatusLabelFPS.Text);

                    // After Stop no new image may arrive: the same Image object after a second of
                    // pumping proves the loop stopped.
                    settings.toolStripButtonStart.PerformClick();
                    Assert.Equal("Start", viewport.toolStripButtonStart.Text);
                    Image last = viewport.pictureBox1.Image;
                    TestProgram.Pump(1000);
                    Assert.Same(last, viewport.pictureBox1.Image);

                    // Surface Shadows at its Highlights level, a brightness, and a video window grown between a pair's two exposures:
                    // that pair is skipped, the next is blended with each colour brightened once, and what it replaces is disposed
                    settings.numericUpDownShadows1.Value = settings.numericUpDownHighlights1.Value = 200;
                    // With Shadows and Highlights both 200, the disc becomes full Yellow and the
                    // spot full Maroon. Brightness 30 then gives (255,255,30) after clamping, and
                    // the spot gives (158,30,30).
                    settings.numericUpDownBrightness.Value = 30;
                    Bitmap surface = settings.bmp1;
                    viewport.toolStripButtonStart.PerformClick();
                    // The private exposure field reaching 2 means the second exposure of a pair is
                    // being taken. Resizing the video window now makes this pair's two exposures
                    // differ in size.
                    Assert.True(TestProgram.WaitFor(() => TestProgram.Get<int>(settings, "exposure") == 2, 15000));
                    form.pictureBoxVideo.Height = 600;
                    Assert.True(TestProgram.WaitFor(() => viewport.pictureBox1.Image != last, 15000));
                    frame = (Bitmap)viewport.pictureBox1.Image;
                    // A disposed GDI+ Bitmap throws ArgumentException on Width, which shows the
                    // old frame and Surface bitmap were disposed.
                    Assert.Throws<ArgumentException>(() => last.Width);
                    Assert.Throws<ArgumentException>(() => surface.Width);
                    Assert.Equal(600, frame.Height);
                    // The frame follows the new 600-pixel height, so y is scaled by 600/480: the
                    // disc point moves from row 400 to 500.
                    Assert.Equal(rgb(255, 255, 30), frame.GetPixel(disc.X, disc.Y * 600 / 480).ToArgb());
                    Assert.Equal(rgb(158, 30, 30), frame.GetPixel(spot.X, spot.Y * 600 / 480).ToArgb());
                    settings.toolStripButtonStart.PerformClick();

                    // The main STOP ends the whole capture; the empty error writer then shows
                    // nothing was reported during the run.
                    TestProgram.Get<ToolStripButton>(settings, "toolStripButtonSTOP").PerformClick();
                    Assert.Equal("Finished video capture.", form.statusLabel.Text);
                    Assert.Equal("", errors.ToString());
                }
                finally
                {
                    stop(form);
                }
            });
        }

        [Fact]
        public void RecordSavesEveryNthBlendedFrameInAnHdrFolder()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = startWithSky(errors);
                FormHDRSettings settings = form.HDRSettingsForm;
                FormHDR viewport = form.HDRForm;
                try
                {
                    // Record every 2nd blended frame. Clicking Record creates a folder named "HDR
                    // " plus 14 digits under topFolderCapture.
                    settings.numericUpDownRecord.Value = 2;
                    viewport.toolStripButtonRecord.PerformClick();
                    string[] folders = Directory.GetDirectories(form.topFolderCapture, "HDR *");
                    Assert.Single(folders);
                    Assert.Matches(@"^HDR \d{14}$", Path.GetFileName(folders[0]));

                    viewport.toolStripButtonStart.PerformClick();
                    // Waits for at least three blended frames, with a 20 second limit.
                    Assert.True(TestProgram.WaitFor(() => settings.HDRframe >= 3, 20000));
                    viewport.toolStripButtonStart.PerformClick();
                    // Stopping the loop also turns Record off, so the next Record click starts a
                    // new folder.
                    Assert.False(viewport.toolStripButtonRecord.Checked);

                    // Frames 1, 3, 5 … are kept. For example, HDRframe 3 gives (3+1)/2 = 2 saved
                    // and 4 gives 2, so the count is HDRframe rounded up over two.
                    Assert.Equal((settings.HDRframe + 1) / 2, settings.savedFrame);
                    Assert.Equal("Saved frames: " + settings.savedFrame, viewport.toolStripStatusLabelSaved.Text);
                    string[] files = Directory.GetFiles(folders[0]);
                    Assert.Equal(settings.savedFrame, files.Length);
                    foreach (string file in files)
                    {
                        Assert.Matches(@"^\d{14}  HDR  \d{9}\.png$", Path.GetFileName(file));
                        using (Bitmap saved = new Bitmap(file))
                        {
                            // Each saved file holds the blended frame, so the disc has the same
                            // Surface colour as on screen.
                            Assert.Equal(rgb(227, 200, 0), saved.GetPixel(disc.X, disc.Y).ToArgb());
                        }
                    }

                    // every frame, as fast as the camera goes: frames of one second keep a file each
                    settings.numericUpDownRecord.Value = 1;
                    settings.numericUpDownDelay.Value = 100;
                    viewport.toolStripButtonRecord.PerformClick();
                    viewport.toolStripButtonStart.PerformClick();
                    Assert.True(TestProgram.WaitFor(() => settings.HDRframe >= 8, 20000));
                    viewport.toolStripButtonStart.PerformClick();
                    // The second recording's folder is whichever HDR folder differs from the
                    // first.
                    string second = Array.Find(Directory.GetDirectories(form.topFolderCapture, "HDR *"), f => f != folders[0]);
                    Assert.Equal(settings.savedFrame, Directory.GetFiles(second).Length);
                    Assert.Equal("", errors.ToString());
                }
                finally
                {
                    stop(form);
                }
            });
        }

        [Fact]
        public void PostProcessingOptionsChangeTheFrameAsNamed()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                FormHDRSettings settings = form.HDRSettingsForm;
                FormHDR viewport = form.HDRForm;
                try
                {
                    // a made blended frame: grey 100 left, grey 180 right, a reddish band at the bottom
                    Bitmap made = new Bitmap(100, 80, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(made))
                    {
                        g.Clear(Color.FromArgb(100, 100, 100));
                        g.FillRectangle(new SolidBrush(Color.FromArgb(180, 180, 180)), 50, 0, 50, 60);
                        g.FillRectangle(new SolidBrush(Color.FromArgb(200, 50, 50)), 0, 60, 100, 20);
                    }
                    // bmp1 and bmpProcessed are set by hand, so Test works on this bitmap without
                    // a camera.
                    settings.bmp1 = made;
                    settings.bmpProcessed = made;
                    form.toolStripButtonHDR.PerformClick();
                    // Applies one option, runs Test and keeps the shown image. It then resets
                    // brightness, contrast, invert, monochrome and sharpen, so each check sees
                    // only its own option.
                    Func<Action, Bitmap> test = (option) =>
                    {
                        option();
                        viewport.toolStripButtonTest.PerformClick();
                        Bitmap result = (Bitmap)viewport.pictureBox1.Image;
                        settings.numericUpDownBrightness.Value = 0;
                        settings.numericUpDownContrast.Value = 0;
                        settings.checkBoxInvert.Checked = settings.checkBoxMonochrome.Checked = settings.checkBoxSharpen.Checked = false;
                        return result;
                    };
                    Func<Bitmap, int, int, int> red = (b, x, y) => b.GetPixel(x, y).R;

                    Bitmap brighter = test(() => settings.numericUpDownBrightness.Value = 30);
                    // Brightness adds 30 to every channel: 100 becomes 130, and (200,50,50)
                    // becomes (230,80,80).
                    Assert.Equal(rgb(130, 130, 130), brighter.GetPixel(10, 30).ToArgb());
                    Assert.Equal(rgb(230, 80, 80), brighter.GetPixel(10, 70).ToArgb());
                    Bitmap contrast = test(() => settings.numericUpDownContrast.Value = 50);
                    // Contrast spreads values away from the middle, so the 100 side darkens and
                    // the 180 side brightens.
                    Assert.True(red(contrast, 10, 30) < 100 && red(contrast, 90, 30) > 180);
                    Bitmap inverted = test(() => settings.checkBoxInvert.Checked = true);
                    // Inversion gives 255 − 100 = 155 and 255 − 180 = 75.
                    Assert.Equal(rgb(155, 155, 155), inverted.GetPixel(10, 30).ToArgb());
                    Assert.Equal(rgb(75, 75, 75), inverted.GetPixel(90, 30).ToArgb());
                    Bitmap mono = test(() => settings.checkBoxMonochrome.Checked = true);
                    // 82 matches the Rec. 709 luma weights: 0.2126·200 + 0.7152·50 + 0.0722·50 ≈
                    // 81.9.
                    Assert.Equal(rgb(82, 82, 82), mono.GetPixel(10, 70).ToArgb());
                    Bitmap sharp = test(() => settings.checkBoxSharpen.Checked = true);
                    // Sharpening widens the step at x = 50 on both sides but leaves the flat
                    // interior at x = 10 at exactly 100.
                    Assert.True(red(sharp, 48, 30) < 100 && red(sharp, 51, 30) > 180);
                    Assert.Equal(100, red(sharp, 10, 30));
                    // The source bitmap is unchanged after every option, so processing writes to
                    // another bitmap.
                    Assert.Equal(100, red(made, 10, 30));

                    TestProgram.Get<ToolStripButton>(viewport, "toolStripButtonZoomIn").PerformClick();
                    // The float 1.02f widened to double is just under 1.02, so 100 × it truncates
                    // to 101 and 80 × it to 81.
                    Assert.Equal(new Size((int)(100 * (double)1.02f), (int)(80 * (double)1.02f)), viewport.pictureBox1.Size);   // ×1.02
                    TestProgram.Get<ToolStripButton>(viewport, "toolStripButtonZoom121").PerformClick();
                    Assert.Equal(new Size(100, 80), viewport.pictureBox1.Size);
                    TestProgram.Get<ToolStripButton>(viewport, "toolStripButtonFit").PerformClick();
                    Panel panel = TestProgram.Get<Panel>(viewport, "panel1");
                    // Fit keeps the picture inside the panel and fills it, within a pixel, in at
                    // least one direction.
                    Assert.True(viewport.pictureBox1.Width <= panel.Width && viewport.pictureBox1.Height <= panel.Height);
                    Assert.True(viewport.pictureBox1.Width >= panel.Width - 1 || viewport.pictureBox1.Height >= panel.Height - 1);
                    TestProgram.Get<ToolStripButton>(viewport, "toolStripButton1Hide").PerformClick();
                    Assert.False(viewport.Visible);
                    Assert.Equal("", errors.ToString());
                }
                finally
                {
                    TestProgram.Stop(form);
                }
            });
        }
    }
}
