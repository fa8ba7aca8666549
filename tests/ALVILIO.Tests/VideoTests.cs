/*
 * Xunit tests drive Form1's video sequence capture on the single UI thread that TestProgram.Run
 * provides. Each test starts the program, sets the video settings, clicks Start, and pumps
 * messages until the status label shows the expected text. It then checks the AVI and PNG files
 * left in the capture folder, using readAvi for header values and files for sorted names. Each
 * test ends with TestProgram.Stop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ALVILIO.Tests
{
    public class VideoTests
    {
        /// <summary>An AVI file's frame rate (strh rate/scale), the frame count its avih states and its number of idx1 entries.</summary>
        static double[] readAvi(string path)
        {
            // The whole file is decoded as ASCII, which gives one char per byte, so the index of a
            // chunk name in the text is also its byte offset in b.
            byte[] b = File.ReadAllBytes(path);
            string text = Encoding.ASCII.GetString(b);
            Assert.StartsWith("RIFF", text);
            Assert.Equal("AVI ", text.Substring(8, 4));
            int avih = text.IndexOf("avih"), strh = text.IndexOf("strh"), idx1 = text.LastIndexOf("idx1");
            // Offsets count from the start of the "strh" name: 8 bytes of name and size, then
            // scale at +28 and rate at +32. For example, rate 10 and scale 1 give 10 frames per
            // second.
            double rate = BitConverter.ToInt32(b, strh + 32) / (double)BitConverter.ToInt32(b, strh + 28);
            // The total frame count sits 24 bytes past "avih". The idx1 chunk size is divided by
            // 16, the size of one index entry, so a size of 160 counts 10 entries.
            return new[] { rate, BitConverter.ToInt32(b, avih + 24), BitConverter.ToInt32(b, idx1 + 4) / 16 };
        }

        static string[] files(string folder, string pattern)
        {
            // A missing folder yields an empty array, so count checks fail as assertions. Sorting
            // fixes the order that the exact-array comparisons rely on.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        }

        [Fact]
        public void SequenceOfThreeClipsLeavesAvisAndSnapshots()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = CameraTests.StartWithCamera(errors);
                VideoSettings vs = form.videoSettings;
                form.toolStripButtonVideo.PerformClick();
                // These settings ask for three 1-second clips with a 1-second pause between them.
                vs.numericUpDownVideoLength.Value = 1;
                vs.numericUpDownVideoPause.Value = 1;
                vs.numericUpDownClips.Value = 3;
                vs.toolStripButtonStart.PerformClick();
                bool paused = false;
                Assert.True(TestProgram.WaitFor(() =>
                {
                    // The flag is OR-ed on every poll, so a pause seen at any point counts even
                    // though the final text differs. A progress value above zero shows that the
                    // pause reports progress.
                    paused |= form.statusLabel.Text.StartsWith("Paused between captures") && form.toolStripProgressBar1.Value > 0;
                    return form.statusLabel.Text == "Finished video capture.";
                }, 30000));
                Assert.True(paused);
                // Single requires exactly one sequence folder, which holds because Start deleted
                // the user folder.
                string sequence = Directory.GetDirectories(form.topFolderCapture, "Sequence *").Single();
                // Substring(9) drops "Sequence " (8 letters plus a space), leaving the stamp that
                // file names repeat.
                string stamp = Path.GetFileName(sequence).Substring(9);
                string[] videos = files(Path.Combine(form.topFolderCapture, "Videos"), "*.avi");
                Assert.Equal(3, videos.Length);
                foreach (string video in videos)
                {
                    Assert.Matches("^DSSR_" + stamp + @" P1 X1 \d{6}\.avi$", video);
                    double[] avi = readAvi(Path.Combine(form.topFolderCapture, "Videos", video));
                    // With 10 fps, a 1-second clip should hold about 10 frames. The 9 to 14 range
                    // below allows timing slack, and the header count must equal the idx1 entry
                    // count.
                    Assert.Equal(10, avi[0]);
                    Assert.Equal(avi[1], avi[2]);
                    Assert.InRange(avi[1], 9, 14);
                }
                string[] snapshots = files(Path.Combine(sequence, "Images"), "*.png");
                Assert.Equal(3, snapshots.Length);
                foreach (string snapshot in snapshots) Assert.Matches("^DSSR_" + stamp + @" P1 X1 \d{6}\.png$", snapshot);
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void StartRefusesWithoutCameraAndStopEndsTheClip()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start(new StringWriter());
                VideoSettings vs = form.videoSettings;
                // With this box cleared, the clip is looked up under the sequence folder's Videos
                // rather than the top-level one.
                form.settingsForm.checkBoxVideos.Checked = false;
                vs.toolStripButtonStart.PerformClick();
                Assert.Equal("No camera has been selected.", form.statusLabel.Text);
                // The refusal must leave no sequence folder behind.
                Assert.Empty(Directory.GetDirectories(form.topFolderCapture));
                form.toolStripComboBoxCamera.SelectedIndex = 0;
                vs.toolStripButtonStart.PerformClick();
                // The wait lasts until at least one second has been recorded, so the clip holds
                // frames before Stop is clicked.
                Assert.True(TestProgram.WaitFor(() => form.statusLabel.Text.StartsWith("Recorded 1 seconds"), 5000));
                vs.toolStripButtonStopCapture.PerformClick();
                Assert.Equal("Finished video capture.", form.statusLabel.Text);
                Assert.False(form.m_Previewer.Capturing);
                // After 1.5 more seconds the status is still unchanged, showing that no further
                // clip started after Stop.
                TestProgram.Pump(1500);
                Assert.Equal("Finished video capture.", form.statusLabel.Text);
                string videos = Path.Combine(Directory.GetDirectories(form.topFolderCapture, "Sequence *").Single(), "Videos");
                double[] avi = readAvi(Path.Combine(videos, files(videos, "*.avi").Single()));
                Assert.Equal(avi[1], avi[2]);
                // The wider upper bound reflects that Stop lands at a time set by the polling, not
                // by the clip length.
                Assert.InRange(avi[1], 9, 25);
                // the sky stays brighter than the high cutoff: Start returns, the skipped clips are retried from the message loop
                vs.checkBoxExposure.Checked = true;
                form.exposureForm.numericUpDownSkipHi.Value = 10;
                // The Stop click comes from a timer on the message loop after 4 seconds. This
                // works only because Start returns within 3 seconds, and the message loop keeps
                // running while WaitFor pumps.
                System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 4000 };
                stop.Tick += (s, e) => { stop.Stop(); vs.toolStripButtonStopCapture.PerformClick(); };
                stop.Start();
                DateTime started = DateTime.Now;
                vs.toolStripButtonStart.PerformClick();
                Assert.InRange((DateTime.Now - started).TotalSeconds, 0, 3);
                Assert.True(TestProgram.WaitFor(() => form.statusLabel.Text == "Finished video capture.", 8000));
                stop.Dispose();
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void SequenceVisitsMonitorPointsWithPresetsAndSkipsDarkClips()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = CameraTests.StartWithCamera(errors);
                VideoSettings vs = form.videoSettings;
                // The private handler chooses and connects the mount whose position the points
                // below record.
                TestProgram.Call(form.scopeForm, "toolStripButtonChoose_Click", null, EventArgs.Empty);
                ASCOM.DriverAccess.Telescope scope = form.scopeForm.scope;
                try
                {
                    double ra = scope.RightAscension, dec = scope.Declination;
                    TestProgram.Call(vs, "button1_Click", null, EventArgs.Empty);
                    // The second point is offset by 0.005 hours in right ascension and 0.05
                    // degrees in declination.
                    form.scopeForm.gotoCoordinates(ra + 0.005, dec + 0.05);
                    TestProgram.Call(vs, "button1_Click", null, EventArgs.Empty);
                    vs.numericUpDownPoint.Value = 1;
                    TestProgram.Call(vs, "buttonGoTo_Click", null, EventArgs.Empty);
                    // Going to point 1 must bring the declination back to 4 decimal places.
                    Assert.Equal(dec, scope.Declination, 4);
                    formExposure fe = form.exposureForm;
                    TestProgram.Call(fe, "buttonSetExp_Click", null, EventArgs.Empty);
                    fe.numericUpDownExposure.Value = -11;
                    // Two exposure presets are stored, the second at -11. The snapshots below show
                    // X2 as the darker one.
                    TestProgram.Call(fe, "buttonSetExp_Click", null, EventArgs.Empty);
                    vs.checkBoxExposure.Checked = true;
                    vs.checkBoxIndex.Checked = true;
                    TestProgram.Call(vs, "toolStripButtonSingle_Click", null, EventArgs.Empty);
                    // The Single button sets one clip per stored point, here 2.
                    Assert.Equal(2, vs.numericUpDownClips.Value);
                    vs.numericUpDownVideoLength.Value = 1;
                    vs.numericUpDownVideoPause.Value = 0;
                    vs.toolStripButtonStart.PerformClick();
                    Assert.True(TestProgram.WaitFor(() => form.statusLabel.Text == "Finished video capture.", 20000));
                    // The sequence finishes at point 2.
                    Assert.Equal(dec + 0.05, scope.Declination, 4);
                    string sequence = Directory.GetDirectories(form.topFolderCapture, "Sequence *").Single();
                    string name = "DSSR_" + Path.GetFileName(sequence).Substring(9);
                    // The counter runs across all snapshots. Snapshot 000002 (P1 X2) has no AVI
                    // because its clip was skipped as dark.
                    Assert.Equal(new[] { name + " P1 X1 000001.avi", name + " P2 X1 000003.avi" }, files(Path.Combine(form.topFolderCapture, "Videos"), "*.avi"));
                    string images = Path.Combine(sequence, "Images");
                    Assert.Equal(new[] { " P1 X1 000001", " P1 X2 000002", " P2 X1 000003" }.Select(s => name + s + ".png"), files(images, "*.png"));
                    using (Bitmap one = new Bitmap(Path.Combine(images, name + " P1 X1 000001.png")))
                    using (Bitmap two = new Bitmap(Path.Combine(images, name + " P1 X2 000002.png")))
                    {
                        // These means confirm the skip: the X2 image is below the low cutoff and
                        // the X1 image is above it.
                        Assert.True(form.histogram.getMean(two) < (double)fe.numericUpDownSkipLo.Value);
                        Assert.True(form.histogram.getMean(one) > (double)fe.numericUpDownSkipLo.Value);
                    }
                    Assert.Equal("", errors.ToString());
                }
                finally
                {
                    scope.Connected = false;   // the camera stand-in follows a connected mount: leave none for other tests
                }
                TestProgram.Stop(form);
            });
        }
    }
}
