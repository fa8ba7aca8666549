using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace ALVILIO.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Answers the program's modal dialogs as they open (in place of TestProgram's closer): records each title,
        /// then the next action of the queue runs on it (none left: closed, i.e. Cancel).
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Seen holds titles in the order the dialogs were found, answered or not. The first
            /// test uses it to count two dialogs at the first start and no more after the restart.
            /// </summary>
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// Each queued action is spent on one dialog, in order. When the queue is empty, the
            /// next dialog is closed, which the tests treat as Cancel.
            /// </summary>
            public readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
            /// <summary>
            /// A dialog can still be open and visible at the next tick. done keeps it from being
            /// recorded or answered twice.
            /// </summary>
            private readonly HashSet<Form> done = new HashSet<Form>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread from whatever message loop is running,
            /// including a modal dialog's. So tick still fires while ShowDialog has not returned.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 50 };

            public Dialogs()
            {
                // CloseDialogs is turned off before the timer starts, so that answers are not
                // raced by TestProgram's own closing. Dispose turns it back on.
                TestProgram.CloseDialogs = false;
                timer.Tick += tick;
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
                TestProgram.CloseDialogs = true;
            }

            private void tick(object sender, EventArgs e)
            {
                // ToList takes a snapshot first, because answering or closing a dialog can change
                // Application.OpenForms, and changing a collection while enumerating it throws.
                // Only modal, visible forms qualify, so tool windows opened with Show are ignored.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !done.Contains(f)).ToList())
                {
                    done.Add(f);
                    Seen.Add(f.Text);
                    if (Answers.Count > 0) Answers.Dequeue()(f); else f.Close();
                }
            }
        }

        /// <summary>
        /// Depth-first search in control order. Each control is tested before its own children, and
        /// the first match anywhere below parent wins; the result is null when nothing matches.
        /// </summary>
        static Control find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c)) return c;
                Control inner = find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>Press the dialog button with this text.</summary>
        static Action<Form> press(string button)
        {
            // If no button has exactly this text, find returns null and PerformClick throws
            // NullReferenceException.
            return f => ((Button)find(f, c => c is Button && c.Text == button)).PerformClick();
        }

        /// <summary>Type a file name into a file dialog and press its Save/Open button.</summary>
        static Action<Form> fileName(string path, string button)
        {
            return f =>
            {
                // The name box is found by its text already beginning with DSSR_Settings. If no
                // such box exists, find returns null and setting Text throws.
                find(f, c => c is ComboBox && c.Text.StartsWith("DSSR_Settings")).Text = path;
                press(button)(f);
            };
        }

        /// <summary>The restart: stop the program and start it again on the same user folder.</summary>
        static Form1 restart(Form1 old, StringWriter errors)
        {
            // Stop comes first. The error writer is then set again, so the new instance's errors
            // land in the same StringWriter that the test checks at the end.
            TestProgram.Stop(old);
            Console.SetError(errors);
            Form1 form = new Form1();
            form.Show();
            // The new window gets 300 ms of pumping to finish starting before the test reads from
            // it.
            TestProgram.Pump(300);
            return form;
        }

        /// <summary>
        /// Stop the stand-in camera's frames (Previewer has no stop of its own; a live 10 fps preview keeps DoEvents busy on a loaded machine
        /// and would go on ticking after TestProgram.Stop).
        /// </summary>
        static void stopVideo(Form1 form)
        {
            // timerFrame is private to m_Previewer, so it is fetched by name.
            TestProgram.Get<Timer>(form.m_Previewer, "timerFrame").Stop();
        }

        static void click(object window, string handler)
        {
            TestProgram.Call(window, handler, null, EventArgs.Empty);
        }

        [Fact]
        public void FirstStartWritesDefaultsAndSaveAsDefaultComesBackAfterRestart()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                using (Dialogs dialogs = new Dialogs())
                {
                    Form1 form = TestProgram.Start(errors);
                    string defaults = Path.Combine(form.userFilePath, "DSSR_DefaultSettings.txt");
                    // The first start writes 172 lines, so this count must change whenever a saved
                    // setting is added or removed.
                    Assert.Equal(172, File.ReadAllLines(defaults).Length);
                    // The answer queue is empty here, so both dialogs were closed unanswered. The
                    // asserts still expect a defaults file, the user folder as capture folder, and
                    // the defaults named in the status strip.
                    Assert.Equal(new[] { "Save default settings on first run?", "Browse For Folder" }, dialogs.Seen);
                    Assert.Equal(form.userFilePath, form.topFolderCapture);
                    Assert.Equal("DSSR_DefaultSettings", form.toolStripStatusLabelSettings.Text);

                    // One value is changed on each tool window, along with window placement and
                    // three settings-window choices. The restart below then shows that each one is
                    // written to and read back from the defaults file.
                    form.scopeForm.textBoxFOVH.Text = "0.250";
                    form.guideForm.numericUpDownInterval.Value = 700;
                    form.guideForm2.numericUpDownTarget.Value = 77;
                    form.guideForm2.checkBoxFlipH.Checked = !form.guideForm2.checkBoxFlipH.Checked;
                    form.exposureForm.numericUpDownSkipLo.Value = 33;
                    form.videoSettings.numericUpDownVideoLength.Value = 4;
                    form.mosaicSettings.numericUpDownWidth.Value = 1234;
                    form.graphForm.toolStripComboBoxGraph.SelectedIndex = 1;
                    form.histogram.toolStripButtonTest_Click(null, EventArgs.Empty);
                    // The histogram button's text after one press is kept and compared after the
                    // restart, without assuming what it says.
                    string scale = form.histogram.toolStripButtonTest.Text;
                    form.scopeForm.Show();
                    form.scopeForm.Location = new Point(321, 123);
                    form.Bounds = new Rectangle(10, 20, 1150, 620);
                    form.settingsForm.numericUpDownGuider.Value = 1;
                    form.settingsForm.checkBoxCapture.Checked = false;
                    form.settingsForm.checkBoxLog.Checked = true;
                    click(form.settingsForm, "toolStripButtonSaveDefault_Click");
                    Assert.Equal("Default settings saved at: " + defaults, form.statusLabel.Text);

                    form = restart(form, errors);
                    // Still two titles: no dialog opens when the program restarts with a defaults
                    // file in place.
                    Assert.Equal(2, dialogs.Seen.Count);
                    Assert.Equal("0.250", form.scopeForm.textBoxFOVH.Text);
                    Assert.Equal(700, form.guideForm.numericUpDownInterval.Value);
                    Assert.Equal(77, form.guideForm2.numericUpDownTarget.Value);
                    Assert.Equal(33, form.exposureForm.numericUpDownSkipLo.Value);
                    Assert.Equal(4, form.videoSettings.numericUpDownVideoLength.Value);
                    Assert.Equal(1234, form.mosaicSettings.numericUpDownWidth.Value);
                    Assert.Equal(1, form.graphForm.toolStripComboBoxGraph.SelectedIndex);
                    Assert.Equal(scale, form.histogram.toolStripButtonTest.Text);
                    Assert.True(form.scopeForm.Visible);
                    Assert.Equal(new Point(321, 123), form.scopeForm.Location);
                    Assert.Equal(new Rectangle(10, 20, 1150, 620), form.Bounds);
                    // Logging was saved as on, so the restarted program logs at once. Single then
                    // requires exactly one DSSR_Log file.
                    Assert.True(form.logging);
                    string log = Directory.GetFiles(form.userFilePath, "DSSR_Log *.txt").Single();
                    form.toolStripButtonLog.PerformClick();
                    Assert.True(form.logging);
                    // With the guider saved as 1, the guide button shows guideForm and not the
                    // guideForm2 it shows at a fresh start in StartTests.
                    form.toolStripButtonGuide.PerformClick();
                    TestProgram.Pump(50);
                    Assert.True(form.guideForm.Visible);
                    Assert.False(form.guideForm2.Visible);
                    TestProgram.Stop(form);
                    Assert.Contains("Log started.", File.ReadAllText(log));
                }
                // The error writer is checked after Dialogs is disposed, so TestProgram's dialog
                // closing has already been restored.
                Assert.Equal("", errors.ToString());
            });
        }

        [Fact]
        public void SaveAsAndLoadGoThroughTheFileDialogAndABrokenFileIsReported()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                using (Dialogs dialogs = new Dialogs())
                {
                    Form1 form = TestProgram.Start(errors);
                    string mine = Path.Combine(form.userFilePath, "mine.txt");
                    form.videoSettings.numericUpDownClips.Value = 12;
                    form.mosaicSettings.numericUpDownMosaics.Value = 3;
                    // The answer is queued before the click, because the Save handler opens its
                    // dialog inside the call and the tick answers it during that dialog's loop.
                    dialogs.Answers.Enqueue(fileName(mine, "Save"));
                    click(form.settingsForm, "toolStripButtonSave_Click");
                    Assert.Equal("Saved current settings at: " + mine, form.statusLabel.Text);
                    // The values change after the save, so the load below shows they came from the
                    // file.
                    form.videoSettings.numericUpDownClips.Value = 5;
                    form.mosaicSettings.numericUpDownMosaics.Value = 1;
                    dialogs.Answers.Enqueue(fileName(mine, "Open"));
                    click(form.settingsForm, "toolStripButtonLoad_Click");
                    Assert.Equal(12, form.videoSettings.numericUpDownClips.Value);
                    Assert.Equal(3, form.mosaicSettings.numericUpDownMosaics.Value);
                    Assert.Equal("mine", form.toolStripStatusLabelSettings.Text);

                    // line 45 (mosaic overlap V) does not parse: clips (line 34) and mosaics (line 40) are read, video length (line 46) is not
                    string[] lines = File.ReadAllLines(mine);
                    // ReadAllLines is zero-based, so index 33 is the 34th line. The values 20 and
                    // 2 differ from the 12 and 3 now shown, so they prove the file was read up to
                    // the bad line.
                    lines[33] = "20";
                    lines[39] = "2";
                    lines[44] = "ten";
                    // 9 sits after the unparsable line, so it is expected not to arrive.
                    lines[45] = "9";
                    File.WriteAllLines(mine, lines);
                    dialogs.Answers.Enqueue(fileName(mine, "Open"));
                    click(form.settingsForm, "toolStripButtonLoad_Click");
                    Assert.Equal(20, form.videoSettings.numericUpDownClips.Value);
                    Assert.Equal(2, form.mosaicSettings.numericUpDownMosaics.Value);
                    Assert.NotEqual(9, form.mosaicSettings.numericUpDownVideoLength.Value);
                    // A partly read file is shown with question marks around its name in both
                    // windows. The status tells the user to re-save it, in DarkOrange rather than
                    // the Red used for errors in the settings-window test.
                    Assert.Equal("?mine?", form.toolStripStatusLabelSettings.Text);
                    Assert.Equal("?mine?", TestProgram.Get<ToolStripStatusLabel>(form.settingsForm, "toolStripStatusLabelSettings").Text);
                    Assert.Equal("You probably need to re-save this settings file using the Settings Manager: mine", form.statusLabel.Text);
                    Assert.Equal(Color.DarkOrange, form.statusLabel.ForeColor);
                    TestProgram.Stop(form);
                }
                Assert.Equal("", errors.ToString());
            });
        }

        [Fact]
        public void ResetAsksThenDeletesTheDefaultFile()
        {
            TestProgram.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    Form1 form = TestProgram.Start();
                    string defaults = Path.Combine(form.userFilePath, "DSSR_DefaultSettings.txt");
                    // The first answer is No, which keeps the file and reports the cancel; the
                    // second answer, Yes, deletes it.
                    dialogs.Answers.Enqueue(press("No"));
                    click(form.settingsForm, "toolStripButtonDelete_Click");
                    Assert.True(File.Exists(defaults));
                    Assert.Equal("Delete default settings command cancelled.", form.statusLabel.Text);
                    dialogs.Answers.Enqueue(press("Yes"));
                    click(form.settingsForm, "toolStripButtonDelete_Click");
                    Assert.False(File.Exists(defaults));
                    Assert.Equal("Please confirm this Command", dialogs.Seen.Last());
                    TestProgram.Stop(form);
                }
            });
        }

        [Fact]
        public void FolderChosenInTheSettingsWindowReceivesTheScreenshotsWhileTheCameraRuns()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                using (Dialogs dialogs = new Dialogs())
                {
                    Form1 form = TestProgram.Start(errors);
                    string folder = Path.Combine(form.userFilePath, "Captures");
                    Directory.CreateDirectory(folder);
                    Action<Form> captures = f =>
                    {
                        // The action expects the tree's selected node to hold a child named
                        // Captures. Single throws if there is none.
                        TreeView tree = (TreeView)find(f, c => c is TreeView);
                        tree.SelectedNode.Expand();
                        tree.SelectedNode = tree.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Captures");
                        press("OK")(f);
                    };
                    dialogs.Answers.Enqueue(captures);
                    // screenshot is set to 5, so the reset to 1 after a new folder is chosen can
                    // be seen.
                    form.screenshot = 5;
                    click(form.settingsForm, "toolStripButtonFolder_Click");
                    Assert.Equal(folder, form.topFolderCapture);
                    Assert.Equal(folder, TestProgram.Get<ToolStripStatusLabel>(form.settingsForm, "statusLabelFolder").Text);
                    Assert.Equal(1, form.screenshot);
                    // The queue is empty now, so this folder dialog is closed unanswered and the
                    // folder stays as it was.
                    click(form.settingsForm, "toolStripButtonFolder_Click");
                    Assert.Equal(folder, form.topFolderCapture);

                    // The spin box counts seconds: 0.25 gives a 250 ms timer interval.
                    form.settingsForm.numericUpDownScreenSave.Value = 0.25m;
                    Assert.Equal(250, form.timerScreenShot.Interval);
                    TestProgram.Pump(600);
                    // With no camera running, 600 ms of timer ticks write no file.
                    Assert.Empty(Directory.GetFiles(folder));
                    form.toolStripComboBoxCamera.SelectedIndex = 0;
                    // The first shot is numbered 0001, following the reset of screenshot to 1
                    // above.
                    string first = Path.Combine(folder, "Screenshot 0001.png");
                    Assert.True(TestProgram.WaitFor(() => File.Exists(first), 5000));
                    stopVideo(form);
                    TestProgram.Pump(300);
                    // The Bitmap is disposed promptly because GDI+ locks the file while a Bitmap
                    // loaded from it is alive. The shot must be 640×480, and at least one of 48
                    // samples down column 320 (y = 0, 10, …, 470) must have red above 128.
                    using (Bitmap shot = new Bitmap(first))
                    {
                        Assert.Equal(new Size(640, 480), shot.Size);
                        Assert.Contains(Enumerable.Range(0, 48), i => shot.GetPixel(320, 10 * i).R > 128);
                    }

                    // restarted on the same folder (the start's folder dialog), numbering begins at one again: the new shots follow the earlier ones
                    DateTime earlier = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    // The first shot gets a fixed past write time. If the restarted program wrote
                    // to that name again the time would change, so the last check shows the file
                    // was left alone.
                    File.SetLastWriteTimeUtc(first, earlier);
                    // The restart opens the folder dialog again, and the captures answer keeps the
                    // same folder.
                    dialogs.Answers.Enqueue(captures);
                    form = restart(form, errors);
                    Assert.Equal(folder, form.topFolderCapture);
                    // The expected name is the file count plus one. For example, one file already
                    // in the folder gives Screenshot 0002.png, after the earlier shots.
                    string next = Path.Combine(folder, "Screenshot " + (Directory.GetFiles(folder).Length + 1).ToString("0000") + ".png");
                    form.settingsForm.numericUpDownScreenSave.Value = 0.25m;
                    form.toolStripComboBoxCamera.SelectedIndex = 0;
                    Assert.True(TestProgram.WaitFor(() => File.Exists(next), 5000));
                    stopVideo(form);
                    Assert.Equal(earlier, File.GetLastWriteTimeUtc(first));
                    TestProgram.Stop(form);
                }
                Assert.Equal("", errors.ToString());
            });
        }

        [Fact]
        public void SettingsWindowControlsActOnTheMainWindowAndMessagesNeverBlock()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                SettingsForm settings = form.settingsForm;
                form.toolStripButtonSettings.PerformClick();
                // The label reads used of total cores; for example, "1 of 8" on an eight-core
                // machine.
                Assert.Equal("1 of " + Environment.ProcessorCount, form.toolStripStatusLabelCores.Text);
                settings.numericUpDownCores.Value = settings.numericUpDownCores.Maximum;
                Assert.Equal(settings.numericUpDownCores.Maximum + " of " + Environment.ProcessorCount, form.toolStripStatusLabelCores.Text);

                settings.comboBoxScan.SelectedIndex = 1;
                Assert.Equal("Steps per leg", TestProgram.Get<Label>(settings, "label7").Text);

                form.recticle.display = 2;
                form.recticle.Visible = true;
                // edge pumps 100 ms so the change is painted, renders pictureBoxVideo into a
                // bitmap, and returns the pixel at column x on the middle row.
                Func<int, Color> edge = x =>
                {
                    TestProgram.Pump(100);
                    using (Bitmap b = new Bitmap(form.pictureBoxVideo.Width, form.pictureBoxVideo.Height))
                    {
                        form.pictureBoxVideo.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                        return b.GetPixel(x, b.Height / 2);
                    }
                };
                // The line colour appears at x = 50 before the change, and at 80 but not 50 after
                // it. So the line sits at the border value, in pixels, from the drawn image's left
                // edge.
                Assert.Equal(form.recticle.colorLine.ToArgb(), edge(50).ToArgb());
                settings.numericUpDownBorder.Value = 80;
                Assert.Equal(form.recticle.colorLine.ToArgb(), edge(80).ToArgb());
                Assert.NotEqual(form.recticle.colorLine.ToArgb(), edge(50).ToArgb());

                click(settings, "toolStripButtonHide_Click");
                Assert.False(settings.Visible);

                // errorMessage is called from a thread other than the UI thread. The wait gives
                // the UI thread time to show the text, in red, with an "Error: " copy on the error
                // writer.
                new Thread(() => form.errorMessage("from a worker")).Start();
                Assert.True(TestProgram.WaitFor(() => form.statusLabel.Text == "from a worker", 2000));
                Assert.Equal(Color.Red, form.statusLabel.ForeColor);
                Assert.Equal("Error: from a worker", errors.ToString().Trim());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void AllStopStopsARunningGuiderAndARunningSequence()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                form.toolStripComboBoxCamera.SelectedIndex = 0;
                // The scope handlers are called directly, without showing the scope window, to
                // connect and start tracking before guiding.
                click(form.scopeForm, "toolStripButtonChoose_Click");
                click(form.scopeForm, "toolStripButtonTrack_Click");
                // The guider's starting point is the screen position of pixel (320, 240), the
                // centre of the 640×480 frame measured in the screenshot test.
                Point centre = form.pictureBoxVideo.PointToScreen(new Point(320, 240));
                form.guideForm2.xOriginal = centre.X;
                form.guideForm2.yOriginal = centre.Y;
                TestProgram.Pump(300);
                TestProgram.Call(form.guideForm2, "startGuiding");
                form.videoSettings.toolStripButtonStart_Click(null, EventArgs.Empty);
                // timerGuide is private to guideForm2 and is fetched by name; timerH and timerV
                // are public.
                Timer[] timers = { TestProgram.Get<Timer>(form.guideForm2, "timerGuide"), form.guideForm2.timerH, form.guideForm2.timerV };
                Assert.True(form.guiding);
                Assert.True(timers[0].Enabled);
                Assert.True(form.m_Previewer.Capturing);
                TestProgram.Pump(500);

                // A single STOP click must clear the guiding flag, all three guide timers, the
                // video settings' private capture flag and the previewer's capture.
                click(form.settingsForm, "toolStripButtonSTOP_Click");
                stopVideo(form);
                Assert.False(form.guiding);
                Assert.All(timers, t => Assert.False(t.Enabled));
                Assert.False(TestProgram.Get<bool>(form.videoSettings, "capture"));
                Assert.False(form.m_Previewer.Capturing);
                TestProgram.Stop(form);
            });
        }
    }
}
