/*
 * Runs a timed sequence of video clips through the main form's previewer, cycling through stored
 * telescope monitor points and exposure settings. Start prepares the folders and cycle sizes, then
 * calls startVideo. startVideo picks the point and exposure for the next clip, names the file and
 * saves an optional snapshot. It then starts recording or, if the frame fails the brightness
 * check, queues another attempt. timerVideo ticks once a second to count recorded seconds and end
 * each clip, then starts the next clip, hands off to timerPause for the gap, or ends the sequence
 * at the clip or minute limit. The shared capture and paused flags encode the state: recording,
 * waiting between clips, or idle with both false.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ALVILIO {
    // Video capture settings form.
    public class VideoSettings : Form {
        // Variables
        private Form1 owner;
        /// <summary>
        /// True while a clip is recording or about to start; together with paused it forms the
        /// sequence state that Start and timerVideo_Tick test.
        /// </summary>
        public bool capture;
        /// <summary>
        /// True during the gap between clips driven by timerPause.
        /// </summary>
        private bool paused;
        private string sequenceFolder;
        private string sequenceBaseName;
        private string imageFolder;
        /// <summary>
        /// Seconds counted by timerPause in the current gap; reset to 0 when the gap ends.
        /// </summary>
        private int pausedTime;
        /// <summary>
        /// Set to 1 for each clip, so a clip ends on the tick that finds it equal to the clip
        /// length.
        /// </summary>
        private int recordedTime;
        /// <summary>
        /// Whole minutes since then, truncated, compared with the time limit.
        /// </summary>
        private int totalTime;
        /// <summary>
        /// Clips completed in this sequence, compared with the maximum clips setting.
        /// </summary>
        private int clipS;
        /// <summary>
        /// Count of startVideo calls this sequence, including starts skipped by the brightness
        /// check; it drives the point and exposure cycle.
        /// </summary>
        private int clip;
        private string fileName;
        /// <summary>
        /// Current exposure slot, from 1 to exposureS; exposureS is the number of slots per point,
        /// at least 1.
        /// </summary>
        private int exposure;
        private int exposureS;
        /// <summary>
        /// Current monitor point, from 1 to monPointS; monPointS is the number of stored points, at
        /// least 1.
        /// </summary>
        private int monPoint;
        private int monPointS;
        /// <summary>
        /// Parallel lists of right ascension and declination per monitor point; index 0 holds a 0.0
        /// placeholder so that list indexes match the 1-based point numbers.
        /// </summary>
        private ArrayList pointsRA;
        private ArrayList pointsDECL;
        private DateTime now;
        /// <summary>
        /// Time the sequence started; elapsed minutes are measured from it.
        /// </summary>
        private DateTime then;
        public double levelStart;
        private bool cutoffSet;
        /// <summary>
        /// Set by the Stop button so startVideo neither restarts its timer nor queues a retry;
        /// cleared by Start.
        /// </summary>
        private bool stopPressed;
        /// <summary>
        /// Starts skipped by the brightness check since the last slot at point 1, exposure 1.
        /// </summary>
        private int failCount;
        // Controls
        private System.ComponentModel.IContainer components;
        private Label label1;
        public NumericUpDown numericUpDownVideoLength;
        public NumericUpDown numericUpDownVideoPause;
        private Label label2;
        public CheckBox checkBoxIndex;
        public NumericUpDown numericUpDownClips;
        private Label label3;
        private Label label4;
        public NumericUpDown numericUpDownTime;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1Hide;
        private ToolStripButton toolStripButtonSTOP;
        private ToolStripStatusLabel toolStripStatusLabelX;
        private ToolStripStatusLabel toolStripStatusLabelY;
        public Timer timerVideo;
        public Timer timerPause;
        public ToolStripButton toolStripButtonStart;
        private StatusStrip statusStrip2;
        public ToolStripProgressBar toolStripProgressBarLevel;
        public ToolStripStatusLabel toolStripStatusLabelLevel;
        public CheckBox checkBoxExposure;
        private Label label5;
        public NumericUpDown numericUpDownPoint;
        private Button buttonGoTo;
        private Button button1;
        private Label label7;
        private StatusStrip statusStrip3;
        private ToolStripStatusLabel toolStripStatusLabelPoint;
        private ToolStripStatusLabel toolStripStatusLabelExposure;
        private Button buttonDelete;
        private Label label6;
        private ToolStripButton toolStripButtonSingle;
        private GroupBox groupBox1;
        private Label label8;
        public TextBox textBoxPrefix;
        public ToolStripButton toolStripButtonStopCapture;

        /// <summary>
        /// Lets VideoSettings_Shown position the form only the first time it appears.
        /// </summary>
        private bool firstShow = true;
        // Creation
        public VideoSettings(Form1 Form1) {
            // Setting Owner makes this an owned window of the main form. The padding lines set
            // each status strip's right padding equal to its left, and statusStrip3 copies
            // statusStrip1's already adjusted values.
            try {
                owner = Form1;
                this.Owner = owner;
                InitializeComponent();
                // Remove padding
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
                statusStrip3.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
                reDraw();
                // The placeholder goes in before any point is added, so the point count is Count
                // minus 1.
                pointsRA = new ArrayList();
                pointsDECL = new ArrayList();
                pointsRA.Add(0.0);
                pointsDECL.Add(0.0);
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void reDraw() {
            try {
                // Gives the level bar the strip width minus the label and a 15-pixel margin; a
                // 260-pixel strip and a 34-pixel label give 211.
                toolStripProgressBarLevel.Width = statusStrip2.Width - toolStripStatusLabelLevel.Width - 15;
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void buttonHide_Click(System.Object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Logs each change of the setting to the main form's log.
        /// </summary>
        private void numericUpDownVideoLength_ValueChanged(object sender, EventArgs e) {
            try {
                owner.log("Video capture length changed to " + numericUpDownVideoLength.Value.ToString());
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void numericUpDownVideoPause_ValueChanged(object sender, EventArgs e) {
            try {
                owner.log("Video pause length changed to " + numericUpDownVideoPause.Value.ToString());
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void toolStripButton1Hide_Click(object sender, EventArgs e) {
            try {
                // Toggles visibility and hands focus back to the main form.
                Visible = !Visible;
                this.Owner.Focus();
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e) {
            try {
                owner.allStop();
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        public void toolStripButtonStart_Click(object sender, EventArgs e) {
            // Start or resume image sequence
            try {
                // Clearing stopPressed lets startVideo restart its timer and queue retries again.
                stopPressed = false;
                if (owner.m_dev == null) {
                    owner.warningMessage("No camera has been selected."); return;
                }
                // Refuses while recording (capture true, paused false) or while waiting between
                // clips (capture false, paused true); stopSequence leaves both false, which Start
                // accepts.
                if (!capture && paused) {
                    owner.errorMessage("Please Stop current sequence first."); return;
                }
                if (capture && !paused) {
                    owner.errorMessage("Please Stop current sequence first."); return;
                }
                then = DateTime.Now;
                // createSequenceFolder rethrows on failure, so the catch below ends Start before
                // any sequence state is set.
                createSequenceFolder();
                // The base name is the prefix followed by the year, then two-digit month, day,
                // hour, minute and second.
                sequenceBaseName = owner.videoSettings.textBoxPrefix.Text + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                if (owner.settingsForm.checkBoxSnapshots.Checked) {
                    imageFolder = sequenceFolder + "/Images";
                    Directory.CreateDirectory(imageFolder);
                }
                // A count of 0 from the exposure form is treated as one exposure per point.
                if (checkBoxExposure.Checked) {
                    exposureS = owner.exposureForm.exposureCount;
                    if (exposureS == 0) { exposureS = 1; }
                }
                else { exposureS = 1; }
                // Index 0 is the placeholder, so Count minus 1 is the number of stored points;
                // having none counts as one point.
                monPointS = pointsDECL.Count - 1;
                if (monPointS == 0) { monPointS = 1; }
                clipS = 0;
                toolStripStatusLabelX.Text = "Videos captured: " + clipS.ToString();
                owner.log("ClipS = " + clipS.ToString() + " Points = " + monPointS.ToString() + " Exposures = " + exposureS.ToString());
                clip = 0;
                totalTime = 0;
                // Both flags are true only until startVideo runs, which clears paused.
                capture = true;
                paused = true;
                this.toolStripButtonStart.ForeColor = Color.Red;
                levelStart = owner.histogram.meanRGB;
                this.cutoffSet = true;
                recordedTime = 1;
                pausedTime = 0;
                startVideo();
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void createSequenceFolder() {
            try {
                // A per-start Sequence folder is made unless videos go to the shared folder and no
                // snapshots are kept. With the videos box checked, videos go to
                // topFolderCapture/Videos; otherwise they go inside the sequence folder.
                if (!owner.settingsForm.checkBoxVideos.Checked || owner.settingsForm.checkBoxSnapshots.Checked) {
                    sequenceFolder = owner.topFolderCapture + "/Sequence " + (DateTime.Now.Year).ToString() + (DateTime.Now.Month).ToString("00") + (DateTime.Now.Day).ToString("00") + (DateTime.Now.Hour).ToString("00") + (DateTime.Now.Minute).ToString("00") + (DateTime.Now.Second).ToString("00");
                    Directory.CreateDirectory(sequenceFolder);
                }
                if (owner.settingsForm.checkBoxVideos.Checked) {
                    owner.videoFolder = owner.topFolderCapture + "/Videos";
                    Directory.CreateDirectory(owner.videoFolder);
                }
                else {
                    owner.videoFolder = sequenceFolder + "/Videos";
                    Directory.CreateDirectory(owner.videoFolder);
                }
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
                // Rethrows after reporting so that Start aborts.
                throw;
            }
        }

        private void timerVideo_Tick(object sender, EventArgs e) {
            try {
                if (capture) {
                    // With a 10-second clip, recordedTime goes from 1 to 10 over the first nine
                    // ticks and the tenth tick ends the clip. The clip length minimum of 1 keeps
                    // the divisor nonzero; at recordedTime 4 the bar shows 3 of 10, 30% of
                    // Maximum.
                    if (recordedTime < numericUpDownVideoLength.Value && capture) {
                        recordedTime++;
                        owner.statusMessage("Recorded " + (recordedTime - 1).ToString() + " seconds of " + numericUpDownVideoLength.Value.ToString());
                        owner.toolStripProgressBar1.Value = owner.toolStripProgressBar1.Maximum * (recordedTime - 1) / (int)numericUpDownVideoLength.Value;
                        return;
                    }
                    // The clip ends only when the previewer reports Selected; otherwise nothing
                    // happens and the check repeats on the next tick.
                    if (owner.m_Previewer.Selected) {
                        owner.m_Previewer.StopCapture();
                        clipS++;
                        toolStripStatusLabelX.Text = "Videos captured: " + clipS.ToString();
                        now = DateTime.Now;
                        TimeSpan timeDiff = now - then;
                        // Minutes are truncated, so 1 minute 59 seconds counts as 1.
                        totalTime = (int)timeDiff.TotalMinutes;
                        toolStripStatusLabelY.Text = "Minutes elapsed: " + totalTime.ToString();
                        // Limits are checked only when a clip ends, so a clip runs its full length
                        // even if the time limit passes during it.
                        if (clipS >= numericUpDownClips.Value) { stopSequence(); return; }
                        if (totalTime >= numericUpDownTime.Value) { stopSequence(); return; }
                        // A nonzero pause hands control to timerPause, with capture false and
                        // paused true marking the gap; with a pause of 0 the next clip starts at
                        // once.
                        if (numericUpDownVideoPause.Value > 0 && !paused) {
                            timerVideo.Stop();
                            timerPause.Start();
                            capture = false;
                            paused = true;
                            return;
                        }
                        startVideo();
                    }
                }
                else if (owner.m_Previewer.Capturing) {
                    stopSequence();
                }
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Leaves both flags false, the idle state Start accepts, and stops both timers so that no
        /// tick starts another clip.
        /// </summary>
        private void stopSequence() {
            try {
                owner.m_Previewer.StopCapture();
                owner.statusMessage("Finished video capture.");
                toolStripStatusLabelX.Text = "Videos captured: " + clipS.ToString();
                capture = false;
                paused = false;
                timerVideo.Stop();
                timerPause.Stop();
                toolStripButtonStart.Text = "Start";
                toolStripButtonStart.ForeColor = Color.Green;
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Picks the next point and exposure from clip, moves the mount and loads exposure settings
        /// as needed, and names the output. It then records unless the brightness check rejects the
        /// frame; in that case it queues itself again through owner.BeginInvoke.
        /// </summary>
        private void startVideo()
        {
            try
            {
                // After as many skipped starts as one full cycle has slots, waits one second on
                // the calling thread before going on.
                if (failCount == exposureS * monPointS)
                {
                    owner.log("Paused for failcount.");
                    System.Threading.Thread.Sleep(1000);
                    owner.log("Restarted after failcount.");
                }
                // Stopping the timer keeps setup time out of the recorded seconds; it is restarted
                // at the end unless Stop was pressed.
                timerVideo.Stop();                                  // Kill timer for setup duration
                clip++;
                if (exposureS == 1 && monPointS == 1)
                {
                    monPoint = 1;
                    exposure = 1;
                    // Single shots, no monitor points
                }
                else if (exposureS == 1 && monPointS > 1)
                {
                    // With 3 points, clips 1 to 4 give points 1, 2, 3, 1.
                    monPoint = clip % monPointS; if (monPoint == 0) { monPoint = monPointS; }
                    exposure = 1;
                    // Single shots at each point
                }
                else
                {
                    // Each point gets all its exposures before the next point. With 2 points and 3
                    // exposures, clip 5 gives ST 5, point ceil(5/3) = 2 and exposure 5 % 3 = 2.
                    // Clip 6 gives point 2, exposure 3, and clip 7 gives ST 1, point 1, exposure
                    // 1.
                    int ST = clip % (monPointS * exposureS); if (ST == 0) { ST = monPointS * exposureS; }
                    monPoint = (int)Math.Ceiling(ST / (Decimal)exposureS);
                    exposure = clip % exposureS;
                    if (exposure == 0) { exposure = exposureS; }
                }
                // The start of each cycle clears the skip count.
                if (monPoint == 1 && exposure == 1)
                    failCount = 0;
                owner.log("V" + clip.ToString() + " P" + monPoint.ToString() + " E" + exposure.ToString());
                this.toolStripStatusLabelExposure.Text = "Exposure " + exposure.ToString();
                this.toolStripStatusLabelPoint.Text = "Point " + monPoint.ToString();
                // Initial coordinates are taken once per sequence, before any move.
                if (clip == 1)
                    owner.scopeForm.calculateInitialCoordinates();
                if (monPointS > 1 && exposure == 1)
                    gotoMonPoint(monPoint); // Else leave sesssion mount at current monPoint
                if (exposureS > 1)
                    owner.exposureForm.loadExposure(exposure);
                if (checkBoxIndex.Checked)
                {
                    // Indexed names use clip padded to six digits, so clip 5 gives 000005; because
                    // clip also counts skipped starts, the numbers can have gaps. Otherwise the
                    // current hour, minute and second are used.
                    fileName = owner.videoFolder + "/" + sequenceBaseName + " P" + monPoint.ToString() + " X" + exposure.ToString() + " " + clip.ToString("000000") + ".avi";
                    owner.m_Previewer.SetNextFilename(fileName);
                }
                else
                {
                    fileName = owner.videoFolder + "/" + sequenceBaseName + " P" + monPoint.ToString() + " X" + exposure.ToString() + " " + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") + ".avi";
                    owner.m_Previewer.SetNextFilename(fileName);
                }
                // The grabbed preview frame serves both the optional PNG snapshot and the
                // brightness check, and is disposed below.
                Bitmap image = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                string saveFile;
                if (owner.settingsForm.checkBoxSnapshots.Checked)
                {
                    if (checkBoxIndex.Checked)
                        saveFile = imageFolder + "/" + sequenceBaseName + " P" + monPoint.ToString() + " X" + exposure.ToString() + " " + clip.ToString("000000") + ".png";
                    else
                        saveFile = imageFolder + "/" + sequenceBaseName + " P" + monPoint.ToString() + " X" + exposure.ToString() + " " + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") + ".png";
                    image.Save(saveFile, System.Drawing.Imaging.ImageFormat.Png);
                }
                // With exposure options on, a frame mean above the high cutoff or below the low
                // cutoff skips this slot. The skip is counted and startVideo is queued rather than
                // called directly, so this call finishes first, and the queued call moves to the
                // next clip number.
                if (checkBoxExposure.Checked && owner.histogram.getMean(image) > (Double)owner.exposureForm.numericUpDownSkipHi.Value)
                {
                    owner.warningMessage("Video is brighter than high cutoff level - no capture.");
                    failCount++;
                    Application.DoEvents();
                    owner.BeginInvoke(new MethodInvoker(delegate { if (!stopPressed) startVideo(); }));
                }
                else if (checkBoxExposure.Checked && owner.histogram.getMean(image) < (Double)owner.exposureForm.numericUpDownSkipLo.Value)
                {
                    owner.warningMessage("Video is darker than low cutoff level - no capture.");
                    failCount++;
                    Application.DoEvents();
                    owner.BeginInvoke(new MethodInvoker(delegate { if (!stopPressed) startVideo(); }));
                }
                else
                {
                    owner.m_Previewer.StartCapture();
                    owner.statusMessage("Capturing clip: " + fileName);
                    recordedTime = 1;
                }
                image.Dispose();
                // paused is cleared in both branches, so a skipped start also ends the gap state.
                paused = false;
                now = DateTime.Now;
                TimeSpan timeDiff = now - then;
                totalTime = (int)timeDiff.TotalMinutes;
                toolStripStatusLabelY.Text = "Minutes elapsed: " + totalTime.ToString();
                // Move on to next exposure so that timerVideo doesn't turn capture off.
                if (!stopPressed)
                {
                    // In the skip case, the queued retry stops the timer started here again when
                    // it enters.
                    recordedTime = 1;
                    timerVideo.Start();
                    capture = true;
                }
            }
            catch (Exception err)
            {
                owner.errorMessage("Sequence startVideo: " + err.Message); owner.log(err.ToString());
            }
        }

        /// <summary>
        /// calculateDeltaCoordinates runs first so that the stored coordinates are shifted by the
        /// scope form's current deltaRA and deltaDECL.
        /// </summary>
        private void gotoMonPoint(int monPoint) {
            try {
                owner.log("Moving to monitor point " + monPoint.ToString());
                owner.scopeForm.calculateDeltaCoordinates();
                owner.scopeForm.gotoCoordinates((Double)pointsRA[monPoint] + owner.scopeForm.deltaRA,
                    (Double)pointsDECL[monPoint] + owner.scopeForm.deltaDECL);
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        /// <summary>
        /// The gap ends on the tick where pausedTime exceeds the pause. A 5-second pause shows 5
        /// down to 1 seconds, with the bar falling from full to one fifth, and restarts on the
        /// sixth tick. This runs only for a nonzero pause, so the divisor is never zero.
        /// </summary>
        private void timerPause_Tick(object sender, EventArgs e) {
            try {
                pausedTime++;
                if (pausedTime > numericUpDownVideoPause.Value) {
                    owner.toolStripProgressBar1.Value = 0;
                    timerPause.Stop();
                    pausedTime = 0;
                    capture = true;
                    paused = false;
                    startVideo();
                    // startVideo has just set totalTime from the wall clock; this adds the pause,
                    // and the next clip end recomputes it from the wall clock.
                    totalTime += (int)numericUpDownVideoPause.Value;
                }
                else {
                    owner.statusMessage("Paused between captures, " + ((int)numericUpDownVideoPause.Value - pausedTime + 1).ToString() + " seconds before start of next capture.");
                    owner.toolStripProgressBar1.Value = owner.toolStripProgressBar1.Maximum * ((int)numericUpDownVideoPause.Value - pausedTime + 1) / (int)numericUpDownVideoPause.Value;
                }
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void VideoSettings_MouseEnter(object sender, System.EventArgs e) {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e) {
            this.Focus();
        }

        private void VideoSettings_Resize(object sender, EventArgs e) {
            try {
                reDraw();
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void numericUpDownSkipPC_ValueChanged(object sender, EventArgs e) {
        }

        public void colorLevelBar() {
            try {
            }
            catch (Exception err) {
                owner.errorMessage("ColorLevelBar: " + err.Message); owner.log(err.ToString());
            }
        }

        private void numericUpDownPoints_ValueChanged(object sender, EventArgs e) {
            try {
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void buttonGoTo_Click(object sender, EventArgs e) {
            try {
                // A Count of 1 means only the placeholder is present. Goes to the stored
                // coordinates without the delta offsets that gotoMonPoint adds.
                if (pointsDECL.Count == 1) { owner.warningMessage("No monitor points have been selected yet."); return; }
                owner.scopeForm.gotoCoordinates((Double)pointsRA[(int)numericUpDownPoint.Value], (Double)pointsDECL[(int)numericUpDownPoint.Value]);
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Stores the mount's current position as a new point and selects it. The selector's
        /// maximum tracks the point count, and a minimum of 1 keeps the placeholder out of reach.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            try {
                pointsRA.Add(owner.scopeForm.scope.RightAscension);
                pointsDECL.Add(owner.scopeForm.scope.Declination);
                owner.statusMessage("Monitor point " + (pointsRA.Count - 1).ToString() + " added at RA " + pointsRA[pointsRA.Count - 1] + ", Decl " + pointsDECL[pointsRA.Count - 1]);
                label5.Text = "Number of points = " + (pointsDECL.Count - 1).ToString();
                numericUpDownPoint.Maximum++;
                numericUpDownPoint.Minimum = 1;
                numericUpDownPoint.Value = numericUpDownPoint.Maximum;
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            try {
                if (pointsDECL.Count == 1) { owner.warningMessage("No monitor points have been selected yet."); return; }
                // Removing from both lists keeps them parallel; the points after it shift down one
                // number.
                pointsRA.RemoveAt((int)numericUpDownPoint.Value);
                pointsDECL.RemoveAt((int)numericUpDownPoint.Value);
                owner.statusMessage("Monitor point " + ((int)numericUpDownPoint.Value).ToString() + " removed.");
                label5.Text = "Number of points = " + (pointsDECL.Count - 1).ToString();
                numericUpDownPoint.Minimum = 1;
                numericUpDownPoint.Maximum--;
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void toolStripButtonSingle_Click(object sender, EventArgs e) {
            // Set same exposures value as exposures form value
            try {
                // Sets the clip limit to one clip per exposure setting, or to 1 without exposure
                // options, so with a single point one pass ends the sequence.
                if (checkBoxExposure.Checked && owner.exposureForm.exposureCount > 0) {
                    numericUpDownClips.Value = owner.exposureForm.exposureCount;
                }
                else { numericUpDownClips.Value = 1; }
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        private void VideoSettings_Shown(object sender, EventArgs e) {
            try {
                // Places the form 40 pixels in from the owner's right edge and 100 pixels down on
                // first show only, so later shows keep the position the user chose.
                if (firstShow) {
                    Left = owner.Right - Width - 40;
                    Top = 100;
                    Refresh();
                    firstShow = false;
                }
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        public void toolStripButtonStopCapture_Click(object sender, EventArgs e) {
            try {
                // Set before stopSequence so that a retry already queued by startVideo finds it
                // and does nothing.
                stopPressed = true;
                stopSequence();
            }
            catch (Exception err) {
                owner.errorMessage(err.Message); owner.log(err.ToString());
            }
        }

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both timers tick every 1000 ms. Defaults are 10-second clips, no pause, up to 10000
        /// clips, a 1000-minute limit and the prefix DSSR_. The point selector starts with a
        /// maximum of 0 until a point is added.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoSettings));
            this.numericUpDownVideoLength = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownVideoPause = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxIndex = new System.Windows.Forms.CheckBox();
            this.numericUpDownClips = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownTime = new System.Windows.Forms.NumericUpDown();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelX = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1Hide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopCapture = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSingle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.timerVideo = new System.Windows.Forms.Timer(this.components);
            this.timerPause = new System.Windows.Forms.Timer(this.components);
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBarLevel = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelLevel = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkBoxExposure = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownPoint = new System.Windows.Forms.NumericUpDown();
            this.buttonGoTo = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelPoint = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelExposure = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClips)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoint)).BeginInit();
            this.statusStrip3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownVideoLength
            // 
            this.numericUpDownVideoLength.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownVideoLength.Location = new System.Drawing.Point(198, 29);
            this.numericUpDownVideoLength.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDownVideoLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownVideoLength.Name = "numericUpDownVideoLength";
            this.numericUpDownVideoLength.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownVideoLength.TabIndex = 0;
            this.numericUpDownVideoLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownVideoLength.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownVideoLength.ValueChanged += new System.EventHandler(this.numericUpDownVideoLength_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Length of video clips (seconds)";
            // 
            // numericUpDownVideoPause
            // 
            this.numericUpDownVideoPause.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownVideoPause.Location = new System.Drawing.Point(198, 53);
            this.numericUpDownVideoPause.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownVideoPause.Name = "numericUpDownVideoPause";
            this.numericUpDownVideoPause.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownVideoPause.TabIndex = 1;
            this.numericUpDownVideoPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownVideoPause.ValueChanged += new System.EventHandler(this.numericUpDownVideoPause_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(183, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Pause between video clips (seconds)";
            // 
            // checkBoxIndex
            // 
            this.checkBoxIndex.AutoSize = true;
            this.checkBoxIndex.Location = new System.Drawing.Point(9, 130);
            this.checkBoxIndex.Name = "checkBoxIndex";
            this.checkBoxIndex.Size = new System.Drawing.Size(178, 17);
            this.checkBoxIndex.TabIndex = 4;
            this.checkBoxIndex.Text = "Add index instead of timestamp?";
            this.checkBoxIndex.UseVisualStyleBackColor = true;
            // 
            // numericUpDownClips
            // 
            this.numericUpDownClips.Location = new System.Drawing.Point(198, 77);
            this.numericUpDownClips.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownClips.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownClips.Name = "numericUpDownClips";
            this.numericUpDownClips.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownClips.TabIndex = 2;
            this.numericUpDownClips.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownClips.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Maximum clips to capture ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Stop capture after time (minutes)";
            // 
            // numericUpDownTime
            // 
            this.numericUpDownTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownTime.Location = new System.Drawing.Point(198, 101);
            this.numericUpDownTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTime.Name = "numericUpDownTime";
            this.numericUpDownTime.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownTime.TabIndex = 3;
            this.numericUpDownTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelX,
            this.toolStripStatusLabelY});
            this.statusStrip1.Location = new System.Drawing.Point(0, 311);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(260, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelX
            // 
            this.toolStripStatusLabelX.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabelX.Name = "toolStripStatusLabelX";
            this.toolStripStatusLabelX.Size = new System.Drawing.Size(122, 19);
            this.toolStripStatusLabelX.Spring = true;
            this.toolStripStatusLabelX.Text = "Videos captured: 0";
            // 
            // toolStripStatusLabelY
            // 
            this.toolStripStatusLabelY.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabelY.Name = "toolStripStatusLabelY";
            this.toolStripStatusLabelY.Size = new System.Drawing.Size(122, 19);
            this.toolStripStatusLabelY.Spring = true;
            this.toolStripStatusLabelY.Text = "Minutes elapsed: 0";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1Hide,
            this.toolStripButtonStart,
            this.toolStripButtonStopCapture,
            this.toolStripButtonSingle,
            this.toolStripButtonSTOP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(260, 25);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButton1Hide
            // 
            this.toolStripButton1Hide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1Hide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1Hide.Image")));
            this.toolStripButton1Hide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1Hide.Name = "toolStripButton1Hide";
            this.toolStripButton1Hide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton1Hide.Text = "Hide";
            this.toolStripButton1Hide.Click += new System.EventHandler(this.toolStripButton1Hide_Click);
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStart.Image")));
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStart.Text = "Start";
            this.toolStripButtonStart.ToolTipText = "Start capture";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonStopCapture
            // 
            this.toolStripButtonStopCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopCapture.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStopCapture.Image")));
            this.toolStripButtonStopCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStopCapture.Name = "toolStripButtonStopCapture";
            this.toolStripButtonStopCapture.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStopCapture.Text = "Stop";
            this.toolStripButtonStopCapture.ToolTipText = "Stop capture";
            this.toolStripButtonStopCapture.Click += new System.EventHandler(this.toolStripButtonStopCapture_Click);
            // 
            // toolStripButtonSingle
            // 
            this.toolStripButtonSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSingle.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSingle.Image")));
            this.toolStripButtonSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSingle.Name = "toolStripButtonSingle";
            this.toolStripButtonSingle.Size = new System.Drawing.Size(43, 22);
            this.toolStripButtonSingle.Text = "Single";
            this.toolStripButtonSingle.ToolTipText = "Configure settings for single shots";
            this.toolStripButtonSingle.Click += new System.EventHandler(this.toolStripButtonSingle_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // timerVideo
            // 
            this.timerVideo.Interval = 1000;
            this.timerVideo.Tick += new System.EventHandler(this.timerVideo_Tick);
            // 
            // timerPause
            // 
            this.timerPause.Interval = 1000;
            this.timerPause.Tick += new System.EventHandler(this.timerPause_Tick);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarLevel,
            this.toolStripStatusLabelLevel});
            this.statusStrip2.Location = new System.Drawing.Point(0, 289);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(260, 22);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 20;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripProgressBarLevel
            // 
            this.toolStripProgressBarLevel.AutoSize = false;
            this.toolStripProgressBarLevel.Maximum = 255;
            this.toolStripProgressBarLevel.Name = "toolStripProgressBarLevel";
            this.toolStripProgressBarLevel.Size = new System.Drawing.Size(200, 16);
            this.toolStripProgressBarLevel.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabelLevel
            // 
            this.toolStripStatusLabelLevel.Name = "toolStripStatusLabelLevel";
            this.toolStripStatusLabelLevel.Size = new System.Drawing.Size(34, 17);
            this.toolStripStatusLabelLevel.Text = "Level";
            // 
            // checkBoxExposure
            // 
            this.checkBoxExposure.AutoSize = true;
            this.checkBoxExposure.Location = new System.Drawing.Point(9, 149);
            this.checkBoxExposure.Name = "checkBoxExposure";
            this.checkBoxExposure.Size = new System.Drawing.Size(226, 17);
            this.checkBoxExposure.TabIndex = 5;
            this.checkBoxExposure.Text = "Apply options on exposure settings dialog?";
            this.checkBoxExposure.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(127, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Number of points = 0";
            // 
            // numericUpDownPoint
            // 
            this.numericUpDownPoint.Location = new System.Drawing.Point(181, 44);
            this.numericUpDownPoint.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownPoint.Name = "numericUpDownPoint";
            this.numericUpDownPoint.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPoint.TabIndex = 3;
            this.numericUpDownPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonGoTo
            // 
            this.buttonGoTo.Location = new System.Drawing.Point(10, 43);
            this.buttonGoTo.Name = "buttonGoTo";
            this.buttonGoTo.Size = new System.Drawing.Size(50, 23);
            this.buttonGoTo.TabIndex = 1;
            this.buttonGoTo.Text = "Go to";
            this.buttonGoTo.UseVisualStyleBackColor = true;
            this.buttonGoTo.Click += new System.EventHandler(this.buttonGoTo_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Add monitor point";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(136, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "point #";
            // 
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelPoint,
            this.toolStripStatusLabelExposure});
            this.statusStrip3.Location = new System.Drawing.Point(0, 265);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(260, 24);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 29;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // toolStripStatusLabelPoint
            // 
            this.toolStripStatusLabelPoint.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabelPoint.Name = "toolStripStatusLabelPoint";
            this.toolStripStatusLabelPoint.Size = new System.Drawing.Size(122, 19);
            this.toolStripStatusLabelPoint.Spring = true;
            this.toolStripStatusLabelPoint.Text = "Point: 1";
            // 
            // toolStripStatusLabelExposure
            // 
            this.toolStripStatusLabelExposure.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabelExposure.Name = "toolStripStatusLabelExposure";
            this.toolStripStatusLabelExposure.Size = new System.Drawing.Size(122, 19);
            this.toolStripStatusLabelExposure.Spring = true;
            this.toolStripStatusLabelExposure.Text = "Exposure: 1";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(82, 43);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(50, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(63, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "or";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.buttonDelete);
            this.groupBox1.Controls.Add(this.numericUpDownPoint);
            this.groupBox1.Controls.Add(this.buttonGoTo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(9, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(245, 71);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Monitor Points";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 172);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Prefix";
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(41, 169);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(213, 20);
            this.textBoxPrefix.TabIndex = 6;
            this.textBoxPrefix.Text = "DSSR_";
            // 
            // VideoSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 335);
            this.ControlBox = false;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxPrefix);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip3);
            this.Controls.Add(this.checkBoxExposure);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.numericUpDownTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownClips);
            this.Controls.Add(this.checkBoxIndex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownVideoPause);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownVideoLength);
            this.Name = "VideoSettings";
            this.Text = "Video Capture Settings";
            this.Shown += new System.EventHandler(this.VideoSettings_Shown);
            this.MouseEnter += new System.EventHandler(this.VideoSettings_MouseEnter);
            this.Resize += new System.EventHandler(this.VideoSettings_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClips)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoint)).EndInit();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
