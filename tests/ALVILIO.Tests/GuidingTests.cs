/*
 * Tests the GuideForm2 autoguider: pulse and motor guiding of a sunspot on the simulated Sun,
 * SmartTrak when the target is lost, monitoring without a mount, the EzyTrak display, the reticle
 * toggle and the multi-core template matcher. startGuider opens the guider with a 0.2 s pause
 * between samples, chooseMount picks the mount, and chooseTarget clicks a spot through the loupe.
 * Offsets are read from the camera's GetShift, which follows the mount's moves. Handlers are
 * called by name through TestProgram.Call in a user's order: camera, target, mount, then Guide or
 * Monitor.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AForge.Imaging;
using ASCOM.DeviceInterface;
using DirectShowLib;
using Xunit;

namespace ALVILIO.Tests
{
    public class GuidingTests
    {
        /// <summary>The program with the stand-in camera running and GuideForm2 shown by the main window's Guide button.</summary>
        private static Form1 startGuider(StringWriter errors)
        {
            Form1 form = TestProgram.Start(errors);
            form.toolStripComboBoxCamera.SelectedIndex = 0;
            TestProgram.Call(form, "toolStripButtonGuide_Click", form, EventArgs.Empty);
            GuideForm2 guider = form.guideForm2;
            // The 0.2 s pause keeps sampling fast. The monitoring test expects this figure in the
            // guider's title.
            guider.numericUpDownTimer.Value = 0.2m;
            guider.numericUpDownDrift.Value = 30;
            TestProgram.Pump(500);
            return form;
        }

        private static void chooseMount(Form1 form)
        {
            // This only chooses the mount; tracking stays off until a test turns it on.
            TestProgram.Call(form.scopeForm, "toolStripButtonChoose_Click", form.scopeForm, EventArgs.Empty);
        }

        /// <summary>"Target", then a click in the loupe on the big sunspot of the live video.</summary>
        private static void chooseTarget(Form1 form)
        {
            GuideForm2 guider = form.guideForm2;
            TestProgram.Call(guider, "toolStripButtonChooser_Click", guider, EventArgs.Empty);
            TestProgram.Pump(200);
            // Frame point (200, 170) is taken as the big sunspot. Its screen point must become the
            // template origin.
            Point spot = form.pictureBoxVideo.PointToScreen(new Point(200, 170));
            TestProgram.Call(guider.loupe2, "pictureBoxScreen_MouseDown", guider.loupe2, new MouseEventArgs(MouseButtons.Left, 1, spot.X, spot.Y, 0));
            Assert.Equal(spot, new Point(guider.xOriginal, guider.yOriginal));
        }

        private static string statusText(Form1 form)
        {
            return form.statusLabel.Text;
        }

        [Fact]
        public void PulseGuidingBringsAPushedTargetBackAndSmartTrakKeepsPulsingWhenItIsLost()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = startGuider(errors);
                GuideForm2 guider = form.guideForm2;
                chooseMount(form);
                // Guiding is refused with tracking off, as the second test checks.
                form.scopeForm.scope.Tracking = true;
                SimulatedCamera camera = (SimulatedCamera)form.m_Previewer.pfDevice;
                chooseTarget(form);
                // Reference shift at the moment the target was chosen; offset() measures from
                // here.
                PointF start = camera.GetShift();
                TestProgram.Call(guider.loupe2, "toolStripButtonGuide_Click", guider.loupe2, EventArgs.Empty);
                Assert.False(guider.loupe2.Visible);
                Assert.StartsWith("Guiding started on target centre", statusText(form));
                // Waiting for the first sample makes sure guiding is running before the target is
                // lost.
                Assert.True(TestProgram.WaitFor(() => guider.sampleTime.Count > 0, 10000));

                // lose the target before any time between two corrections is known: SmartTrak has no rate yet and waits quietly
                guider.checkBoxSmartTrak.Checked = true;
                // A slew of 0.01 h is 0.15 degree of RA, which carries the target out of the
                // search area so the guider loses it.
                double ra = form.scopeForm.scope.RightAscension, dec = form.scopeForm.scope.Declination;
                form.scopeForm.scope.SlewToCoordinates(ra + 0.01, dec);
                Assert.True(TestProgram.WaitFor(() => guider.Text == "Target lost - SmartTracking", 10000));
                // With no time yet known between two corrections, SmartTrak records nothing and
                // writes no error.
                Assert.Empty(guider.smartrakTime);
                Assert.Equal("", errors.ToString());
                // Slewing back to the same coordinates and turning SmartTrak off lets the guider
                // find the target again, and the title returns to pulse guiding.
                form.scopeForm.scope.SlewToCoordinates(ra, dec);
                guider.checkBoxSmartTrak.Checked = false;
                Assert.True(TestProgram.WaitFor(() => guider.Text.EndsWith("pulse guiding"), 10000));
                Func<PointF> offset = () => { PointF s = camera.GetShift(); return new PointF(s.X - start.X, s.Y - start.Y); };

                // pushed west only, then lost: SmartTrak follows the learned H rate and leaves V alone
                form.scopeForm.scope.PulseGuide(GuideDirections.guideWest, 2000);
                // After a 2 s westward pulse, the guider must correct H back within 2 px and
                // SmartTrak must have learned at least one time. Losing the target then enables
                // the horizontal timer only, since V never moved.
                Assert.True(TestProgram.WaitFor(() => guider.smartrakTime.Count > 0 && !form.scopeForm.scope.IsPulseGuiding && Math.Abs(offset().X) <= 2, 20000));
                guider.checkBoxSmartTrak.Checked = true;
                form.scopeForm.scope.SlewToCoordinates(ra + 0.01, dec);
                Assert.True(TestProgram.WaitFor(() => guider.Text == "Target lost - SmartTracking", 10000));
                Assert.True(guider.timerH.Enabled && !guider.timerV.Enabled, errors.ToString());
                Assert.Equal("", errors.ToString());
                form.scopeForm.scope.SlewToCoordinates(ra, dec);
                guider.checkBoxSmartTrak.Checked = false;
                Assert.True(TestProgram.WaitFor(() => guider.Text.EndsWith("pulse guiding"), 10000));

                // push the mount off: the target moves left and up on the screen
                form.scopeForm.scope.PulseGuide(GuideDirections.guideWest, 2000);
                // Both pulses run together. The first wait sees the target pushed more than 5 px.
                // The second sees the mount idle and the target within 2 px of the start, and
                // collects the pulse labels shown on the way.
                form.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, 2000);
                string pulsesH = "", pulsesV = "";
                Assert.True(TestProgram.WaitFor(() =>
                {
                    pulsesH += guider.StatusLabelPX.Text + " ";
                    pulsesV += guider.StatusLabelPY.Text + " ";
                    PointF d = offset();
                    return Math.Abs(d.X) > 5 || Math.Abs(d.Y) > 5;
                }, 5000));
                Assert.True(TestProgram.WaitFor(() =>
                {
                    pulsesH += guider.StatusLabelPX.Text + " ";
                    pulsesV += guider.StatusLabelPY.Text + " ";
                    PointF d = offset();
                    return !form.scopeForm.scope.IsPulseGuiding && Math.Abs(d.X) <= 2 && Math.Abs(d.Y) <= 2;
                }, 20000), "offset " + offset() + " " + errors);
                // Corrections run against the push: west and north pushes must have drawn E: and
                // S: pulses.
                Assert.Contains("E:", pulsesH);
                Assert.Contains("S:", pulsesV);
                Assert.StartsWith("Sim: ", guider.toolStripStatusLabelSimilarity.Text);
                Assert.StartsWith("Levels: ", guider.StatusLabelLevels.Text);
                Assert.StartsWith("mDH = ", guider.StatusLabelMDX.Text);
                // meanDH and meanDV hold the measured drifts. With a push of more than 5 px, some
                // entries of each must exceed 3.
                Assert.True(guider.meanDH.Count > 2 && guider.meanDH.Max() > 3 && guider.meanDV.Max() > 3);

                // lose the target: SmartTrak keeps pulsing at the learned rate
                guider.checkBoxSmartTrak.Checked = true;
                guider.numericUpDownSmartTrakH.Value = 200;
                guider.numericUpDownSmartTrakV.Value = 200;
                // The target is lost again once the rates are known. The similarity label must
                // read no match, and SmartTrak's own pulses must move the picture by more than 1
                // px within 30 s of the lost title.
                form.scopeForm.scope.SlewToCoordinates(form.scopeForm.scope.RightAscension + 0.01, form.scopeForm.scope.Declination);
                Assert.True(TestProgram.WaitFor(() => guider.Text == "Target lost - SmartTracking", 10000));
                Assert.Equal("No match (M)", guider.toolStripStatusLabelSimilarity.Text);
                PointF lost = camera.GetShift();
                Assert.True(TestProgram.WaitFor(() => { PointF s = camera.GetShift(); return Math.Abs(s.X - lost.X) + Math.Abs(s.Y - lost.Y) > 1; }, 30000),
                    "SmartTrak did not pulse: " + errors + " H " + string.Join(",", guider.smartrakPulseH) + " V " + string.Join(",", guider.smartrakPulseV) + " T " + string.Join(",", guider.smartrakTime));

                // Stop Guiding sets the title, clears form.guiding and marks the EzyTrak window
                // Stopped.
                guider.toolStripButtonStopGuiding_Click(guider, EventArgs.Empty);
                Assert.Equal("Guiding stopped by user.", guider.Text);
                Assert.False(form.guiding);
                Assert.Equal("Stopped", form.ezyTrakForm.Text);
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void GuidingIsRefusedWithoutAMountOrWithTrackingOffAndMotorGuidingPutsTheDecRateBack()
        {
            TestProgram.Run(() =>
            {
                // null is passed as the error writer, so no error output is checked in this test.
                Form1 form = startGuider(null);
                GuideForm2 guider = form.guideForm2;
                chooseTarget(form);
                // Guide with no mount is refused. With a mount but tracking off it is refused too,
                // and no sample is taken in the next half second.
                TestProgram.Call(guider.loupe2, "toolStripButtonGuide_Click", guider.loupe2, EventArgs.Empty);
                Assert.Equal("No telescope has been selected.", statusText(form));
                chooseMount(form);
                TestProgram.Call(guider.loupe2, "toolStripButtonGuide_Click", guider.loupe2, EventArgs.Empty);
                Assert.Equal("Please turn on scope tracking first.", statusText(form));
                TestProgram.Pump(500);
                Assert.Empty(guider.sampleTime);

                // Motor guiding: a vertical correction ends with the mount's Dec rate back at the base rate
                form.scopeForm.scope.Tracking = true;
                // The second entry of the method list is used, and the target is chosen again
                // before Guide.
                guider.toolStripComboBoxMethod.SelectedIndex = 1;
                chooseTarget(form);
                TestProgram.Call(guider.loupe2, "toolStripButtonGuide_Click", guider.loupe2, EventArgs.Empty);
                Assert.True(TestProgram.WaitFor(() => guider.sampleTime.Count > 0, 10000));
                form.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, 2000);   // the target moves up
                // The wait is for a positive vertical drift to be measured. After that correction,
                // the mount's Dec rate must be 0 and tracking still on.
                Assert.True(TestProgram.WaitFor(() => guider.meanDV.Any(d => d > 0), 10000));
                Assert.Equal(0, form.scopeForm.scope.DeclinationRate);
                Assert.True(form.scopeForm.scope.Tracking);
                guider.toolStripButtonStopGuiding_Click(guider, EventArgs.Empty);
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void MonitoringSamplesTheTargetWithoutAMountAndEzyTrakShowsIt()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = startGuider(errors);
                GuideForm2 guider = form.guideForm2;
                // Monitoring runs with the settings' core count at 2.
                form.settingsForm.numericUpDownCores.Value = 2;
                TestProgram.Call(guider, "buttonTest_MouseDown", guider, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                form.ezyTrakForm.Location = new Point(700, 600);   // off the video
                chooseTarget(form);
                // Monitor samples the target with no mount chosen and titles the EzyTrak window
                // Monitoring.
                TestProgram.Call(guider.loupe2, "toolStripButtonMonitor_Click", guider.loupe2, EventArgs.Empty);
                Assert.Equal("Monitoring", form.ezyTrakForm.Text);
                Assert.True(TestProgram.WaitFor(() => guider.sampleTime.Count >= 1, 10000));
                // The snapshot after the first sample is kept; by the second sample it must be
                // disposed.
                Bitmap firstSample = TestProgram.Get<Bitmap>(guider, "snapshot");
                Assert.True(TestProgram.WaitFor(() => guider.sampleTime.Count >= 2, 10000));
                Assert.Throws<ArgumentException>(() => firstSample.Width);   // the screen copy of the first sample is disposed
                // Nothing moves the mount, so the last horizontal drift is 0 and similarity to the
                // template stays above 0.99.
                Assert.Equal(0, guider.meanDH.Last());
                Assert.True(guider.meanSimilarity0Q.Last() > 0.99);
                Assert.StartsWith("Paused for 0.2 seconds between samples - monitoring", guider.Text);
                // EzyTrak shows the similarity scaled to 1000 against similarity2 × 1000 rounded,
                // and zero drift as "Drift H 0.0  V 0.0".
                Control[] big = form.ezyTrakForm.Controls.Cast<Control>().ToArray();
                Assert.Contains(big, c => c.Text == "Similarity 1000 / " + (1000 * form.ezyTrakForm.similarity2).ToString("0"));
                Assert.Contains(big, c => c.Text == "Drift H 0.0  V 0.0");
                Assert.StartsWith("Sample ", form.ezyTrakForm.label2.Text);
                guider.toolStripButtonStopGuiding_Click(guider, EventArgs.Empty);
                Assert.Equal("Monitoring stopped.", statusText(form));

                // With full screen on, the EzyTrak window covers the primary screen after the
                // drift box changes. With it off again, the window returns to its earlier location
                // (700, 600).
                guider.checkBoxFullScreen.Checked = true;
                guider.numericUpDownDrift.Value = 40;
                Assert.Equal(Screen.PrimaryScreen.Bounds, form.ezyTrakForm.Bounds);
                guider.checkBoxFullScreen.Checked = false;
                guider.numericUpDownDrift.Value = 30;
                Assert.Equal(new Point(700, 600), form.ezyTrakForm.Location);
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void AClickOnTheTemplatePictureTogglesTheReticleOnTheVideo()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                GuideForm2 guider = form.guideForm2;
                Func<Bitmap> video = () => (Bitmap)form.sc.CaptureWindow(form.pictureBoxVideo.Handle);
                // The reticle's line colour; pixels of the captured video are compared with it.
                int red = form.recticle.colorLine.ToArgb();
                // A left click on the template picture turns on the frame, whose left edge passes
                // (50, 240), while (320, 100) stays clear. A second left click removes the frame.
                // A right click turns on the cross-hair, whose vertical line passes (320, 100).
                TestProgram.Call(guider, "pictureBox1_MouseDown", guider, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(red, video().GetPixel(50, 240).ToArgb());      // frame inset by the guide edge (50)
                Assert.NotEqual(red, video().GetPixel(320, 100).ToArgb());
                TestProgram.Call(guider, "pictureBox1_MouseDown", guider, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.NotEqual(red, video().GetPixel(50, 240).ToArgb());
                TestProgram.Call(guider, "pictureBox1_MouseDown", guider, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal(red, video().GetPixel(320, 100).ToArgb());     // cross-hair
                TestProgram.Stop(form);
            });
        }

        /// <summary>A noise image with the template cut out at a known place.</summary>
        [Fact]
        public void TemplateMatchingFindsAKnownOffsetWithOneAndSeveralCores()
        {
            // Seed 7 gives the same noise image on each run.
            Random random = new Random(7);
            Bitmap image = new Bitmap(160, 120, PixelFormat.Format24bppRgb);
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                    image.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
            // The template is the 20×16 block at (70, 45), inside the search zone from (50, 30) to
            // (110, 80).
            Bitmap template = image.Clone(new Rectangle(70, 45, 20, 16), image.PixelFormat);
            Rectangle zone = new Rectangle(50, 30, 60, 50);
            // AForge's single-threaded ExhaustiveTemplateMatching with threshold 0.5 is the
            // reference result.
            TemplateMatch[] single = new ExhaustiveTemplateMatching(0.5f).ProcessImage(image, template, zone);
            // Core counts 1, 2, 3 and 7 split the work differently. Each result must put the
            // template's own place first with similarity 1, and must equal the reference entry by
            // entry, order included.
            foreach (int cores in new[] { 1, 2, 3, 7 })
            {
                TemplateMatch[] multi = new myTemplateMatch(0.5f).ProcessImage(image, template, zone, cores);
                Assert.Equal(new Rectangle(70, 45, 20, 16), multi[0].Rectangle);
                Assert.Equal(1f, multi[0].Similarity);
                Assert.Equal(single.Select(m => m.Rectangle + " " + m.Similarity), multi.Select(m => m.Rectangle + " " + m.Similarity));
            }
            // More than 100 matches above 0.5 make the entry-by-entry comparison cover many
            // results, not only the best one.
            Assert.True(single.Length > 100);
        }
    }
}
