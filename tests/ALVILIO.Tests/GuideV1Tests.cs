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
            Form1 form = TestProgram.Start(errors);
            form.toolStripComboBoxCamera.SelectedIndex = 0;
            if (mount) chooseMount(form);
            form.settingsForm.numericUpDownGuider.Value = 1;
            form.toolStripButtonGuide.PerformClick();
            TestProgram.Pump(300);
            return form;
        }

        static void chooseMount(Form1 form)
        {
            TestProgram.Call(form.scopeForm, "toolStripButtonChoose_Click", form, EventArgs.Empty);
            TestProgram.Call(form.scopeForm, "toolStripButtonTrack_Click", form, EventArgs.Empty);
        }

        /// <summary>WinTrak, click the spot in the loupe's snapshot, then Guide; step(tick) runs every 100 ms while guiding
        /// blocks. Returns whether the loop ended by itself or through step (false: stopped after the time limit).</summary>
        static bool guide(Form1 form, Action<int> step, int seconds = 40)
        {
            GuideForm g = form.guideForm;
            TestProgram.Call(g, "toolStripButtonChooser_Click", g, EventArgs.Empty);
            Assert.True(g.loupe.Visible);
            Point p = form.pictureBoxVideo.PointToScreen(new Point(spotX, spotY));
            TestProgram.Call(g.loupe, "pictureBoxSnapshot_MouseClick", g.loupe, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Assert.Equal(p, new Point(g.xOriginal, g.yOriginal));
            bool timedOut = false;
            int tick = 0;
            DateTime end = DateTime.Now.AddSeconds(seconds);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                step(tick++);
                if (DateTime.Now > end && form.guiding) { timedOut = true; g.toolStripButtonStopGuiding_Click(timer, EventArgs.Empty); }
            };
            timer.Start();
            TestProgram.Call(g.loupe, "toolStripButtonGuide_Click", g.loupe, EventArgs.Empty);
            timer.Dispose();
            Assert.False(g.loupe.Visible);
            return !timedOut;
        }

        /// <summary>Move the mount so that the picture moves by (dx, dy) pixels (3200 px a degree).</summary>
        static void displace(Telescope scope, double dx, double dy)
        {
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
                int displacedAt = -1;
                string pulses = "";
                bool stopped = guide(form, tick =>
                {
                    if (displacedAt < 0)
                    {
                        if (!g.labelMatch.Text.StartsWith("Best match = ")) return;
                        before = camera.GetShift();
                        displace(scope, 10, 6);   // the spot moves right and down
                        displacedAt = tick;
                        return;
                    }
                    if (!pulses.EndsWith(g.StatusLabelPX.Text + g.StatusLabelPY.Text)) pulses += " " + g.StatusLabelPX.Text + g.StatusLabelPY.Text;
                    if (tick > displacedAt + 10 && !scope.IsPulseGuiding && distance(camera.GetShift(), before) < 1.5)
                        g.toolStripButtonStopGuiding_Click(g, EventArgs.Empty);
                });
                Assert.True(stopped, "not back after 40 s:" + pulses + " shift " + camera.GetShift() + " from " + before);
                Assert.Contains("W:", pulses);
                Assert.Contains("N:", pulses);
                Assert.False(form.guiding);
                Assert.Equal("Guiding stopped.", g.statusLabel.Text);
                Assert.Equal(new Size(50, 50), g.pictureBoxOriginal.Image.Size);   // template
                Assert.Equal(new Size(100, 100), g.pictureBoxNew.Image.Size);     // search region
                Assert.StartsWith("Best match = ", g.labelMatch.Text);
                Assert.StartsWith("dH = ", g.statusLabelDX.Text);
                Assert.StartsWith("dV = ", g.StatusLabelDY.Text);
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void GuideRefusesWithoutMountAndStopsOnALostTarget()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = start(errors, false);
                Assert.True(guide(form, tick => { }));
                Assert.Equal("No telescope has been selected.", form.statusLabel.Text);
                Assert.False(form.guiding);

                chooseMount(form);
                bool displaced = false;
                Assert.True(guide(form, tick =>
                {
                    if (displaced || !form.guideForm.labelMatch.Text.StartsWith("Best match = ")) return;
                    displace(form.scopeForm.scope, 60, 0);   // beyond the 25 px search margin
                    displaced = true;
                }));
                Assert.True(displaced);
                Assert.False(form.guiding);
                Assert.Contains("Error: Lost guide target - autoguiding stopped.", errors.ToString());
                Assert.Equal("No match found", form.guideForm.labelMatch.Text);
                TestProgram.Stop(form);
            });
        }
    }
}
