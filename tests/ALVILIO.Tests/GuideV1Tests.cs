/*
 * Runs the version-1 autoguider window (GuideForm) on the simulated camera and mount: a spot is
 * picked in the loupe, guiding starts, and the mount is moved to check corrections, stops and the
 * lost-target case. guide() blocks inside the guide handler, so checks during guiding run from a
 * 100 ms WinForms timer that calls a per-test step callback. displace() converts a picture shift
 * in pixels into a slew in RA and Dec. start() sets the guider version to 1 before pressing Guide,
 * so that GuideForm opens and GuideForm2 does not.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ASCOM.DriverAccess;
using DirectShowLib;
using Xunit;

namespace ALVILIO.Tests
{
    public class GuideV1Tests
    {
        // The sunspot pair of the stand-in's generated Sun, in frame pixels.
        const int spotX = 248, spotY = 188;

        /// <summary>The program with the stand-in camera (and mount, tracking), "Autoguider version" 1 and its Guide window shown.</summary>
        static Form1 start(StringWriter errors, bool mount)
        {
            // The order is camera, then optionally the mount with tracking, then version 1 in the
            // settings, and only then the Guide button. The check below accepts only GuideForm
            // shown with GuideForm2 hidden.
            Form1 form = TestProgram.Start(errors);
            form.toolStripComboBoxCamera.SelectedIndex = 0;
            if (mount) chooseMount(form);
            form.settingsForm.numericUpDownGuider.Value = 1;
            form.toolStripButtonGuide.PerformClick();
            TestProgram.Pump(300);
            Assert.True(form.guideForm.Visible && !form.guideForm2.Visible);
            return form;
        }

        static void chooseMount(Form1 form)
        {
            // Chooses the mount in the scope window, then turns tracking on, in that order.
            TestProgram.Call(form.scopeForm, "toolStripButtonChoose_Click", form, EventArgs.Empty);
            TestProgram.Call(form.scopeForm, "toolStripButtonTrack_Click", form, EventArgs.Empty);
        }

        /// <summary>WinTrak, click the spot in the loupe's snapshot (it draws the target box and the search margin there),
        /// then Guide. Once guiding runs on a new template, step(tick) is called every 100 ms while the loop blocks.
        /// Returns whether the loop ended by itself or through step (false: stopped after 120 s).</summary>
        static bool guide(Form1 form, Action<int> step)
        {
            GuideForm g = form.guideForm;
            // The chooser button opens the loupe. A left click at the spot's screen point must
            // become the template origin xOriginal, yOriginal.
            TestProgram.Call(g, "toolStripButtonChooser_Click", g, EventArgs.Empty);
            Assert.True(g.loupe.Visible);
            Point p = form.pictureBoxVideo.PointToScreen(new Point(spotX, spotY));
            TestProgram.Call(g.loupe, "pictureBoxSnapshot_MouseClick", g.loupe, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Assert.Equal(p, new Point(g.xOriginal, g.yOriginal));
            PictureBox snapshot = TestProgram.Get<PictureBox>(g.loupe, "pictureBoxSnapshot");
            using (Bitmap shown = new Bitmap(snapshot.Width, snapshot.Height))
            {
                snapshot.DrawToBitmap(shown, new Rectangle(0, 0, shown.Width, shown.Height));
                // The snapshot is drawn to a bitmap to test the overlays. The 50 px box is centred
                // on the click, so its left edge is 25 px away; the 25 px margin puts the red
                // search edge at 50 px.
                Assert.Equal(Color.Lime.ToArgb(), shown.GetPixel(p.X - 25, p.Y).ToArgb());   // 50 px target box
                Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(p.X - 50, p.Y).ToArgb());    // 25 px search margin
            }
            // Guiding replaces g.original with a new template. Step is therefore only called while
            // guiding is on and original is no longer the bitmap kept here.
            Bitmap before = g.original;
            bool timedOut = false;
            int tick = 0;
            // After 120 s the timer stops guiding itself and marks the run as timed out, so a
            // failing test cannot hang.
            DateTime end = DateTime.Now.AddSeconds(120);
            // Ticks arrive through the UI thread's message queue.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (form.guiding && g.original != before) step(tick++);
                if (DateTime.Now > end && form.guiding) { timedOut = true; g.toolStripButtonStopGuiding_Click(timer, EventArgs.Empty); }
            };
            timer.Start();
            // This call returns only when guiding has ended, by step, by the timeout or by the
            // guider itself.
            TestProgram.Call(g.loupe, "toolStripButtonGuide_Click", g.loupe, EventArgs.Empty);
            timer.Dispose();
            Assert.False(g.loupe.Visible);
            return !timedOut;
        }

        /// <summary>Move the mount so that the picture moves by (dx, dy) pixels (3200 px a degree).</summary>
        static void displace(Telescope scope, double dx, double dy)
        {
            // At 3200 px a degree, dy pixels are dy/3200 degrees of Dec. dx pixels are dx/3200
            // degrees of RA, divided by 15 to give hours and by cos(dec) because an hour of RA
            // spans less sky away from the equator. For example, at dec 0 a dx of 10 gives
            // 10/48000 h, about 0.000208 h.
            double dec = scope.Declination;
            scope.SlewToCoordinates(scope.RightAscension + dx / (3200.0 * 15 * Math.Cos(dec * Math.PI / 180)), dec - dy / 3200.0);
        }

        static double distance(PointF a, PointF b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        [Fact]
        public void GuidingPulsesADisplacedTargetBackUntilStopGuiding()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = start(errors, true);
                GuideForm g = form.guideForm;
                Telescope scope = form.scopeForm.scope;
                SimulatedCamera camera = (SimulatedCamera)form.m_Previewer.pfDevice;
                PointF before = PointF.Empty;
                string pulses = "";
                Bitmap firstSample = null;
                bool stopped = guide(form, tick =>
                {
                    // The first sample's screen copy is kept so that a later check can find it
                    // disposed.
                    if (firstSample == null) firstSample = TestProgram.Get<Bitmap>(g, "snapshot");
                    // On the first step the current shift becomes the reference, and the mount is
                    // moved 10 px right and 6 px down.
                    if (tick == 0)
                    {
                        before = camera.GetShift();
                        displace(scope, 10, 6);   // the spot moves right and down
                        return;
                    }
                    // Each new pair of pulse labels is appended once. This gives the record of
                    // corrections used in the failure message and in the W: and N: checks.
                    if (!pulses.EndsWith(g.StatusLabelPX.Text + g.StatusLabelPY.Text)) pulses += " " + g.StatusLabelPX.Text + g.StatusLabelPY.Text;
                    // Guiding is stopped only after ten steps, with no pulse running and the
                    // picture back within 1.5 px of the reference.
                    if (tick > 10 && !scope.IsPulseGuiding && distance(camera.GetShift(), before) < 1.5)
                        g.toolStripButtonStopGuiding_Click(g, EventArgs.Empty);
                });
                Assert.True(stopped, "not back after 120 s:" + pulses + " shift " + camera.GetShift() + " from " + before + " " + errors);
                Assert.Contains("W:", pulses);
                Assert.Contains("N:", pulses);
                Assert.False(form.guiding);
                Assert.Equal("Guiding stopped.", g.statusLabel.Text);
                // The template is the 50 px box. The search region adds the 25 px margin on each
                // side: 50 + 2 × 25 = 100.
                Assert.Equal(new Size(50, 50), g.pictureBoxOriginal.Image.Size);   // template
                Assert.Equal(new Size(100, 100), g.pictureBoxNew.Image.Size);     // search region
                Assert.StartsWith("Best match = ", g.labelMatch.Text);
                // Reading Width of a disposed GDI+ Bitmap throws ArgumentException.
                Assert.Throws<ArgumentException>(() => firstSample.Width);   // the screen copy of the first sample is disposed
                Assert.StartsWith("dH = ", g.statusLabelDX.Text);
                Assert.StartsWith("dV = ", g.StatusLabelDY.Text);
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void GuideRefusesWithoutMountAndEndsOnAllStopOrALostTarget()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = start(errors, false);
                GuideForm g = form.guideForm;
                // Without a mount the Guide handler returns at once with a status message. guide()
                // therefore returns true, and guiding never started.
                Assert.True(guide(form, tick => { }));
                Assert.Equal("No telescope has been selected.", form.statusLabel.Text);
                Assert.False(form.guiding);

                chooseMount(form);
                // With the mount chosen, the step presses STOP on its first call, and guiding ends
                // with the same status as Stop Guiding.
                Assert.True(guide(form, tick => TestProgram.Call(g, "toolStripButtonSTOP_Click", g, EventArgs.Empty)));
                Assert.False(form.guiding);
                Assert.Equal("Guiding stopped.", g.statusLabel.Text);
                Assert.Equal("", errors.ToString());

                // In the third run a 60 px shift takes the spot past the 25 px margin. The match
                // fails, guiding ends by itself and writes the one error.
                Assert.True(guide(form, tick =>
                {
                    if (tick == 0) displace(form.scopeForm.scope, 60, 0);   // beyond the 25 px search margin
                }));
                Assert.False(form.guiding);
                Assert.Equal("Error: Lost guide target - autoguiding stopped.", errors.ToString().Trim());
                Assert.Equal("No match found", g.labelMatch.Text);
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void GuideRateSlidersResetHistoryTargetAndHide()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = start(errors, true);
                GuideForm g = form.guideForm;
                Telescope scope = form.scopeForm.scope;
                // The sliders set percentages of 0.004167: 80 gives 0.0033336 and 30 gives
                // 0.0012501. These go to the mount and into pulseRateRA and pulseRateDECL, and the
                // labels show them to eight decimals. The Scroll handlers are called by hand
                // because setting Value does not raise Scroll.
                g.trackBarRA.Value = 80;
                g.trackBarRA_Scroll(g.trackBarRA, EventArgs.Empty);
                g.trackBarDecl.Value = 30;
                g.trackBarDecl_Scroll(g.trackBarDecl, EventArgs.Empty);
                Assert.Equal(0.004167 * 0.8, scope.GuideRateRightAscension, 9);
                Assert.Equal(0.004167 * 0.3, scope.GuideRateDeclination, 9);
                Assert.Equal(scope.GuideRateRightAscension, g.pulseRateRA);
                Assert.Equal(scope.GuideRateDeclination, g.pulseRateDECL);
                Assert.Equal("Horiz rate = 0.00333360", g.StatusLabelRA.Text);
                Assert.Equal("Vert rate = 0.00125010", g.StatusLabelDecl.Text);

                // Reset reports the history reset on the status line. Target writes an error
                // saying the function is not yet available.
                TestProgram.Call(g, "toolStripButtonReset_Click", g, EventArgs.Empty);
                Assert.Equal("Guiding history reset.", g.statusLabel.Text);
                TestProgram.Call(g, "toolStripButtonTarget_Click", g, EventArgs.Empty);
                Assert.Equal("Error: This function is not yet available.", errors.ToString().Trim());
                // Hide leaves the Guide window not visible.
                TestProgram.Call(g, "toolStripButtonHide_Click", g, EventArgs.Empty);
                Assert.False(g.Visible);
                TestProgram.Stop(form);
            });
        }
    }
}
