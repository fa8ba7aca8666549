/*
 * Runs the mosaic windows against the live program with its camera and mount. SmallMosaic sets up
 * camera, log and mount with no settle time and a 2×2 mosaic of 1-second clips. The tests run it
 * through the Start, STOP and Abort handlers, called by name through Press. They then check clips,
 * preview images, logged tile drifts and where the scope ends, including across several
 * lunar-tracked mosaics. Further tests cover refusal without camera or mount, sizing from two
 * marked positions, set and go to centre in both mosaic windows, and how the preview grid follows
 * size, overlap and field of view.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ALVILIO.Tests
{
    public class MosaicTests
    {
        /// <summary>
        /// Invokes the named event handler on the window with a null sender and EventArgs.Empty, as
        /// a click would.
        /// </summary>
        static void Press(object window, string handler)
        {
            TestProgram.Call(window, handler, null, EventArgs.Empty);
        }

        /// <summary>Camera, log and mount as a user sets them up, then a 2×2 mosaic of 1-second clips with no settle time.</summary>
        static Mosaic SmallMosaic(Form1 form)
        {
            form.toolStripComboBoxCamera.SelectedIndex = 0;
            form.toolStripButtonLog_Click(null, EventArgs.Empty);
            // ChooseScope connects the mount; settle time 0 avoids waiting at each tile.
            ScopeTests.ChooseScope(form);
            form.scopeForm.numericUpDownSettleTime.Value = 0;
            form.toolStripButtonMosaic.PerformClick();
            Mosaic m = form.mosaicSettings;
            m.numericUpDownWidth.Value = 100;
            m.numericUpDownHeight.Value = 100;
            m.numericUpDownVideoLength.Value = 1;
            TestProgram.Pump(300);
            return m;
        }

        /// <summary>
        /// The first header chunk is 12 bytes of RIFF plus 12 of LIST hdrl plus 8 of the avih id
        /// and size, making 32 bytes. dwTotalFrames is the fifth 4-byte field, at 32 + 16 = 48.
        /// This assumes avih is the first chunk in hdrl.
        /// </summary>
        static int AviFrames(string file)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
            {
                r.BaseStream.Position = 48; // RIFF, LIST hdrl, avih: dwTotalFrames
                return r.ReadInt32();
            }
        }

        [Fact]
        public void TwoByTwoMosaicRecordsEveryTileAndReturnsToTheCentre()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                Mosaic m = SmallMosaic(form);
                ASCOM.DriverAccess.Telescope scope = form.scopeForm.scope;
                // Tracking is switched on before the start position is read, so the return check
                // compares against a tracked position.
                TestProgram.Call(form.scopeForm, "toolStripButtonTrack_Click", null, EventArgs.Empty);
                double ra = scope.RightAscension, decl = scope.Declination;
                Press(m, "toolStripButtonStart_Click");
                Assert.True(TestProgram.WaitFor(() => ScopeTests.Status(form) == "Mosaic 1 capture completed.", 60000));
                // After the last tile the scope must be back at the start to 6 decimal places.
                Assert.Equal(ra, scope.RightAscension, 6);
                Assert.Equal(decl, scope.Declination, 6);
                string[] clips = Directory.GetFiles(Path.Combine(form.topFolderCapture, "Videos"), "*.avi");
                // The last space-separated word of each clip name is its column and row tag.
                // Sorting the tags gives exactly the four tiles once each.
                Assert.Equal(new[] { "c01r01", "c01r02", "c02r01", "c02r02" }, clips.Select(f => Path.GetFileNameWithoutExtension(f).Split(' ').Last()).OrderBy(t => t));
                // A 1-second clip is accepted at 5 to 60 frames, which allows for the camera's
                // actual frame rate.
                Assert.All(clips, f => Assert.InRange(AviFrames(f), 5, 60));
                string folder = Directory.GetDirectories(form.topFolderCapture, "Mosaic *").Single();
                Assert.Single(Directory.GetFiles(folder, "* X1 preview.png"));
                Assert.Equal(4, Directory.GetFiles(Path.Combine(folder, "Images"), "*.png").Length);
                string log;
                // FileShare.ReadWrite lets the log open while the program still has it open for
                // writing.
                using (StreamReader reader = new StreamReader(new FileStream(Directory.GetFiles(form.userFilePath, "DSSR_Log*").Single(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    log = reader.ReadToEnd();
                // Each "Tile centre drift = " line ends in "ra,dec". Four distinct values mean
                // four different tile centres were visited.
                string[] slews = log.Split('\n')
                    .Where(l => l.Contains("Tile centre drift = ")).Select(l => l.Split('=')[1]).ToArray();
                Assert.Equal(4, slews.Distinct().Count());
                foreach (double[] at in slews.Select(slew => slew.Split(',').Select(double.Parse).ToArray()))
                {
                    // RA hours × 15 gives degrees, and × cos(dec) gives the on-sky offset. Every
                    // tile lies 0.05° from the start in both directions.
                    Assert.Equal(0.05, Math.Abs(at[0] - ra) * 15 * Math.Cos(decl * Math.PI / 180), 6);
                    Assert.Equal(0.05, Math.Abs(at[1] - decl), 6);
                }
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void TilesDarkerThanTheCutoffArePaintedSkippedWithoutClips()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                Mosaic m = SmallMosaic(form);
                m.checkBoxExposure.Checked = true;
                // With the low cutoff at 255, every tile counts as too dark, so no clip is
                // recorded.
                form.exposureForm.numericUpDownSkipLo.Value = 255;
                Press(m, "toolStripButtonStart_Click");
                Assert.True(TestProgram.WaitFor(() => ScopeTests.Status(form) == "Mosaic 1 capture completed.", 60000));
                Assert.Empty(Directory.GetFiles(Path.Combine(form.topFolderCapture, "Videos")));
                string folder = Directory.GetDirectories(form.topFolderCapture, "Mosaic *").Single();
                using (Bitmap preview = new Bitmap(Directory.GetFiles(folder, "* X1 preview.png").Single()))
                {
                    // One point in each quadrant of the preview; each skipped tile must be painted
                    // blue.
                    foreach (Point tile in new[] { new Point(320, 240), new Point(960, 240), new Point(320, 720), new Point(960, 720) })
                        Assert.Equal(Color.Blue.ToArgb(), preview.GetPixel(tile.X, tile.Y).ToArgb());
                }
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void StartRefusesWithoutCameraOrMount()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                // The camera is checked before the mount, so the first refusal names the camera
                // and the second the telescope. Neither starts a mosaic or makes a folder.
                Press(form.mosaicSettings, "toolStripButtonStart_Click");
                Assert.Equal("No camera has been selected.", ScopeTests.Status(form));
                form.toolStripComboBoxCamera.SelectedIndex = 0;
                Press(form.mosaicSettings, "toolStripButtonStart_Click");
                Assert.Equal("No telescope has been selected.", ScopeTests.Status(form));
                Assert.False(form.mosaicSettings.mosaicking);
                Assert.Empty(Directory.GetDirectories(form.topFolderCapture, "Mosaic *"));
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void AllStopAbortsTheMosaicAndSavesThePreviewAndStopEndsThePauseBetweenMosaics()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                Mosaic m = SmallMosaic(form);
                // A 60-second clip keeps the camera capturing when STOP is pressed.
                m.numericUpDownVideoLength.Value = 60;
                Press(m, "toolStripButtonStart_Click");
                Assert.True(form.m_Previewer.Capturing);
                Press(m, "toolStripButtonSTOP_Click");
                Assert.Equal("Mosaic capture aborted.", ScopeTests.Status(form));
                Assert.False(form.m_Previewer.Capturing);
                Assert.False(m.mosaicking);
                Assert.Single(Directory.GetFiles(Directory.GetDirectories(form.topFolderCapture, "Mosaic *").Single(), "* X1 preview.png"));
                // The clip that was cut short is still kept, together with the preview.
                Assert.Single(Directory.GetFiles(Path.Combine(form.topFolderCapture, "Videos"), "*.avi"));

                // three mosaics of 1-second clips on the Moon: the second ends at the first centre moved by the Moon
                // since the first began, and Stop in the pause before the third ends the run
                ScopeForm s = form.scopeForm;
                s.comboBoxRates.SelectedIndex = 1;   // driveLunar
                TestProgram.Call(s, "toolStripButtonTrack_Click", null, EventArgs.Empty);
                m.numericUpDownVideoLength.Value = 1;
                m.numericUpDownMosaics.Value = 3;
                m.numericUpDownPause.Value = 2;
                double ra = s.scope.RightAscension, decl = s.scope.Declination;
                Press(m, "toolStripButtonStart_Click");
                // The Moon's position is read right after Start, so the expected end adds the
                // Moon's motion since the run began.
                double moonRA = s.initialRA, moonDECL = s.initialDECL;
                Assert.True(TestProgram.WaitFor(() => ScopeTests.Status(form) == "Mosaic 2 capture completed.", 90000));
                // Tolerance is in hours for RA and in degrees for Dec.
                Assert.Equal(ra + s.moonRA - moonRA, s.scope.RightAscension, 5e-5);   // hours
                Assert.Equal(decl + s.moonDECL - moonDECL, s.scope.Declination, 1e-4);   // degrees
                Assert.True(TestProgram.WaitFor(() => ScopeTests.Status(form).StartsWith("Paused between mosaics"), 5000));
                // Abort during the 2-second pause; the 4-second pump outlasts it, and mosaicking
                // must stay false with three Mosaic folders.
                Press(m, "toolStripButtonAbort_Click");
                Assert.Equal("Mosaic capture aborted.", ScopeTests.Status(form));
                TestProgram.Pump(4000);
                Assert.False(m.mosaicking);
                Assert.Equal(3, Directory.GetDirectories(form.topFolderCapture, "Mosaic *").Length);
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void CornersAndLimbsSetTheSizeAndGoToTheCentre()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                ScopeForm s = ScopeTests.ChooseScope(form);
                Mosaic m = form.mosaicSettings;
                // For the H button, two presses at two positions set the size from their span and
                // slew to the midpoint. An RA span of 0.02 h is 0.3°, giving 300·cos(20.15°) ≈ 281
                // across, and a Dec span of 0.3° gives 300 high, at 1000 per degree.
                s.scope.SlewToCoordinates(6, 20);
                Press(m, "toolStripButtonCentreH_Click");
                s.scope.SlewToCoordinates(6.02, 20.3);
                Press(m, "toolStripButtonCentreH_Click");
                Assert.InRange((double)m.numericUpDownWidth.Value, (int)(15000 * 0.02 * Math.Cos(20.15 * Math.PI / 180)) - 1, (int)(15000 * 0.02 * Math.Cos(20.15 * Math.PI / 180)) + 1);
                Assert.InRange((double)m.numericUpDownHeight.Value, 300 - 1, 300 + 1);
                Assert.Equal(6.01, s.scope.RightAscension, 3);
                Assert.Equal(20.15, s.scope.Declination, 3);
                // For the V button, both size values come out twice the span: 600·cos(20°) ≈ 563
                // and 2 × 0.1° = 200. The scope ends at RA 6.02, Dec 20.
                s.scope.SlewToCoordinates(6, 20);
                Press(m, "toolStripButtonCentreV_Click");
                s.scope.SlewToCoordinates(6.02, 19.9);
                Press(m, "toolStripButtonCentreV_Click");
                Assert.InRange((double)m.numericUpDownWidth.Value, (int)(30000 * 0.02 * Math.Cos(20 * Math.PI / 180)) - 1, (int)(30000 * 0.02 * Math.Cos(20 * Math.PI / 180)) + 1);
                Assert.InRange((double)m.numericUpDownHeight.Value, 200 - 1, 200 + 1);
                Assert.Equal(6.02, s.scope.RightAscension, 3);
                Assert.Equal(20, s.scope.Declination, 3);
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void SetCentreAndGoToCentreOfBothMosaics()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                ScopeForm s = ScopeTests.ChooseScope(form);
                // The same set and go to centre must work in both mosaic windows.
                foreach (Form window in new Form[] { form.mosaicSettings, form.mosaic2 })
                {
                    s.scope.SlewToCoordinates(7, 15);
                    Press(window, "toolStripButtonSetCentre_Click");
                    s.scope.SlewToCoordinates(8, 25);
                    Press(window, "toolStripButtonGotoCentre_Click");
                    Assert.Equal(7, s.scope.RightAscension, 3);
                    Assert.Equal(15, s.scope.Declination, 3);
                    // The status shows RA 7 with three integer digits, as "007.0".
                    Assert.StartsWith("Finished moving to mosaic centre at 007.0", ScopeTests.Status(form));
                }
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void SizeOverlapAndFieldOfViewRedrawThePreviewGrid()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                Mosaic m = form.mosaicSettings;
                PictureBox preview = TestProgram.Get<PictureBox>(m, "pictureBox1");
                // The preview height is 1920 (1280·2·480/640) divided by a factor: 5 (384) here, 3
                // (640) after the field of 0.4, 5 again with 60% overlap, and 2 (960) after width
                // 100.
                m.numericUpDownHeight.Value = 100;
                Assert.Equal(1280 * 2 * 480 / (5 * 640), preview.Image.Height);
                form.scopeForm.textBoxFOVH.Text = "0.4";
                Assert.Equal(1280 * 2 * 480 / (3 * 640), preview.Image.Height);
                m.numericUpDownOverlapH.Value = 60;
                Assert.Equal(1280 * 2 * 480 / (5 * 640), preview.Image.Height);
                m.numericUpDownWidth.Value = 100;
                Assert.Equal(1280 * 2 * 480 / (2 * 640), preview.Image.Height);
                TestProgram.Stop(form);
            });
        }
    }
}
