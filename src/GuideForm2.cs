/*
 * Guides a telescope from screen captures. A rectangle around (xOriginal, yOriginal) is cut from a
 * 24bpp capture as a template, and later captures are searched for it inside a window widened by
 * the drift margin. The averaged pixel offset becomes a mount correction through the ASCOM
 * telescope held by the owner form. startGuiding builds the template and starts timerGuide; each
 * tick runs getSamples, trims the graph history queues and dispatches by method index to pulse,
 * rate, goto or direct correction. Pulse corrections are recorded, and when the target is lost
 * with SmartTrak on, smartPulseGuide replays their average rate on timerH and timerV.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.Sockets;

using ASCOM;
using ASCOM.Astrometry;
using ASCOM.Astrometry.AstroUtils;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;
using ASCOM.DriverAccess;

using AForge.Video;
using AForge.Imaging;
using AForge.Imaging.Filters;

using ALVILIO;

namespace ALVILIO {
    public class GuideForm2 : Form {

        /// <summary>
        /// Main form. Every method here reaches the mount, logging, error reporting, zoom, video
        /// size and the shared guiding flag through it, so it must be set before any other member
        /// runs.
        /// </summary>
        public Form1 owner;
        /// <summary>
        /// Created once in the constructor with this form, shown by the Target button and resized
        /// whenever the target size or drift margin changes.
        /// </summary>
        public Loupe2 loupe2;
        ScreenCapture sc;
        /// <summary>
        /// Image searched for in each capture. createTemplate cuts it, and findTemplate replaces it
        /// with the latest match once the swap interval has passed, so the template follows gradual
        /// changes in the target's look.
        /// </summary>
        Bitmap template;
        /// <summary>
        /// Copy of the matched area, sized to the target controls. It feeds the brightness-level
        /// check and becomes the template on a swap.
        /// </summary>
        public Bitmap match;
        /// <summary>
        /// Latest 24bpp capture, thresholded when B/W is on. getSamples disposes the previous one
        /// before storing a new one, and findTemplate searches and draws on this field.
        /// </summary>
        Bitmap snapshot;
        /// <summary>
        /// Search-region crop of the latest capture with the match outlined in green, shown in
        /// pictureBox1.
        /// </summary>
        Bitmap found;
        /// <summary>
        /// Screen position of the target centre. The template is cut centred here, and each
        /// sample's offset is this value minus the match centre, so a positive dX means the match
        /// lies left of this point. calibrate moves it to the last match.
        /// </summary>
        public int xOriginal;
        public int yOriginal;
        /// <summary>
        /// Centre of the best match, set by findTemplate only when a match passes both the
        /// similarity and the level test.
        /// </summary>
        int xNew;
        int yNew;
        /// <summary>
        /// Time of the last template swap. startGuiding resets it, so the first swap comes one full
        /// swap interval after the start.
        /// </summary>
        DateTime thenSwap;
        DateTime thenGuide;
        DateTime thenSample;
        DateTime nowSample;
        /// <summary>
        /// Set when the pause between samples begins; pulseGuide measures pause plus sampling time
        /// from it for the log.
        /// </summary>
        DateTime thenpausePlusSample;
        DateTime nowpausePlusSample;
        TimeSpan tsSample;

        /// <summary>
        /// True after getSamples when at least one of its captures matched. Every dispatch in
        /// timerGuide_Tick and the correction loops in adjustRates and calibrate test it.
        /// </summary>
        public bool targetFound;
        /// <summary>
        /// Mean pixel offsets from getSamples after the skew rotation, zero when nothing matched.
        /// The correction methods scale these into degrees or pulse times.
        /// </summary>
        public double meanDeltaX;
        public double meanDeltaY;
        double totalDeltaX;
        double totalDeltaY;
        double totalPulseGuideTime;
        /// <summary>
        /// Mean similarity of the best and second-best matches over the successful samples, pushed
        /// into the graph queues on each tick.
        /// </summary>
        public double meanSimilarity0;
        public double meanSimilarity1;
        /// <summary>
        /// Horizontal and vertical motor rates in degrees per second that setRateH and setRateV
        /// send to the mount.
        /// </summary>
        double rateH;
        double rateV;
        /// <summary>
        /// Baseline rates that adjustRates returns to after each correction. They are taken from
        /// the starting rates or, on alt-az mounts, measured from the change in azimuth and
        /// altitude.
        /// </summary>
        double rateHI;
        double rateVI;
        /// <summary>
        /// Duration in milliseconds of the sampling step of the last guide tick, shown in
        /// StatusLabelSearch.
        /// </summary>
        int timeSample; 
        /// <summary>
        /// Guide rates in degrees per second used to turn an angle into a pulse length. pulseGuide
        /// reads them from the mount, and the guide-rate sliders update them.
        /// </summary>
        public double pulseRateRA;
        public double pulseRateDECL;
        /// <summary>
        /// When true, ticks sample and record history but no branch corrects the mount, and
        /// startGuiding does not require a telescope.
        /// </summary>
        public bool monitoring;
        /// <summary>
        /// True while timerH and timerV replay learned pulses after the target was lost. It keeps
        /// later lost-target ticks from restarting them and is cleared once the target is found
        /// again.
        /// </summary>
        public bool smartTracking;

        /// <summary>
        /// Altitude, azimuth and time at the last rate reference. adjustRates divides the position
        /// change since then by the elapsed seconds to get the alt-az motor rates.
        /// </summary>
        double azThen;
        double altThen;
        DateTime thenAltAz;

        double coarseH;
        double mediumH;
        double fineH;

        bool directCalibrated;

        public bool debugging;
        /// <summary>
        /// True when the previous tick made a correction on a found target. Only then is the gap to
        /// the current correction added to smartrakTime, so periods with the target lost are not
        /// counted as guiding time.
        /// </summary>
        bool adjustmentMade;
        /// <summary>
        /// Time of the last correction on a found target, which starts the next smartrakTime
        /// interval.
        /// </summary>
        DateTime thenAdjust;
        /// <summary>
        /// Times of the previous timerH and timerV ticks, used to scale each pulse by how late the
        /// tick fired.
        /// </summary>
        DateTime thenTickH;
        DateTime thenTickV;
        /// <summary>
        /// Signed SmartTrak pulse lengths in milliseconds. The sign picks east or west for timerH
        /// and south or north for timerV.
        /// </summary>
        int smartTrakPulseHtime;
        int smartTrakPulseVtime;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonChooser;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.ToolStripButton toolStripButtonTest;
        private System.Windows.Forms.Timer timerGuide;
        public System.Windows.Forms.StatusStrip statusStrip3;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelLevels;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDecl;
        public System.Windows.Forms.StatusStrip statusStrip2;
        public System.Windows.Forms.ToolStripStatusLabel statusLabel;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSearch;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSpare;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel statusLabelDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPY;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TrackBar trackBarDecl;
        public System.Windows.Forms.TrackBar trackBarRA;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.NumericUpDown numericUpDownTimer;
        public System.Windows.Forms.NumericUpDown numericUpDownInitial;
        public System.Windows.Forms.NumericUpDown numericUpDownMaxRate;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSimilarity;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonRates;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.NumericUpDown numericUpDownHistory;
        public System.Windows.Forms.ToolStripComboBox toolStripComboBoxMethod;
        private System.Windows.Forms.ComboBox comboBoxH;
        private System.Windows.Forms.Button buttonHFaster;
        private System.Windows.Forms.Button buttonHSlow;
        private System.Windows.Forms.Button buttonVFaster;
        private System.Windows.Forms.Button buttonVSlow;
        private System.Windows.Forms.ComboBox comboBoxV;
        private System.Windows.Forms.Button buttonTrack;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.NumericUpDown numericUpDownOffsetV;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.NumericUpDown numericUpDownOffsetH;
        private System.Windows.Forms.ToolStripButton toolStripButtonGraph;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Button buttonBackColor;
        public System.Windows.Forms.Button buttonForeColor;
        public System.Windows.Forms.Button buttonmDVColor;
        public System.Windows.Forms.Button buttonmDHColor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.NumericUpDown numericUpDownLineFixed;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.NumericUpDown numericUpDownLineGraph;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.NumericUpDown numericUpDownGraph;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.NumericUpDown numericUpDownSkew;
        public System.Windows.Forms.NumericUpDown numericUpDownFactorV;
        public System.Windows.Forms.CheckBox checkBoxSmartTrak;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.CheckBox checkBoxFlipH;
        public System.Windows.Forms.CheckBox checkBoxFlipV;
        public System.Windows.Forms.NumericUpDown numericUpDownFactorH;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown numericUpDownSwap;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownSamples;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numericUpDownSimilarity;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown numericUpDownDrift;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown numericUpDownTarget;
        public System.Windows.Forms.Label labelDeclRate;
        public System.Windows.Forms.Label labelRARate;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.NumericUpDown numericUpDownLevelDelta;
        public System.Windows.Forms.NumericUpDown numericUpDownThreshold;
        public System.Windows.Forms.CheckBox checkBoxThreshold;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.NumericUpDown numericUpDownTargetV;
        private System.Windows.Forms.Button buttonTest;
        public System.Windows.Forms.ToolStripButton toolStripButtonStopGuiding;
        public System.Windows.Forms.CheckBox checkBoxFullScreen;
        public System.Windows.Forms.Button buttonSim1Color;
        public System.Windows.Forms.Button buttonSim2Color;
        public System.Windows.Forms.Timer timerH;
        public System.Windows.Forms.Timer timerV;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.NumericUpDown numericUpDownSmartTrakV;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.NumericUpDown numericUpDownSmartTrakH;

        /// <summary>
        /// Makes GuideForm2_Shown position the window only the first time it appears.
        /// </summary>
        bool firstShow = true;
        bool firstSetRate = true;
        /// <summary>
        /// Template counter shown in label3 and label24. startGuiding sets it to 1, and each swap
        /// in findTemplate adds one.
        /// </summary>
        int target = 2;

        /// <summary>
        /// Graph history with one entry per guide tick, trimmed to numericUpDownGraph entries in
        /// timerGuide_Tick and cleared by resetGraphVariables. The six queues are filled and
        /// trimmed together, so they stay the same length.
        /// </summary>
        public Queue<double> meanDH = new Queue<double>();
        public Queue<double> meanDV = new Queue<double>();
        public Queue<bool> foundHistory = new Queue<bool>();
        public Queue<DateTime> sampleTime = new Queue<DateTime>();
        public Queue<double> meanSimilarity0Q = new Queue<double>();
        public Queue<double> meanSimilarity1Q = new Queue<double>();

        /// <summary>
        /// SmartTrak history, trimmed to numericUpDownHistory entries. It holds the signed pulse
        /// lengths of each pulse correction and the milliseconds between consecutive corrections;
        /// smartPulseGuide derives the drift rate from their sums.
        /// </summary>
        public Queue<double> smartrakPulseH = new Queue<double>();
        public Queue<double> smartrakPulseV = new Queue<double>();
        public Queue<double> smartrakTime = new Queue<double>();

        /// <summary>
        /// The loupe and screen-capture helpers are created before InitializeComponent, and the
        /// default selections are made afterwards because the controls do not exist until then.
        /// Setting the method index fires its SelectedIndexChanged handler, which enables the
        /// SmartTrak box for pulse guiding. updateGUI runs last to size the preview to the default
        /// target and drift values.
        /// </summary>
        public GuideForm2(Form1 Form1) {
            try {
                owner = Form1;
                this.Owner = owner;
                debugging = owner.debugging;
                loupe2 = new Loupe2(this);
                sc = new ScreenCapture();
                InitializeComponent();
                // Copies the left padding into the right padding of each status strip, keeping the
                // three strips symmetric.
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
                statusStrip2.Padding = new Padding(statusStrip2.Padding.Left, statusStrip2.Padding.Top, statusStrip2.Padding.Left, statusStrip2.Padding.Bottom);
                statusStrip3.Padding = new Padding(statusStrip3.Padding.Left, statusStrip3.Padding.Top, statusStrip3.Padding.Left, statusStrip3.Padding.Bottom);
                toolStripComboBoxMethod.SelectedIndex = 0;
                // Index 5 in the step lists is 0.00001 degrees per second, the default increment
                // for the manual rate buttons.
                comboBoxH.SelectedIndex = 5;
                comboBoxV.SelectedIndex = 5;
                updateGUI();
            }
            catch (Exception ex) {
                owner.errorMessage("setRateH: " + ex.Message);
                owner.log(ex.ToString());
                owner.log(ex.ToString());
            }
        }

        #region <button and region handlers and GUI updates>

        /// <summary>
        /// Sends rateH to the mount in the form its type needs. Driver failures are reported and
        /// logged rather than thrown, so callers such as adjustRates continue with their next step.
        /// </summary>
        private void setRateH() {
            try {
                switch (owner.scopeForm.scopeType) {
                    case ScopeForm.scopeTypeEnum.scopeCelestron:

                        string commandH = null;
                        // The command encodes four times the magnitude of the rate in arcseconds
                        // per second as a high and a low byte. For a rateH of 0.004178, 4 ×
                        // 0.004178 × 3600 is about 60.2, giving high byte 0 and low byte 60.
                        double pRH = Math.Abs(rateH);
                        int highByteRH = (int)(4 * pRH * 3600 / 256);
                        int lowByteRH = (int)(4 * pRH * 3600) % 256;
                        owner.log("AZ: High = " + highByteRH.ToString() + ", low = " + lowByteRH.ToString());
                        if (rateH > 0) {
                            commandH = "" + (char)(highByteRH) + (char)(lowByteRH) + "\0\0"; 
                            owner.scopeForm.scope.CommandString(commandH, true);
                        }
                        else {
                            commandH = "" + (char)(highByteRH) + (char)(lowByteRH) + "\0\0"; 
                            owner.scopeForm.scope.CommandString(commandH, true);
                        }

                        break;

                    case ScopeForm.scopeTypeEnum.scopeGEM:

                        // ASCOM takes the RA rate as an offset from sidereal, in seconds of RA per
                        // sidereal second. The sidereal value used in getInitialTrackRates is
                        // therefore subtracted, and degrees per second become arcseconds (× 3600)
                        // and then RA seconds (÷ 15). A rateH of 0.004278 sends 0.0001 × 3600 / 15
                        // = 0.024; the log adds the sidereal value back to what the mount reports.
                        if (owner.scopeForm.scope.CanSetRightAscensionRate) {
                            owner.scopeForm.scope.RightAscensionRate = (rateH - 0.004178) * 3600 / 15;
                            owner.log("RA actual = " + (0.004178 + owner.scopeForm.scope.RightAscensionRate).ToString("0.000000"));
                        }
                        else {
                            owner.errorMessage("Unable to set RA rate for this mount.");
                        }
                        break;

                    case ScopeForm.scopeTypeEnum.scopeMeade:

                        break;
                }
                owner.log("RateH set to " + rateH.ToString("0.000000"));
            }
            catch (Exception ex) {
                owner.errorMessage("setRateH: " + ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Vertical counterpart of setRateH. On success it also shows rateV in labelDeclRate.
        /// </summary>
        private void setRateV() {
            try {
                switch (owner.scopeForm.scopeType) {
                    case ScopeForm.scopeTypeEnum.scopeCelestron:

                        string commandV = null;
                        double pRV = Math.Abs(rateV);
                        // Same byte encoding as setRateH: a rateV of 0.01 gives 4 × 0.01 × 3600 =
                        // 144, so high byte 0 and low byte 144.
                        int highByteRV = (int)(4 * pRV * 3600 / 256);
                        int lowByteRV = (int)(4 * pRV * 3600) % 256;
                        owner.log("Alt: High = " + highByteRV.ToString() + ", low = " + lowByteRV.ToString());
                        if (rateV > 0) {
                            commandV = "" + (char)highByteRV + (char)lowByteRV + "\0\0";
                            owner.scopeForm.scope.CommandString(commandV, true);
                        }
                        else {
                            commandV = "" + (char)highByteRV + (char)lowByteRV + "\0\0";
                            owner.scopeForm.scope.CommandString(commandV, true);
                        }
                        break;

                    case ScopeForm.scopeTypeEnum.scopeGEM:

                        // ASCOM takes the declination rate as an offset in arcseconds per second
                        // with no sidereal part, so degrees per second are only scaled by 3600;
                        // calibrate's 0.01 becomes 36.
                        if (owner.scopeForm.scope.CanSetDeclinationRate) {
                            owner.scopeForm.scope.DeclinationRate = rateV * 3600;
                            owner.log("DECL actual = " + owner.scopeForm.scope.DeclinationRate.ToString("0.000000"));
                        }
                        else {
                            owner.errorMessage("Unable to set Decl rate for this mount.");
                        }
                        break;

                    case ScopeForm.scopeTypeEnum.scopeMeade:

                        break;
                }
                labelDeclRate.Text = rateV.ToString("0.000000");
                owner.log("RateV set to " + rateV.ToString("0.000000"));
            }
            catch (Exception ex) {
                owner.errorMessage("setRateV: " + ex.Message);
                owner.log(ex.ToString());
                owner.log("RateV set to " + rateV.ToString("0.000000"));
            }
        }

        private void toolStripButtonHide_Click(object sender, EventArgs e) {
            try {
                this.Hide();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void GuideForm2_MouseEnter(object sender, EventArgs e) {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e) {
            this.Focus();
        }

        private void trackBarH_MouseUp(object sender, MouseEventArgs e) {
            try {

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void trackBarH_ValueChanged(object sender, EventArgs e) {
            try {

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void comboBoxH_SelectedIndexChanged(object sender, EventArgs e) {
            try {

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownRateH_ValueChanged(object sender, EventArgs e) {

        }

        private void trackBarV_MouseUp(object sender, MouseEventArgs e) {
            try {

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void trackBarV_ValueChanged(object sender, EventArgs e) {
            try {

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownRateV_ValueChanged(object sender, EventArgs e) {
            try {

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            try {

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Lets other windows that hold this form report an exception through the owner's message
        /// box and log.
        /// </summary>
        public void errorMessage(Exception loupeEx) {
            try {
                owner.errorMessage(loupeEx.Message);
                owner.log(loupeEx.ToString());
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonChooser_Click(object sender, EventArgs e) {
            try {
                loupe2.Show();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Stops all three timers first, so no guide or SmartTrak tick starts while stopping. In
        /// pulse mode it then pumps the message loop until the mount reports no pulse in progress,
        /// before turning tracking back on. Clearing owner.guiding and monitoring last makes any
        /// tick already queued return early, and getSamples leaves its loop at its next match.
        /// </summary>
        public void toolStripButtonStopGuiding_Click(object sender, EventArgs e) {
            try {
                timerGuide.Stop();
                timerH.Stop();
                timerV.Stop();
                if (monitoring) {
                    this.Text = "Monitoring stopped.";
                    owner.statusMessage("Monitoring stopped.");
                }
                else {
                    this.Text = "Please standby. Stopping guiding.";
                    if (toolStripComboBoxMethod.SelectedIndex == 0) {
                        owner.log("toolStripButtonStopGuiding activated - waiting for pulsing to stop.");
                        // Application.DoEvents keeps the window responsive during the wait, so
                        // other handlers can run inside this loop.
                        do {
                            Application.DoEvents();
                        } while (owner.scopeForm.scope.IsPulseGuiding);
                        owner.log("Pulsing stopped.");
                    }
                    this.Text = "Guiding stopped by user.";
                    owner.scopeForm.scope.Tracking = true;
                }
                owner.guiding = false;
                monitoring = false;
                owner.ezyTrakForm.Text = "Stopped";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Clears only the SmartTrak history; the graph queues keep their contents.
        /// </summary>
        private void toolStripButtonReset_Click(object sender, EventArgs e) {
            try {
                resetSmartrakVariables();
                owner.statusMessage("Guide variables have been reset.");
                this.Text = "Guide variables have been reset.";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonTarget_Click(object sender, EventArgs e) {

        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e) {
            try {
                owner.allStop();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonTest_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.Cross;
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Checks the mount (skipped when monitoring), sets the starting rates and the alt-az
        /// reference, cuts the template from a fresh capture and starts timerGuide. The order
        /// matters: the template must exist before the first tick calls findTemplate.
        /// resetSmartrakVariables also writes the window title, which the pause message then
        /// overwrites.
        /// </summary>
        internal void startGuiding() {
            try {
                // Monitoring never commands the mount, so it may run without a telescope; guiding
                // needs one.
                if ((owner.scopeForm.scope == null) && !monitoring) {
                    owner.warningMessage("No telescope has been selected.");
                    this.Refresh();
                    return;
                }
                System.Media.SystemSounds.Exclamation.Play();

                if (!monitoring){
                    // first check mount and tracking state
                    if (!owner.scopeForm.scope.Connected) {
                        owner.warningMessage("Telescope is not connected to ASCOM.");
                        this.Refresh();
                        return;
                    }
                    if (!owner.scopeForm.scope.Tracking) {
                        owner.warningMessage("Please turn on scope tracking first.");
                        this.Refresh();
                        return;
                    }

                    // Pulse guiding is replaced by motor guiding on alt-az mounts. Changing the
                    // index also fires the method handler, which turns SmartTrak off.
                    if (owner.scopeForm.altAz && (toolStripComboBoxMethod.SelectedIndex == 0)) {
                        owner.warningMessage("Motor guiding must be used for Alt-Az scopes. The correct method has been selected.");
                        toolStripComboBoxMethod.SelectedIndex = 1;
                    }
                    
                    getInitialTrackRates();  // Get approximate initial motor rates
                    altThen = owner.scopeForm.scope.Altitude;  // Get initial alt/az
                    azThen = owner.scopeForm.scope.Azimuth;
                    owner.statusMessage("Guiding started on target centre: X " + xOriginal + ", Y " + yOriginal);
                    target = 1;
                    owner.recticle.reDraw();
                    owner.ezyTrakForm.Text = "Guiding";
                }
                else {
                    owner.statusMessage("Monitoring started on target centre: X " + xOriginal + ", Y " + yOriginal);
                    target = 1;
                    owner.ezyTrakForm.Text = "Monitoring";
                }
                owner.guiding = true;

                // take a snapshot and use chosen area as template for target matching 
                Bitmap b = (Bitmap)sc.CaptureScreen();
                // The capture is redrawn into a 24bpp bitmap because AForge's exhaustive template
                // matching accepts only 8bpp grayscale or 24bpp colour images, and template and
                // snapshots must share one format.
                Bitmap snapshot = new Bitmap(b.Size.Width, b.Size.Height, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(snapshot);
                g.DrawImage(b, new Point(0, 0));
                g.Dispose();
                createTemplate(snapshot);
                updateGUI();

                // start timer
                thenAltAz = DateTime.Now;
                resetSmartrakVariables();
                thenSwap = DateTime.Now;
                thenGuide = DateTime.Now;
                thenpausePlusSample = DateTime.Now;
                // The spin box is in seconds, so 1.5 gives a 1500 ms interval. Its smallest value
                // of one thousandth of a second still gives the timer a positive interval.
                timerGuide.Interval = (int)(1000 * (double)numericUpDownTimer.Value);
                timerGuide.Start();
                this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples.";
                label3.Text = "TargetH 1";
                label24.Text = "TargetV 1";
            }
            catch (Exception ex) {
                owner.errorMessage("Guider2 startGuiding:" + ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Chooses a starting horizontal rate in degrees per second from the owner's rate list,
        /// without asking the mount; an equatorial mount's vertical rate starts at zero. Alt-az
        /// mounts start at zero on both axes, because their rates change with position and are only
        /// known once adjustRates has measured them. The chosen rates are copied into rateHI and
        /// rateVI as the baseline.
        /// </summary>
        private void getInitialTrackRates() {
            try {
                if (!owner.scopeForm.altAz) {
                    owner.log("GEM");
                    switch (owner.scopeForm.comboBoxRates.SelectedIndex) {
                        case 0: // sidereal
                            rateH = 0.004178; break;
                        case 1: // lunar
                            rateH = 0.004079; break;
                        case 2: // solar
                            rateH = 0.004167; break;
                        default: // custom
                            rateH = 0.004177; break;
                    }
                    rateV = 0;
                }
                else {
                    rateH = rateV = 0;
                }
                rateHI = rateH;
                rateVI = rateV;
                owner.log("IrH = " + rateH.ToString("0.00000000") + ", IrV = " + rateV.ToString("0.00000000"));
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Like getInitialTrackRates, but on an alt-az mount it measures the rates. It reads
        /// altitude and azimuth, sleeps for numericUpDownInitial seconds on the UI thread, and
        /// divides the change by that time; a 0.05 degree azimuth change over 10 seconds gives
        /// 0.005 degrees per second. The window does not repaint while it sleeps.
        /// </summary>
        private void setInitialTrackRates() {
            try {
                this.Text = "Please standby. Checking current motor rates.";
                if (!owner.scopeForm.altAz) {
                    owner.log("GEM");
                    switch (owner.scopeForm.comboBoxRates.SelectedIndex) {
                        case 0: // sidereal
                            rateH = 0.004178; break;
                        case 1: // lunar
                            rateH = 0.004079; break;
                        case 2: // solar
                            rateH = 0.004167; break;
                        default: // custom
                            rateH = 0.004177; break;
                    }
                    rateV = 0;
                }
                else {
                    owner.log("AltAz");
                    altThen = owner.scopeForm.scope.Altitude;
                    azThen = owner.scopeForm.scope.Azimuth;
                    Thread.Sleep(1000 * (int)numericUpDownInitial.Value);
                    rateH = (owner.scopeForm.scope.Azimuth - azThen) / (double)numericUpDownInitial.Value;
                    rateV = (owner.scopeForm.scope.Altitude - altThen) / (double)numericUpDownInitial.Value;
                    labelRARate.Text = rateH.ToString("0.000000");
                    owner.log("RateH measured at " + rateH.ToString("0.000000"));
                    labelDeclRate.Text = rateV.ToString("0.000000");
                    owner.log("RateV measured at " + rateV.ToString("0.000000"));
                }
                rateHI = rateH;
                rateVI = rateV;
                this.Text = "RateH = " + rateH.ToString("0.00000000") + ", RateV = " + rateV.ToString("0.00000000");
                owner.log("IrH = " + rateH.ToString("0.00000000") + ", IrV = " + rateV.ToString("0.00000000"));
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Cuts a Target-H by Target-V rectangle centred on (xOriginal, yOriginal); with width 50
        /// and x 300 the left edge is 275. If the rectangle reaches outside the capture, Clone
        /// throws, the error is reported and the previous template stays in use.
        /// </summary>
        private void createTemplate(Bitmap b2) {
            try {
                Rectangle r = new Rectangle(xOriginal - ((int)numericUpDownTarget.Value) / 2, yOriginal - ((int)numericUpDownTargetV.Value) / 2,
                    (int)numericUpDownTarget.Value, (int)numericUpDownTargetV.Value);
                template = b2.Clone(r, b2.PixelFormat);
                if (checkBoxThreshold.Checked) {
                    // create grayscale filter (BT709)
                    Grayscale filter = new Grayscale(0.2125, 0.7154, 0.0721);
                    // apply the filter
                    Bitmap grayImage = filter.Apply(template);
                    // thresholding
                    Threshold threshold = new Threshold((int)numericUpDownThreshold.Value);
                    // With B/W on, the template is reduced to BT709 grayscale, thresholded to pure
                    // black and white at the chosen level, then turned back into RGB. That keeps
                    // it in the 24bpp format of the snapshots, which getSamples thresholds the
                    // same way.
                    threshold.ApplyInPlace(grayImage);
                    AForge.Imaging.Filters.GrayscaleToRGB grayToRGB = new GrayscaleToRGB();
                    template = grayToRGB.Apply(grayImage);
                }
                pictureBox1.Image = template;
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the graph history so the graph starts fresh; the SmartTrak history is kept.
        /// </summary>
        public void resetGraphVariables() {
            try {
                totalPulseGuideTime = 0;
                meanDH.Clear();
                meanDV.Clear();
                foundHistory.Clear();
                sampleTime.Clear();
                meanSimilarity0Q.Clear();
                meanSimilarity1Q.Clear();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void resetSmartrakVariables() {
            try {
                smartrakPulseH.Clear();
                smartrakPulseV.Clear();
                smartrakTime.Clear();
                string s = "SmartTrak history has been cleared";
                this.Text = s;
                owner.log(s);
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Runs one guide cycle: sample, record history for the graph, then correct or, if the
        /// target was lost, start or skip SmartTrak. The timer is stopped during the cycle and
        /// restarted at its end, so the interval is the pause between cycles rather than a fixed
        /// period. A slow capture or a long pulse therefore delays the next cycle instead of
        /// stacking ticks.
        /// </summary>
        private void timerGuide_Tick(object sender, EventArgs e) {
            try {
                // A stop request reached this tick, so the timer is not restarted and mount
                // tracking is turned back on.
                if (!owner.guiding && !monitoring) {
                    timerGuide.Stop();
                    this.Text = statusLabel.Text = "Guiding stopped.";
                    owner.scopeForm.scope.Tracking = true;
                    adjustmentMade = false;
                    return;
                }

                timerGuide.Stop();
                string s = null;
                owner.log("Start sampling-------------------------------------------------------------------------");
                DateTime thenS = DateTime.Now;
                this.Text = "Taking target samples.";
                getSamples();
                DateTime nowS = DateTime.Now;
                timeSample = (int)(nowS - thenS).TotalMilliseconds;
                StatusLabelSearch.Text = "Samples = " + timeSample.ToString() + "ms";
                owner.log("Start adjustments."); 

                meanDH.Enqueue(meanDeltaX);    
                // A while loop rather than a single Dequeue, because lowering numericUpDownGraph
                // during guiding can leave several surplus entries. With 600 points allowed, the
                // 601st sample drops the oldest.
                while (meanDH.Count > numericUpDownGraph.Value) {
                    meanDH.Dequeue();
                }
                meanDV.Enqueue(meanDeltaY);  
                while (meanDV.Count > numericUpDownGraph.Value) {
                    meanDV.Dequeue();
                }
                foundHistory.Enqueue(targetFound);   
                while (foundHistory.Count > numericUpDownGraph.Value) {
                    foundHistory.Dequeue();
                }
                meanSimilarity0Q.Enqueue(meanSimilarity0);  
                while (meanSimilarity0Q.Count > numericUpDownGraph.Value) {
                    meanSimilarity0Q.Dequeue();
                }
                meanSimilarity1Q.Enqueue(meanSimilarity1);  
                while (meanSimilarity1Q.Count > numericUpDownGraph.Value) {
                    meanSimilarity1Q.Dequeue();
                }
                sampleTime.Enqueue(DateTime.Now);
                while (sampleTime.Count > numericUpDownGraph.Value) {
                    sampleTime.Dequeue();
                }
                owner.graphForm.updateGraph();

                // Monitoring never corrects. On a found target, the time since the previous
                // correction is recorded only if that tick also corrected; corrections at 0 s and
                // 3.2 s add 3200 ms.
                if (targetFound && !monitoring) {
                    if (adjustmentMade) {
                        TimeSpan d = DateTime.Now - thenAdjust;  // Time between guidance samples
                        smartrakTime.Enqueue(d.TotalMilliseconds);
                        while (smartrakTime.Count > numericUpDownHistory.Value) {
                            smartrakTime.Dequeue();
                        }
                    }
                    thenAdjust = DateTime.Now;
                    owner.log("thenAdjust = " + thenAdjust.ToLongTimeString());

                    owner.log("Autoguide target found.");
                    this.Text = "Autoguide target found.";
                    // The target is back, so any SmartTrak pulsing stops before the measured
                    // correction is applied.
                    timerH.Stop();
                    timerV.Stop();
                    smartTracking = false;
                    adjustmentMade = true;
                    // The indices follow the order of the method list: pulse, motor, goto, direct.
                    switch (toolStripComboBoxMethod.SelectedIndex) {
                        case 0: // Pulse
                            pulseGuide();
                            break;
                        case 1: // Motor
                            adjustRates();
                            break;
                        case 2: // goto
                            gotoGuide();
                            break;
                        case 3: // Direct
                            directGuide();
                            break;
                    }
                }
                else if (checkBoxSmartTrak.Checked && !monitoring) {
                    adjustmentMade = false;
                    if (toolStripComboBoxMethod.SelectedIndex == 0) {
                        s = "Target lost - SmartTracking";
                        this.Text = s;
                        owner.log(s);
                        // smartPulseGuide starts the timers only on the first lost tick; later
                        // lost ticks leave them running.
                        if (!smartTracking) {   // start separate timers for H and V pulses
                            smartPulseGuide();
                        }
                        smartTracking = true;
                        StatusLabelPX.Text = "0ms";
                        StatusLabelPY.Text = "0ms";
                        StatusLabelSpare.Text = "0ms";
                        statusLabel.Text = "SmartTracking";
                        StatusLabelLevels.Text = "0%";
                        statusLabelDX.Text = "DH = 0";
                        StatusLabelDY.Text = "DV = 0";
                    }
                    else {
                        s = "Target lost - no corrections";
                        this.Text = s;
                        owner.log(s);
                    }
                }
                else if (!targetFound && !checkBoxSmartTrak.Checked && !monitoring) {
                    smartTracking = false;
                    adjustmentMade = false;
                    s = "Target lost - no corrections";
                    this.Text = s;
                    owner.log(s);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                    StatusLabelSpare.Text = "0ms";
                    statusLabel.Text = "Target lost";
                    StatusLabelLevels.Text = "0%";
                    statusLabelDX.Text = "DH = 0";
                    StatusLabelDY.Text = "DV = 0";
                }


                thenpausePlusSample = DateTime.Now;
                owner.log("Start pause.");
                if (monitoring) {
                    this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - monitoring.";
                }
                // The interval is re-read each cycle, so a change in the spin box takes effect at
                // the next pause.
                timerGuide.Interval = (int)(1000 * (double)numericUpDownTimer.Value);
                timerGuide.Start();
                // Average throws on an empty sequence, so the summary is logged only once both
                // histories hold data.
                if (smartrakPulseH.Count > 1 && smartrakTime.Count > 0) {
                    s = "STK points:" + smartrakPulseH.Count;
                    s += " mtime:" + smartrakTime.Average().ToString("0.0");
                    s += " mpH:" + smartrakPulseH.Average().ToString("0.0");
                    s += " pHtot:" + smartrakPulseH.Sum().ToString("0.0");
                    s += " mpV:" + smartrakPulseV.Average().ToString("0.0");
                    s += " pVtot:" + smartrakPulseV.Sum().ToString("0.0");
                    s += " running:" + smartTracking.ToString();
                    s += " adjust:" + adjustmentMade.ToString();
                    owner.log(s);
                }
                Application.DoEvents();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Sends one SmartTrak pulse on the RA axis, stretched by how late this tick fired. With a
        /// 500 ms pulse, a 2000 ms interval and 2600 ms since the last tick, it pulses 500 × 2600 /
        /// 2000 = 650 ms, and integer arithmetic truncates the result. Positive values pulse east
        /// and negative values west. It then polls IsPulseGuiding every 100 ms on the UI thread
        /// until the mount is idle.
        /// </summary>
        private void timerH_Tick(object sender, EventArgs e) {
            try {
                string s = null;
                TimeSpan delta = DateTime.Now - thenTickH;
                int tDA = (int)delta.TotalMilliseconds;
                thenTickH = DateTime.Now;
                s = "timerH tick: " + "dTD:" + timerH.Interval.ToString();
                s +=  " pulseD:" + smartTrakPulseHtime.ToString();
                int tHPR = smartTrakPulseHtime*tDA/timerH.Interval;
                s +=  " dTA:" + tDA.ToString();
                s +=  " pulseA:" + tHPR.ToString();
                s+="-----------------------------------------------------";
                owner.log(s);

                DateTime thenH = DateTime.Now;
                statusLabel.Text = "Pulsing H";
                owner.log("Pulsing H");
                if (tHPR > 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, tHPR);
                    s = "E:" + tHPR.ToString() + "ms";
                    StatusLabelPX.Text = s;
                    owner.log(s);
                }
                else if (tHPR < 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(tHPR));
                    s = "W:" + tHPR.ToString() + "ms";
                    StatusLabelPX.Text = s;
                    owner.log(s);
                }
                if (tHPR == 0) {
                    s = "No H pulse...";
                    statusLabel.Text = s;
                    owner.log(s);
                    StatusLabelPX.Text = "0ms";
                }

                owner.log("Waiting for IsPulseGuidingH to turn false.");
                do {
                    Thread.Sleep(100);
                } while (owner.scopeForm.scope.IsPulseGuiding);
                owner.log("Pulsing H stopped");
                TimeSpan ts = DateTime.Now - thenH;
                s = "Pulse H = " + ts.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSpare.Text = s;
                owner.log(s);

                Application.DoEvents();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Vertical counterpart of timerH_Tick with the same late-tick scaling. Here a negative
        /// length pulses north and a positive one south, the same convention pulseGuide uses for
        /// pY.
        /// </summary>
        private void timerV_Tick(object sender, EventArgs e) {
            try {
                string s = null;
                TimeSpan delta = DateTime.Now - thenTickV;
                int tDA = (int)delta.TotalMilliseconds;
                thenTickV = DateTime.Now;
                s = "timerV tick: " + "dTD:" + timerV.Interval.ToString();
                s += " pulseD:" + smartTrakPulseVtime.ToString();
                int tVPR = smartTrakPulseVtime * tDA / timerV.Interval;
                s += " dTA:" + tDA.ToString();
                s += " pulseA:" + tVPR.ToString();
                s += "-----------------------------------------------------";
                owner.log(s);

                DateTime thenV = DateTime.Now;
                statusLabel.Text = "Pulsing V";
                owner.log("Pulsing V");
                if (tVPR < 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(tVPR));
                    s = "N:" + tVPR.ToString() + "ms";
                    StatusLabelPY.Text = s;
                    owner.log(s);
                }
                else if (tVPR > 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, tVPR);
                    s = "S:" + tVPR.ToString() + "ms";
                    StatusLabelPY.Text = s;
                    owner.log(s);
                }
                if (tVPR == 0) {
                    s = "No V pulse...";
                    statusLabel.Text = s;
                    owner.log(s);
                    StatusLabelPY.Text = "0ms";
                }

                owner.log("Waiting for IsPulseGuidingV to turn false.");
                do {
                    Thread.Sleep(100);
                } while (owner.scopeForm.scope.IsPulseGuiding);
                owner.log("Pulsing V stopped");
                TimeSpan ts = DateTime.Now - thenV;
                s = "Pulse V = " + ts.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSpare.Text = s;
                owner.log(s);

                Application.DoEvents();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Runs setInitialTrackRates and then directCalibrate, which runs it again, so on an alt-az
        /// mount the measurement sleep happens twice.
        /// </summary>
        private void directGuide() {
            try {
                owner.statusMessage("Direct guide");
                if (!directCalibrated) {
                    setInitialTrackRates();   // calibrate RA and Decl rates for each position
                    directCalibrate();      // calibrate guide program itself for each position
                }
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void directCalibrate() {
            try {
                owner.statusMessage("Direct guide calibrate");
                setInitialTrackRates();

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Converts the mean offset plus the GoTo offsets to degrees and slews by that amount.
        /// Degrees per pixel come from the field-of-view text divided by the video size, and the RA
        /// offset is divided by cos(declination) because RA degrees span less sky away from the
        /// equator. With a 0.5 degree width over 640 pixels, a 4 pixel offset at declination 60
        /// degrees is 4 × 0.00078125 / 0.5 = 0.00625 degrees, or 0.00042 hours of RA.
        /// </summary>
        private void gotoGuide() {
            try {
                string s = null;
                // double.Parse throws on text that is not a number, which ends this correction
                // through the catch.
                double angleX = (double.Parse(owner.scopeForm.textBoxFOVH.Text)) / owner.videoWidth;  // degrees per pixel
                double dRAdeg = (meanDeltaX + (double)numericUpDownOffsetH.Value) * angleX / Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180); // target correction in degrees
                double angleY = (double.Parse(owner.scopeForm.textBoxFOVV.Text)) / owner.videoHeight;  // degrees per pixel
                double dDECdeg = (meanDeltaY + (double)numericUpDownOffsetV.Value) * angleY;   // target correction in degrees
                owner.log("PixelAngleX = " + angleX.ToString("0.00000000") + ", angleX = " + dRAdeg.ToString("0.00000000") + ", PixelAngleY = " + angleY.ToString("0.00000000") + ", angleY = " + dDECdeg.ToString("0.00000000"));
                if (checkBoxFlipH.Checked) {
                    dRAdeg *= -1;
                }
                if (checkBoxFlipV.Checked) {
                    dDECdeg *= -1;
                }

                // Aggression is a percentage, and dividing by zoom converts an offset measured on
                // a magnified view back to sky angle; 100% at zoom 2 halves the move.
                dRAdeg *= (double)numericUpDownFactorH.Value / (100 * owner.zoom);
                dDECdeg *= (double)numericUpDownFactorV.Value / (100 * owner.zoom);

                owner.log("Scope pre-correction position =  " + owner.scopeForm.scope.RightAscension.ToString("0.000000") + ", " + owner.scopeForm.scope.Declination.ToString("0.000000"));
                statusLabel.Text = "GoToing. ";
                owner.log("GoToing... ");
                if ((dRAdeg == 0) && (dDECdeg == 0)) {
                    s = "No correction.";
                    this.Text = s;
                    statusLabel.Text = s;
                    owner.log(s);
                }
                else {
                    // RA is in hours, so degrees are divided by 15; declination moves opposite to
                    // the sign of the vertical offset.
                    s = "Moving scope to guide target location at " + (owner.scopeForm.scope.RightAscension + dRAdeg / 15).ToString("0.000000") + ", " + (owner.scopeForm.scope.Declination - dDECdeg).ToString("0.000000"); ;
                    owner.log(s);
                    this.Text = s;
                    owner.scopeForm.gotoCoordinates(owner.scopeForm.scope.RightAscension + dRAdeg / 15, owner.scopeForm.scope.Declination - dDECdeg);
                    owner.log("Scope post-correction position =  " + owner.scopeForm.scope.RightAscension.ToString("0.000000") + ", " + owner.scopeForm.scope.Declination.ToString("0.000000"));
                }
                StatusLabelPX.Text = dRAdeg.ToString("0.000000");
                StatusLabelPY.Text = dDECdeg.ToString("0.000000");
                this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - goto guiding";
                statusLabel.Text = "Paused... ";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Turns the mean offset into pulse lengths in milliseconds, sends them, waits for the
        /// mount to finish and records the signed lengths for SmartTrak. Pulse time is angle
        /// divided by guide rate, reduced by zoom and scaled by the aggression percentage. For
        /// example, 0.00625 degrees at a guide rate of 0.0020835 degrees per second and zoom 1
        /// gives 2999 ms, and 50% aggression makes that 1499.
        /// </summary>
        private void pulseGuide() {
            try {
                string s = null;
                DateTime thenP = DateTime.Now;
                // A driver that cannot report its guide rate falls back to 0.004167 degrees per
                // second.
                try {
                    pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
                }
                catch (Exception ex1) {
                    pulseRateRA = 0.004167;
                    owner.log(ex1.ToString());
                    owner.log("AWR pulseRateRA set to 0.00416700");
                }
                try {
                    pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;
                }
                catch (Exception ex) {
                    pulseRateDECL = 0.004167;
                    owner.log(ex.ToString());
                    owner.log("AWR pulseRateDECL set to 0.00416700");
                }
                // Rates below 1% of 0.004167 are treated as unset and replaced with half of it,
                // the same value the slider gives at 50.
                if (pulseRateRA < 0.00004167) {
                    pulseRateRA = 0.0020835;
                    owner.log("Celestron pulseRateRA set to 0.0020835");
                }
                if (pulseRateDECL < 0.00004167) {
                    pulseRateDECL = 0.0020835;  // Celestron default, assuming never set to less than 50% 
                    owner.log("Celestron pulseRateDECL set to 0.0020835");
                }
                

                double angleX = (double.Parse(owner.scopeForm.textBoxFOVH.Text)) / owner.videoWidth;  // degrees per pixel
                double dRAdeg = meanDeltaX * angleX / Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180); // target correction in degrees
                double angleY = (double.Parse(owner.scopeForm.textBoxFOVV.Text)) / owner.videoHeight;  // degrees per pixel
                double dDECdeg = meanDeltaY * angleY;   // target correction in degrees
                owner.log("videoWidth = " + owner.videoWidth.ToString() + ", videoHeight = " + owner.videoHeight.ToString());
                owner.log("PixelAngleX = " + angleX.ToString("0.00000000") + ", angleX = " + dRAdeg.ToString("0.00000000") + ", PixelAngleY = " + angleY.ToString("0.00000000") + ", angleY = " + dDECdeg.ToString("0.00000000"));
                owner.log("PulseRateRA: " + pulseRateRA.ToString("0.00000000") + ", PulseRateDECL: " + pulseRateDECL.ToString("0.00000000"));
                int pX = (int)(1000 * dRAdeg / (owner.zoom * pulseRateRA));
                int pY = (int)(1000 * dDECdeg / (owner.zoom * pulseRateDECL));
                owner.log("pulseTimeX = " + pX.ToString() + ", pulseTimeY = " + pY.ToString() + " (original)");
                pX = (int)(pX * (double)numericUpDownFactorH.Value / 100);
                pY = (int)(pY * (double)numericUpDownFactorV.Value / 100);
                owner.log("pulseTimeX = " + pX.ToString() + ", pulseTimeY = " + pY.ToString() + " (aggression)");

                if (checkBoxFlipH.Checked) {
                    pX *= -1; dRAdeg *= -1;
                }
                if (checkBoxFlipV.Checked) {
                    pY *= -1; dDECdeg *= -1;
                }
                owner.log("pulseTimeX = " + pX.ToString() + ", pulseTimeY = " + pY.ToString() + " (flips)");

                nowpausePlusSample = DateTime.Now;
                TimeSpan tspausePlusSample = nowpausePlusSample - thenpausePlusSample;
                double pausePlusSample = tspausePlusSample.TotalSeconds;
                owner.log("pausePlusSample = " + pausePlusSample.ToString());
                statusLabel.Text = "Pulsing... ";
                owner.log("Pulsing... ");
                // Both axes are started one after the other without waiting between them; the wait
                // below covers both together.
                if (pX > 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(pX));
                    s = "E:" + Math.Abs(pX).ToString() + "ms";
                    StatusLabelPX.Text = s;
                    owner.log(s);
                }
                else if (pX < 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(pX));
                    s = "W:" + Math.Abs(pX).ToString() + "ms";
                    StatusLabelPX.Text = s;
                    owner.log(s);
                }
                if (pY < 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(pY));
                    s = "N:" + Math.Abs(pY).ToString() + "ms";
                    StatusLabelPY.Text = s;
                    owner.log(s);
                }
                else if (pY > 0) {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(pY));
                    s = "S:" + Math.Abs(pY).ToString() + "ms";
                    StatusLabelPY.Text= s;
                    owner.log(s);
                }
                if ((pX == 0) && (pY == 0)) {
                    s = "No pulse...";
                    statusLabel.Text = s;
                    owner.log(s);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                }
                if (pX == 0) {
                    StatusLabelPX.Text = "0ms";
                }
                if (pY == 0) {
                    StatusLabelPY.Text = "0ms";
                }

                owner.log("Waiting for IsPulseGuiding to turn false.");
                // Polls every 100 ms on the UI thread, so the window does not repaint until the
                // mount stops.
                do {
                    Thread.Sleep(100);
                } while (owner.scopeForm.scope.IsPulseGuiding);
                owner.log("Pulsing stopped");
                TimeSpan ts = DateTime.Now - thenP;
                s = "Pulse = " + ts.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSpare.Text = s;
                owner.log(s);
                // Flags a wait much longer than the pulses. With 1500 ms east and 300 ms north,
                // anything over 3800 ms since the method began is reported; that time also
                // includes reading the guide rates.
                if ((Math.Abs(pX) + Math.Abs(pY) > 0) && (ts.TotalMilliseconds > (2000 + Math.Abs(pX) + Math.Abs(pY)))) {
                    s = "HANG !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + (Math.Abs(pX) + Math.Abs(pY)).ToString() + "(" + ts.TotalMilliseconds.ToString("0") + ")";
                    owner.log(s);
                    owner.errorMessage(s);
                }

                // The stored values are taken after aggression and flips, with zero stored when no
                // pulse was needed, so smartPulseGuide sums the pulses actually sent.
                smartrakPulseH.Enqueue(pX);
                while (smartrakPulseH.Count > numericUpDownHistory.Value) {
                    smartrakPulseH.Dequeue();
                }
                smartrakPulseV.Enqueue(pY);
                while (smartrakPulseV.Count > numericUpDownHistory.Value) {
                    smartrakPulseV.Dequeue();
                }

                double realAngleX = (pX * pulseRateRA / 1000);  // degrees
                double realAngleY = (pY * pulseRateDECL / 1000);
                owner.log("realAngleX = " + realAngleX.ToString("0.00000000") + ", realAngleY = " + realAngleY.ToString("0.00000000")
                + ", totalPulseGuideTime: " + totalPulseGuideTime.ToString("0.00000000"));

                this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - pulse guiding";
                statusLabel.Text = "Paused... ";
                this.Refresh();
                Application.DoEvents();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Estimates the drift on each axis as total pulse milliseconds divided by total
        /// milliseconds between corrections. It then picks a timer interval that delivers that
        /// drift in pulses of the configured fixed length: 3000 ms of east pulses over 60000 ms is
        /// a rate of 0.05, so 500 ms pulses go out every 500 / 0.05 = 10000 ms. A negative sum
        /// gives a negative interval, which flips the pulse sign, and the timer uses its magnitude.
        /// </summary>
        private void smartPulseGuide() {
            try {
                double totalTms = smartrakTime.Sum();
                if (totalTms == 0) {   // no time between guide corrections recorded yet: no drift rate to learn
                    return;
                }
                double pulsePerMillisecondsH = smartrakPulseH.Sum() / totalTms;
                double intervalH = (double)numericUpDownSmartTrakH.Value / pulsePerMillisecondsH;
                double pulsePerMillisecondsV = smartrakPulseV.Sum() / totalTms;
                double intervalV = (double)numericUpDownSmartTrakV.Value / pulsePerMillisecondsV;
                if (intervalH > 0) {
                    smartTrakPulseHtime = (int)numericUpDownSmartTrakH.Value;
                }
                else {
                    smartTrakPulseHtime = -(int)numericUpDownSmartTrakH.Value;
                }
                if (intervalV > 0) {
                    smartTrakPulseVtime = (int)numericUpDownSmartTrakV.Value;
                }
                else {
                    smartTrakPulseVtime = -(int)numericUpDownSmartTrakV.Value;
                }
                owner.log("SmartTrak totalTms:" + totalTms.ToString("0") 
                    + " ppmsH:" + pulsePerMillisecondsH.ToString("0.00000000")
                    + " intH:" + intervalH.ToString("0.0")
                    + " pH:" + smartTrakPulseHtime.ToString("0.0")
                    + " ppmsV:" + pulsePerMillisecondsV.ToString("0.00000000")
                    + " intV:" + intervalV.ToString("0.0")
                    + " pV:" + smartTrakPulseVtime.ToString("0.0"));
                // Logs each history row. smartrakTime can hold fewer entries than the pulse
                // queues, so the loop runs over its count.
                for (int i = 0; i < smartrakTime.Count; i++) {
                    string s1 = ",";
                    s1 += (i + 1).ToString("0000") + ",";
                    s1 += smartrakTime.ElementAt(i).ToString("0") + ",";
                    s1 += smartrakPulseH.ElementAt(i).ToString("0") + ",";
                    s1 += smartrakPulseV.ElementAt(i).ToString("0");
                    owner.log(s1);
                }

                if (pulsePerMillisecondsH != 0) {   // no net correction on an axis: no drift to follow there
                    // An interval that truncates to 0 makes the Interval setter throw; the
                    // exception is caught and logged, and the axis does not start.
                    timerH.Interval = Math.Abs((int)intervalH);
                    timerH.Start();
                }
                if (pulsePerMillisecondsV != 0) {
                    timerV.Interval = Math.Abs((int)intervalV);
                    timerV.Start();
                }
                // Marks the start, so the first tick of each timer scales its pulse by the full
                // time since this moment.
                thenTickH = thenTickV = DateTime.Now;
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Corrects by changing motor rates. On alt-az mounts it first measures the baseline rates
        /// from the position change since the last call. If there is an offset, it turns tracking
        /// off and runs one axis at baseline plus or minus the maximum rate scaled by aggression
        /// and flip. It resamples until the offset changes sign or the target is lost, restores the
        /// baseline, then repeats for the vertical axis. Finally it stores the new position
        /// reference.
        /// </summary>
        private void adjustRates() {
            try {
                TimeSpan delta = DateTime.Now - thenAltAz;
                owner.log("azNow = " + owner.scopeForm.scope.Azimuth.ToString("0.00000000"));
                owner.log("azThen = " + azThen.ToString("0.00000000"));
                owner.log("ts = " + delta.TotalSeconds.ToString("0.00000000"));
                if (owner.scopeForm.altAz) {
                    // Rates in degrees per second from the change since thenAltAz: 0.3 degrees of
                    // azimuth over 60 seconds gives 0.005.
                    rateHI = (owner.scopeForm.scope.Azimuth - azThen) / delta.TotalSeconds;
                    rateVI = (owner.scopeForm.scope.Altitude - altThen) / delta.TotalSeconds;
                    owner.log("rateHI = " + rateHI.ToString("0.00000000") + ", rateVI = " + rateVI.ToString("0.00000000"));
                }

                if ((meanDeltaX == 0) && (meanDeltaY == 0)) {
                    owner.log("No target movement: no adjustment necessary.");
                }
                else {
                    owner.scopeForm.scope.Tracking = false;
                    double aggressionH = 0.01 * (double)numericUpDownFactorH.Value;
                    double aggressionV = 0.01 * (double)numericUpDownFactorV.Value;
                    owner.log("Aggression H,V = " + aggressionH.ToString("0.000000") + ", " + aggressionV.ToString("0.000000"));

                    double flipH = 1;
                    double flipV = 1;
                    
                    if (checkBoxFlipH.Checked) {
                        flipH *= -1;
                    }
                    if (checkBoxFlipV.Checked) {
                        flipV *= -1;
                    }
                    owner.log("Flips H,V = " + flipH.ToString("0.000000") + ", " + flipV.ToString("0.000000"));
                    // The amount added to or taken from the baseline; a maximum of 0.004 at 50%
                    // aggression with Flip H gives -0.002.
                    double rH1 = (double)numericUpDownMaxRate.Value * flipH * aggressionH;
                    double rV1 = (double)numericUpDownMaxRate.Value * flipV * aggressionV;
                    // The vertical rate returns to its baseline before the horizontal correction,
                    // so only one axis is corrected at a time.
                    rateV = rateVI;
                    setRateV();
                    // With no skew, a negative mean offset means the match lies right of the
                    // target position, so the rate is raised until the sign changes.
                    if ((meanDeltaX < 0) && targetFound) {
                        this.Text = "Making horizontal corrections";
                        rateH = rateHI + rH1;
                        setRateH();
                        // If guiding is stopped, getSamples returns with meanDeltaX still at zero,
                        // which ends this loop.
                        do {
                            getSamples();
                        } while ((meanDeltaX < 0) && (targetFound));
                        rateH = rateHI;
                        setRateH();
                    }
                    else if ((meanDeltaX > 0) && targetFound) {
                        this.Text = "Making horizontal corrections";
                        rateH = rateHI - rH1;
                        setRateH();
                        do {
                            getSamples();
                        } while ((meanDeltaX > 0) && targetFound);
                        rateH = rateHI;
                        setRateH();
                    }
                    else {
                        owner.log("No horizontal target movement: no adjustment necessary.");
                        rateH = rateHI;
                        setRateH();
                    }
                    if ((meanDeltaY < 0) && targetFound) {
                        this.Text = "Making vertical corrections";
                        rateV = rateVI + rV1;
                        setRateV();
                        do {
                            getSamples();
                            // The test is inside the loop, so a zero offset also ends it,
                            // including the zero getSamples leaves when guiding stops.
                            if (meanDeltaY >= 0) 
                                break;
                        } while (targetFound);
                        rateV = rateVI;
                        setRateV();
                    }
                    else if ((meanDeltaY > 0) && targetFound) {
                        this.Text = "Making vertical corrections";
                        rateV = rateVI - rV1;
                        setRateV();
                        do {
                            getSamples();
                            if (meanDeltaY <= 0) 
                                break;
                        } while (targetFound);
                        rateV = rateVI;
                        setRateV();
                    }
                    else {
                        owner.log("No vertical target movement: no adjustment necessary.");
                    }
                    owner.log("rateH = " + rateH.ToString("0.00000000") + ", rateV = " + rateV.ToString("0.00000000"));
                    owner.scopeForm.scope.Tracking = true;
                    this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - motor guiding";
                    statusLabel.Text = "Paused... "; 
                }
                
                // New reference for the next rate measurement, taken after the corrections.
                altThen = owner.scopeForm.scope.Altitude;
                azThen = owner.scopeForm.scope.Azimuth;
                thenAltAz = DateTime.Now;
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Takes numericUpDownSamples captures and averages the offsets of those in which the
        /// template was found. With three captures and matches of dX 4 and 6 in two of them,
        /// meanDeltaX is 5 and targetFound is true. With no matches every mean is zero and
        /// targetFound is false. findTemplate adds up the similarities, which are averaged over the
        /// same count.
        /// </summary>
        public void getSamples() {
            try {
                string s = null;
                int count = 0;
                meanDeltaX = 0;   // These two variables hold the average changes in X and Y pixel positions at the end of the loop below
                meanDeltaY = 0;
                totalDeltaX = 0; // These two variables sum the changes in X and Y pixel positions in the loop below
                totalDeltaY = 0;
                meanSimilarity0 = 0;
                meanSimilarity1 = 0;
                owner.log("Sampling");
                thenSample = DateTime.Now;
                for (int i = 1; i <= numericUpDownSamples.Value; i++) {
                    Bitmap b1 = (Bitmap)sc.CaptureScreen();
                    Bitmap snapshot = new Bitmap(b1.Size.Width, b1.Size.Height, PixelFormat.Format24bppRgb);
                    Graphics g1 = Graphics.FromImage(snapshot);
                    g1.DrawImage(b1, new Point(0, 0));
                    g1.Dispose();
                    b1.Dispose();
                    // The previous capture is disposed only after the new one is ready, so
                    // findTemplate always has a valid snapshot.
                    if (this.snapshot != null) {
                        this.snapshot.Dispose();
                    }
                    this.snapshot = snapshot;

                    // After thresholding, the field holds the converted copy, and the
                    // unthresholded capture, which the local variable still references, is
                    // disposed.
                    if (checkBoxThreshold.Checked) {
                        // create grayscale filter (BT709)
                        Grayscale filter = new Grayscale(0.2125, 0.7154, 0.0721);
                        // apply the filter
                        Bitmap grayImage = filter.Apply(snapshot);
                        // thresholding
                        Threshold threshold = new Threshold((int)numericUpDownThreshold.Value);
                        threshold.ApplyInPlace(grayImage);

                        AForge.Imaging.Filters.GrayscaleToRGB grayToRGB = new GrayscaleToRGB();
                        this.snapshot = grayToRGB.Apply(grayImage);
                        grayImage.Dispose();
                        snapshot.Dispose();
                    }
                    if (findTemplate(this.snapshot)) {
                        statusLabel.Text = "Sample " + i.ToString();
                        count++;
                        int dX = xOriginal - xNew;   // dX and dY are the change in the target X and Y position for this sample
                        int dY = yOriginal - yNew;
                        totalDeltaX += dX;
                        totalDeltaY += dY;
                        s = "dH = " + dX.ToString(); statusLabelDX.Text = s;
                        s = "dV = " + dY.ToString(); StatusLabelDY.Text = s;
                        owner.log("Sample " + i.ToString() + ", dH = " + dX.ToString() + ", dV = " + dY.ToString());

                        Application.DoEvents();
                        // A stop request ends sampling early. The means stay at their reset value
                        // of zero and targetFound keeps its previous value.
                        if (!owner.guiding) {
                            owner.log("Guiding == false in getSamples.");
                            return;
                        }
                    }
                }
                owner.log("Successes = " + count.ToString());
                if (count == 0) {
                    meanDeltaX = 0;
                    meanDeltaY = 0;
                    meanSimilarity0 = 0;
                    meanSimilarity1 = 0;
                    StatusLabelMDX.Text = "mDH = " + meanDeltaX.ToString("0.0");
                    StatusLabelMDY.Text = "mDV = " + meanDeltaY.ToString("0.0");
                    owner.log("No target matches.");
                    targetFound = false;
                }
                else {
                    // Only successful samples are averaged, so a few misses do not shrink the
                    // offset.
                    meanDeltaX = totalDeltaX / count;   // get average dX
                    meanDeltaY = totalDeltaY / count;   // get average dY


                    // mean drift axis correction
                    double meanDrift = Math.Sqrt(meanDeltaX * meanDeltaX + meanDeltaY * meanDeltaY);
                    // Rotates the mean offset by minus the skew angle to line the axes up with the
                    // mount's. With an offset of (5, 0) and a skew of 90 degrees the result is
                    // about (0, -5); a skew of 0 leaves it unchanged.
                    double meanDriftAngle = Math.Atan2(meanDeltaY, meanDeltaX);
                    double driftAxis = (double)numericUpDownSkew.Value * Math.PI / 180;
                    double deltaHAngle = meanDriftAngle - driftAxis;
                    meanDeltaX = meanDrift * Math.Cos(deltaHAngle);
                    meanDeltaY = meanDrift * Math.Sin(deltaHAngle);
                    meanSimilarity0 /= count;   // get average similarity
                    meanSimilarity1 /= count;   // get average similarity
                    StatusLabelMDX.Text = "mDH = " + meanDeltaX.ToString("0.0");
                    StatusLabelMDY.Text = "mDV = " + meanDeltaY.ToString("0.0");
                    owner.log("mDH = " + meanDeltaX.ToString("0.0") + ", mDV = " + meanDeltaY.ToString("0.0"));
                    targetFound = true;
                }
                nowSample = DateTime.Now;
                tsSample = nowSample - thenSample; // Time the loop above took to execute
                s = "Search = " + tsSample.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSearch.Text = s;
                owner.log(s);
                this.Refresh();
                owner.ezyTrakForm.Redraw();
                owner.ezyTrakForm.label2.Text = "Sample " + (tsSample.TotalMilliseconds / 1000).ToString("0.000") + "sec";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Searches for the template inside the target rectangle widened by the drift margin on
        /// every side, so a 50 by 50 target with a margin of 10 is searched within 70 by 70. A
        /// match must reach the minimum similarity, given in thousandths so that 950 means 0.95.
        /// Its mean brightness must also be within the level tolerance of the template's. Only when
        /// both tests pass does it return true and set xNew and yNew.
        /// </summary>
        private bool findTemplate(Bitmap b2) {
            try {
                owner.log("Searching for guide target");
                Rectangle region = new Rectangle(xOriginal - ((int)numericUpDownTarget.Value) / 2 - (int)numericUpDownDrift.Value, yOriginal - ((int)numericUpDownTargetV.Value) / 2 - (int)numericUpDownDrift.Value, (int)numericUpDownTarget.Value + 2 * (int)numericUpDownDrift.Value, (int)numericUpDownTargetV.Value + 2 * (int)numericUpDownDrift.Value);
                ExhaustiveTemplateMatching etm = new ExhaustiveTemplateMatching((float)numericUpDownSimilarity.Value / 1000);
                myTemplateMatch ptm = new myTemplateMatch((float)numericUpDownSimilarity.Value / 1000);
                TemplateMatch[] tm;
                // With one core AForge's search is used; with more, myTemplateMatch runs with that
                // many cores.
                if (owner.settingsForm.numericUpDownCores.Value == 1) {
                    tm = etm.ProcessImage(snapshot, template, region); //find template within region
                }
                else {
                    tm = ptm.ProcessImage(snapshot, template, region, (int)owner.settingsForm.numericUpDownCores.Value);
                }

                string s = null;
                // No candidate reached the minimum similarity.
                if (tm.Length == 0) {
                    s = "No match (M)";
                    owner.ezyTrakForm.label3.Text = s;
                    toolStripStatusLabelSimilarity.Text = s;
                    owner.log(s);
                    owner.ezyTrakForm.similarity = 0;
                    owner.ezyTrakForm.similarity2 = 0;
                    owner.ezyTrakForm.Redraw();
                    return false;
                }

                BitmapData objectData = snapshot.LockBits(new Rectangle(0, 0, snapshot.Width, snapshot.Height), ImageLockMode.ReadWrite, snapshot.PixelFormat);

                // tm[0] is taken as the best match, and the crop has the target size, the same as
                // the template.
                Rectangle rm = new Rectangle(tm[0].Rectangle.Left, tm[0].Rectangle.Top, (int)numericUpDownTarget.Value, (int)numericUpDownTargetV.Value);
                snapshot.UnlockBits(objectData);
                match = snapshot.Clone(rm, snapshot.PixelFormat);

                //'levels' matching
                double tMean = owner.histogram.getMean(template);
                // Ratio of the match's mean brightness to the template's. With a tolerance of 20%
                // it must lie between 0.8 and 1.2, so a match at 130% of the template's level is
                // rejected.
                double mMean = owner.histogram.getMean(match) / tMean;
                double delta1 = (double)numericUpDownLevelDelta.Value / 100;
                StatusLabelLevels.Text = "Levels: " + (100 * mMean).ToString("0.0") + "%";
                owner.ezyTrakForm.label3.Text = "Levels " + (100 * mMean).ToString("0.0") + "%";
                if ((mMean < 1 - delta1) || (mMean > 1 + delta1)) {
                    s = "No match (L)";
                    owner.ezyTrakForm.label3.Text = s;
                    toolStripStatusLabelSimilarity.Text = s;
                    owner.log(s);
                    owner.ezyTrakForm.similarity = 0;
                    owner.ezyTrakForm.similarity2 = 0;
                    owner.ezyTrakForm.Redraw();
                    return false;
                }

                // Centre of the match rectangle, the position compared against xOriginal and
                // yOriginal.
                xNew = tm[0].Rectangle.Left + tm[0].Rectangle.Width / 2;   // centre of new match
                yNew = tm[0].Rectangle.Top + tm[0].Rectangle.Height / 2;
                s = "Best match = " + (1000*tm[0].Similarity).ToString("000.0");
                meanSimilarity0 += tm[0].Similarity;
                // highlight new match with green surround
                objectData = snapshot.LockBits(new Rectangle(0, 0, snapshot.Width, snapshot.Height), ImageLockMode.ReadWrite, snapshot.PixelFormat);
                // The outline is drawn after match was cloned, so a template taken from match on a
                // swap does not carry it.
                Drawing.Rectangle(objectData, tm[0].Rectangle, Color.Green);
                snapshot.UnlockBits(objectData);
                found = snapshot.Clone(region, snapshot.PixelFormat);

                s = "Sim: " + (1000*tm[0].Similarity).ToString("000.0");
                // The second-best similarity shows how distinct the best match is; without a
                // second candidate it counts as zero.
                if (tm.Count() > 1) {
                    s += " (" + (1000*tm[1].Similarity).ToString("000.0") + ")";
                    meanSimilarity1 += tm[1].Similarity;
                    owner.ezyTrakForm.similarity = tm[0].Similarity;
                    owner.ezyTrakForm.similarity2 = tm[1].Similarity;
                }
                else {
                    s += " (0)";
                    owner.ezyTrakForm.similarity = tm[0].Similarity;
                    owner.ezyTrakForm.similarity2 = 0;
                }
                toolStripStatusLabelSimilarity.Text = s;
                owner.log(s);

                pictureBox1.Image = found;
                TimeSpan ts = DateTime.Now - thenSwap;
                // After numericUpDownSwap seconds the latest match becomes the template. Offsets
                // are still measured from xOriginal and yOriginal, so the reference point does not
                // move.
                if ((int)ts.TotalSeconds > numericUpDownSwap.Value) {  // swap to match colour
                    template = match;
                    thenSwap = DateTime.Now;
                    target++;
                    label3.Text = "TargetH " + target.ToString();
                    label24.Text = "TargetV " + target.ToString();
                }
                return true;
            }
            catch (Exception ex) {
                // Any failure, including a search region outside the capture, counts as no match
                // for this sample.
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        }

        public void updateGUI() {
            // fits pictureBox1 to width and height of control and quadratic with border
            try {
                // The preview keeps the aspect ratio of the search region. When the region is
                // wider than tall, the preview width is groupBox2.Left minus both borders, because
                // the two client-width terms cancel; with groupBox2 at 224 and a 70 by 50 region
                // it becomes 214 by 152. Otherwise its height runs down to the top of the level
                // box.
                int dBorder = 5;
                int width = (int)numericUpDownTarget.Value + (int)numericUpDownDrift.Value * 2;
                int height = (int)numericUpDownTargetV.Value + (int)numericUpDownDrift.Value * 2;
                pictureBox1.Top = dBorder; pictureBox1.Left = dBorder;
                if (width > height) {
                    pictureBox1.Width = tabPage1.ClientSize.Width - (tabPage1.ClientSize.Width - groupBox2.Left) - 2 * dBorder;
                    pictureBox1.Height = (pictureBox1.Width * height) / width;
                }
                else {
                    pictureBox1.Height = tabPage1.ClientSize.Height - (tabPage1.ClientSize.Height - numericUpDownLevelDelta.Top) - 2 * dBorder;
                    pictureBox1.Width = (pictureBox1.Height * width) / height;
                }
                groupBox2.Top = dBorder;
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void GuideForm2_Resize(object sender, EventArgs e) {
            try {
                updateGUI();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Target-size changes resize the loupe. The drift-margin handler below also redraws
        /// owner.ezyTrakForm, because the margin changes the search region.
        /// </summary>
        private void numericUpDownTarget_ValueChanged(object sender, EventArgs e) {
            try {
                loupe2.reSize();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownDrift_ValueChanged(object sender, EventArgs e) {
            try {
                loupe2.reSize();
                owner.ezyTrakForm.Redraw();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonRates_Click(object sender, EventArgs e) {
            try {
                setInitialTrackRates();
                labelRARate.Text = "RA: " + rateH.ToString("0.000000");
                labelDeclRate.Text = "Decl: " + rateV.ToString("0.000000");
                if (owner.scopeForm.altAz) {
                    owner.scopeForm.scope.Tracking = false;
                }
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Places the window 40 pixels inside the owner's right edge and 100 pixels from the top of
        /// the screen, only on first display.
        /// </summary>
        private void GuideForm2_Shown(object sender, EventArgs e) {
            try {
                if (firstShow) {
                    Left = owner.Right - Width - 40;
                    Top = 100;
                    this.Refresh();
                    firstShow = false;
                }

            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Measures the field of view and axis flips from the target's own motion. With tracking
        /// off, the sky drifts at 15 arcseconds per second times cos(declination). Sampling
        /// continues until the offset reaches 80% of the search margin on either axis, and that
        /// distance divided by the pixel offset gives degrees per pixel. A second pass sets a
        /// declination rate of 0.01 degrees per second to find the vertical sign. The mount then
        /// tracks again and returns to its start, and the user decides whether to apply the
        /// results.
        /// </summary>
        public void calibrate() {
            try {
                if (owner.scopeForm.scope == null) {
                    owner.warningMessage("No telescope has been selected.");
                    this.Refresh();
                    return;
                }
                if (!owner.scopeForm.scope.Connected) {
                    owner.warningMessage("Telescope is not connected to ASCOM.");
                    this.Refresh();
                    return;
                }
                if (!owner.scopeForm.scope.Tracking) {
                    owner.warningMessage("Please turn on scope tracking before calibration.");
                    this.Refresh();
                    return;
                }
                // take a snapshot and use chosen area as template for target matching
                Bitmap b = (Bitmap)sc.CaptureScreen();
                Bitmap snapshot = new Bitmap(b.Size.Width, b.Size.Height, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(snapshot);
                g.DrawImage(b, new Point(0, 0));
                g.Dispose();
                createTemplate(snapshot);
                updateGUI();
                double startRA = owner.scopeForm.scope.RightAscension;
                double startDec = owner.scopeForm.scope.Declination;
                owner.statusMessage("Starting calibration routine for fields of view and FOV-H.");

                // Calculate width and height of screen FOV and check flip settings
                this.Text = "Starting calibration routine.";
                // getSamples stops early when owner.guiding is false, so it is set for both
                // measuring loops.
                owner.guiding = true;
                owner.scopeForm.scope.Tracking = false;
                decimal samples = numericUpDownSamples.Value;
                DateTime nowC = DateTime.Now;
                double dSC = 0;
                double direction = 0;
                double elapsedTime = 0;
                do {
                    getSamples();
                    // On a lost target the loop ends with the last successful values. If the first
                    // pass already failed, dSC and the elapsed time stay at zero, and the division
                    // below yields NaN rather than an exception.
                    if (!targetFound)
                        break;
                    dSC = Math.Sqrt(meanDeltaX * meanDeltaX + meanDeltaY * meanDeltaY);
                    direction = meanDeltaX;
                    elapsedTime = (DateTime.Now - nowC).TotalSeconds;
                    this.Text = "Target movement = " + dSC.ToString("0.000000");
                    owner.log("Target movement = " + dSC.ToString("0.000000"));
                    owner.log("eT = " + elapsedTime.ToString("0.000000"));
                } while ((Math.Abs(meanDeltaX) < 0.8 * (double)numericUpDownDrift.Value) && (Math.Abs(meanDeltaY) < 0.8 * (double)numericUpDownDrift.Value));

                double inDegPerSecond = 0.004166666666666667;   // 15 arcseconds per second
                double distDegree = inDegPerSecond * elapsedTime * Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180);
                owner.log("aPS = " + inDegPerSecond.ToString("0.000000") + ", aH = " + distDegree.ToString("0.000000"));
                // Worked case: 20 seconds at declination 0 is 0.0833 degrees, which over 8 pixels
                // is 0.0104 degrees per pixel, so 640 pixels at zoom 1 give a 6.67 degree width.
                // The height follows from the video aspect ratio.
                double degPerJump = distDegree / dSC;
                double fovh = owner.videoWidth * degPerJump * owner.zoom;
                double fovv = fovh * (((double)owner.videoHeight) / owner.videoWidth);

                numericUpDownSamples.Value = samples;
                bool rH = false;
                // A positive mean horizontal offset during the drift proposes Flip H; below, a
                // negative vertical offset during the declination drive proposes Flip V.
                if (direction > 0) {
                    rH = true;
                    owner.log("Flip H true.");
                }

                // Determine the vertical flip by driving the vertical axis
                owner.statusMessage("Starting calibration routine for FOV-V.");
                // The second pass measures from where the target ended up, using a template cut at
                // that point.
                xOriginal = xNew;
                yOriginal = yNew;
                b = (Bitmap)sc.CaptureScreen();
                snapshot = new Bitmap(b.Size.Width, b.Size.Height, PixelFormat.Format24bppRgb);
                g = Graphics.FromImage(snapshot);
                g.DrawImage(b, new Point(0, 0));
                g.Dispose();
                createTemplate(snapshot);
                updateGUI();
                owner.guiding = true;
                double direction2 = 0;
                // 0.01 degrees per second, which setRateV sends to an equatorial mount as 36
                // arcseconds per second.
                rateV = 0.01;
                setRateV();
                do {
                    getSamples();
                    if (!targetFound)
                        break;
                    dSC = Math.Sqrt(meanDeltaX * meanDeltaX + meanDeltaY * meanDeltaY);
                    direction2 = meanDeltaY;
                    this.Text = "Target movement = " + dSC.ToString("0.000000");
                    owner.log("Target movement = " + dSC.ToString("0.000000"));
                } while ((Math.Abs(meanDeltaX) < 0.8 * (double)numericUpDownDrift.Value) && (Math.Abs(meanDeltaY) < 0.8 * (double)numericUpDownDrift.Value));
                owner.guiding = false;
                bool rV = false;
                if (direction2 < 0) {
                    rV = true;
                    owner.log("Flip V checked.");
                }
                // The declination rate is cleared and tracking restored before the goto back to
                // the starting coordinates.
                rateV = 0;
                setRateV();
                owner.scopeForm.scope.Tracking = true;
                owner.scopeForm.gotoCoordinates(startRA, startDec);

                string results = null;
                results = "RESULTS (current settings in brackets)\r\n\r\n";
                results += "Horizontal field of view = " + fovh.ToString("0.00000") + " (" + owner.scopeForm.textBoxFOVH.Text + ") degrees\r\n";
                results += "Vertical field of view = " + fovv.ToString("0.00000") + " (" + owner.scopeForm.textBoxFOVV.Text + ") degrees\r\n";
                results += "FlipH = " + rH.ToString() + " (" + checkBoxFlipH.Checked.ToString() + ")\r\n";
                results += "FlipV = " + rV.ToString() + " (" + checkBoxFlipV.Checked.ToString() + ")\r\n";
                results += "\r\nDo you want to apply these settings?";
                if (MessageBox.Show(results, "Calibration Results", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    owner.scopeForm.textBoxFOVH.Text = fovh.ToString("0.00000");
                    owner.scopeForm.textBoxFOVV.Text = fovv.ToString("0.00000");
                    checkBoxFlipH.Checked = rH;
                    checkBoxFlipV.Checked = rV;
                    owner.statusMessage("Fields of view (degrees) set to H = " + fovh.ToString("0.00000") + ", V = " + fovv.ToString("0.00000") + ". FlipH = " + rH.ToString() + ", FlipV = " + rV.ToString()
                        + ". You may want to save these settings.");
                }
                else {
                    owner.statusMessage("Fields of view (degrees) calculated at H = " + fovh.ToString("0.00000") + ", V = " + fovv.ToString("0.00000") + ". FlipH = " + rH.ToString() + ", FlipV = " + rV.ToString());
                }
                this.Text = "Finished calibration routine.";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the mount's RA guide rate to the slider's percentage of 0.004167 degrees per
        /// second, so 50 gives 0.0020835. The rate is read back so that pulseRateRA holds what the
        /// mount accepted. For mounts that cannot set guide rates, an error is reported and nothing
        /// is changed.
        /// </summary>
        public void trackBarRA_Scroll(object sender, EventArgs e) {
            try {
                if (!owner.scopeForm.scope.CanSetGuideRates) {
                    owner.errorMessage("Unable to adjust guide rates!"); 
                    return;
                }
                owner.scopeForm.scope.GuideRateRightAscension = 0.004167 * (trackBarRA.Value / 100.0);
                pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
                string s = "RA = " + owner.scopeForm.scope.GuideRateRightAscension.ToString("0.00000000");
                labelRARate.Text = s;
                owner.log(s);
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Declination counterpart of trackBarRA_Scroll, with the same scale and read-back.
        /// </summary>
        public void trackBarDecl_Scroll(object sender, EventArgs e) {
            try {
                if (!owner.scopeForm.scope.CanSetGuideRates) {
                    owner.errorMessage("Unable to adjust guide rates!");  
                    return;
                }
                owner.scopeForm.scope.GuideRateDeclination = 0.004167 * (trackBarDecl.Value / 100.0);
                pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;
                string s = "Decl = " + owner.scopeForm.scope.GuideRateDeclination.ToString("0.00000000");
                labelDeclRate.Text = s;
                owner.log(s);
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Subtracts the step chosen in comboBoxH from rateH and sends the result; with a step of
        /// 0.00001, 0.004178 becomes 0.004168. Every entry in the step list is numeric, so the
        /// parse succeeds.
        /// </summary>
        private void buttonHSlow_Click(object sender, EventArgs e) {
            try {
                rateH -= double.Parse(comboBoxH.Text);
                setRateH();
                this.Text = "Horizontal rate set to " + rateH.ToString("0.000000") + "deg/s";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Adds the step chosen in comboBoxH to rateH and sends the result to the mount.
        /// </summary>
        private void buttonHFaster_Click(object sender, EventArgs e) {
            try {
                rateH += double.Parse(comboBoxH.Text);
                setRateH();
                this.Text = "Horizontal rate set to " + rateH.ToString("0.000000") + "deg/s";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Vertical counterparts of the horizontal step buttons, using comboBoxV and rateV.
        /// </summary>
        private void buttonVSlow_Click(object sender, EventArgs e) {
            try {
                rateV -= double.Parse(comboBoxV.Text);
                setRateV();
                this.Text = "Vertical rate set to " + rateV.ToString("0.000000") + "deg/s";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonVFaster_Click(object sender, EventArgs e) {
            try {
                rateV += double.Parse(comboBoxV.Text);
                setRateV();
                this.Text = "Vertical rate set to " + rateV.ToString("0.000000") + "deg/s";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Turns tracking on and resets rateH and rateV to their starting values without sending
        /// them to the mount; the rate labels are cleared.
        /// </summary>
        private void buttonTrack_Click(object sender, EventArgs e) {
            try {
                owner.scopeForm.scope.Tracking = true;
                this.Text = "Tracking turned back on.";
                getInitialTrackRates();  // Get approximate initial motor rates
                labelRARate.Text = "0.0";
                labelDeclRate.Text = "0.0";
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void toolStripButtonGraph_Click(object sender, EventArgs e) {
            try {
                owner.graphForm.Show();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// The colour buttons forward to the graph form's handlers, passing this form as sender and
        /// no event data.
        /// </summary>
        private void buttonBackColor_Click(object sender, EventArgs e) {
            try {
                owner.graphForm.toolStripButtonBackColor_Click(this, null); 
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonForeColor_Click(object sender, EventArgs e) {
            try {
                owner.graphForm.toolStripButtonColorGrid_Click(this, null); 
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonmDHColor_Click(object sender, EventArgs e) {
            try {
                owner.graphForm.toolStripButtonColormDH_Click(this, null); 
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonmDVColor_Click(object sender, EventArgs e) {
            try {
                owner.graphForm.toolStripButtonColormDV_Click(this, null); 
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// SmartTrak is allowed only with pulse guiding. For other methods it is unchecked as well
        /// as disabled, so timerGuide_Tick never starts the SmartTrak timers for them.
        /// </summary>
        private void toolStripComboBoxMethod_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (toolStripComboBoxMethod.SelectedIndex != 0) {
                    checkBoxSmartTrak.Enabled = false;
                    checkBoxSmartTrak.Checked = false;
                }
                else {
                    checkBoxSmartTrak.Enabled = true;
                }
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// A click hides the reticle if it is shown; otherwise it shows it with display 2 for the
        /// left button and 1 for any other button.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e) {
            try {
                if (owner.recticle.Visible) {
                    owner.recticle.Visible = false;

                }
                else {
                    if (e.Button == MouseButtons.Left) {
                        owner.recticle.display = 2;
                        owner.recticle.Visible = true;
                    }
                    else {
                        owner.recticle.display = 1;
                        owner.recticle.Visible = true;
                    }
                }
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonTest_Click(object sender, EventArgs e) {

        }

        private void buttonTest_MouseClick(object sender, MouseEventArgs e) {

        }

        /// <summary>
        /// Opens owner.ezyTrakForm on mouse-down; the Click and MouseClick handlers have empty
        /// bodies.
        /// </summary>
        private void buttonTest_MouseDown(object sender, MouseEventArgs e) {
            try {
                owner.ezyTrakForm.Show();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownTargetV_ValueChanged(object sender, EventArgs e) {
            try {
                loupe2.reSize();
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonSim1Color_Click(object sender, EventArgs e) {
            try {
                owner.graphForm.toolStripButtonColorSim0_Click(this, null);
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void buttonSim2Color_Click(object sender, EventArgs e) {
            try {
                owner.graphForm.toolStripButtonColorSim1_Click(this, null); 
            }
            catch (Exception ex) {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Disposing the designer container also disposes the three timers created with it, before
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The order of the method list fixes the indices used in
        /// timerGuide_Tick, and the order of the step lists fixes index 5 chosen in the
        /// constructor. timerH and timerV get only their Tick handlers here; smartPulseGuide sets
        /// their intervals before starting them.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideForm2));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChooser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopGuiding = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxMethod = new System.Windows.Forms.ToolStripComboBox();
            this.timerGuide = new System.Windows.Forms.Timer(this.components);
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelSimilarity = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelLevels = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDecl = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSearch = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSpare = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPY = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonTest = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.numericUpDownLevelDelta = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.checkBoxThreshold = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownTargetV = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDownSkew = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFactorV = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSmartTrak = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxFlipH = new System.Windows.Forms.CheckBox();
            this.checkBoxFlipV = new System.Windows.Forms.CheckBox();
            this.numericUpDownFactorH = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownSwap = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownSamples = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownSimilarity = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownDrift = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownTarget = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDownSmartTrakV = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownSmartTrakH = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFullScreen = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownOffsetV = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownOffsetH = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownHistory = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelDeclRate = new System.Windows.Forms.Label();
            this.labelRARate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarRA = new System.Windows.Forms.TrackBar();
            this.trackBarDecl = new System.Windows.Forms.TrackBar();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownTimer = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownInitial = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxRate = new System.Windows.Forms.NumericUpDown();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonTrack = new System.Windows.Forms.Button();
            this.buttonVFaster = new System.Windows.Forms.Button();
            this.buttonVSlow = new System.Windows.Forms.Button();
            this.comboBoxV = new System.Windows.Forms.ComboBox();
            this.buttonHFaster = new System.Windows.Forms.Button();
            this.buttonHSlow = new System.Windows.Forms.Button();
            this.comboBoxH = new System.Windows.Forms.ComboBox();
            this.buttonRates = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonSim2Color = new System.Windows.Forms.Button();
            this.buttonSim1Color = new System.Windows.Forms.Button();
            this.buttonBackColor = new System.Windows.Forms.Button();
            this.buttonForeColor = new System.Windows.Forms.Button();
            this.buttonmDVColor = new System.Windows.Forms.Button();
            this.buttonmDHColor = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownGraph = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDownLineFixed = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDownLineGraph = new System.Windows.Forms.NumericUpDown();
            this.timerH = new System.Windows.Forms.Timer(this.components);
            this.timerV = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip3.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmartTrakV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmartTrakH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistory)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRate)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonChooser,
            this.toolStripButtonStopGuiding,
            this.toolStripButtonGraph,
            this.toolStripButtonReset,
            this.toolStripButtonSTOP,
            this.toolStripButtonTest,
            this.toolStripComboBoxMethod});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(392, 25);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHide.Image")));
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonChooser
            // 
            this.toolStripButtonChooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonChooser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChooser.Image")));
            this.toolStripButtonChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChooser.Name = "toolStripButtonChooser";
            this.toolStripButtonChooser.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonChooser.Text = "Target";
            this.toolStripButtonChooser.ToolTipText = "Choose the guide target on a video window";
            this.toolStripButtonChooser.Click += new System.EventHandler(this.toolStripButtonChooser_Click);
            // 
            // toolStripButtonStopGuiding
            // 
            this.toolStripButtonStopGuiding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopGuiding.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStopGuiding.Image")));
            this.toolStripButtonStopGuiding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStopGuiding.Name = "toolStripButtonStopGuiding";
            this.toolStripButtonStopGuiding.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStopGuiding.Text = "Stop";
            this.toolStripButtonStopGuiding.ToolTipText = "Stop guiding or monitoring";
            this.toolStripButtonStopGuiding.Click += new System.EventHandler(this.toolStripButtonStopGuiding_Click);
            // 
            // toolStripButtonGraph
            // 
            this.toolStripButtonGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGraph.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGraph.Image")));
            this.toolStripButtonGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGraph.Name = "toolStripButtonGraph";
            this.toolStripButtonGraph.Size = new System.Drawing.Size(43, 22);
            this.toolStripButtonGraph.Text = "Graph";
            this.toolStripButtonGraph.ToolTipText = "Show guiding history graphs";
            this.toolStripButtonGraph.Click += new System.EventHandler(this.toolStripButtonGraph_Click);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReset.Image")));
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(39, 22);
            this.toolStripButtonReset.Text = "Reset";
            this.toolStripButtonReset.ToolTipText = "Reset SmartTrak guiding history logs";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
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
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Enabled = false;
            this.toolStripButtonTest.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTest.Image")));
            this.toolStripButtonTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new System.Drawing.Size(33, 24);
            this.toolStripButtonTest.Text = "Test";
            this.toolStripButtonTest.Visible = false;
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // toolStripComboBoxMethod
            // 
            this.toolStripComboBoxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxMethod.Items.AddRange(new object[] {
            "Pulse guide",
            "Motor guide",
            "GoTo guide",
            "Direct guide"});
            this.toolStripComboBoxMethod.Name = "toolStripComboBoxMethod";
            this.toolStripComboBoxMethod.Size = new System.Drawing.Size(100, 25);
            this.toolStripComboBoxMethod.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxMethod_SelectedIndexChanged);
            // 
            // timerGuide
            // 
            this.timerGuide.Interval = 1000;
            this.timerGuide.Tick += new System.EventHandler(this.timerGuide_Tick);
            // 
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelSimilarity,
            this.StatusLabelLevels,
            this.StatusLabelDecl});
            this.statusStrip3.Location = new System.Drawing.Point(0, 302);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(392, 24);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 34;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // toolStripStatusLabelSimilarity
            // 
            this.toolStripStatusLabelSimilarity.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelSimilarity.Name = "toolStripStatusLabelSimilarity";
            this.toolStripStatusLabelSimilarity.Size = new System.Drawing.Size(125, 19);
            this.toolStripStatusLabelSimilarity.Spring = true;
            this.toolStripStatusLabelSimilarity.Text = "Similarity";
            // 
            // StatusLabelLevels
            // 
            this.StatusLabelLevels.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelLevels.Name = "StatusLabelLevels";
            this.StatusLabelLevels.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelLevels.Spring = true;
            this.StatusLabelLevels.Text = "Levels";
            // 
            // StatusLabelDecl
            // 
            this.StatusLabelDecl.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelDecl.Name = "StatusLabelDecl";
            this.StatusLabelDecl.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelDecl.Spring = true;
            this.StatusLabelDecl.Text = "Spare";
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.StatusLabelSearch,
            this.StatusLabelSpare});
            this.statusStrip2.Location = new System.Drawing.Point(0, 326);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(392, 24);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 33;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // statusLabel
            // 
            this.statusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(125, 19);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Status";
            // 
            // StatusLabelSearch
            // 
            this.StatusLabelSearch.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelSearch.Name = "StatusLabelSearch";
            this.StatusLabelSearch.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelSearch.Spring = true;
            this.StatusLabelSearch.Text = "Sample time";
            // 
            // StatusLabelSpare
            // 
            this.StatusLabelSpare.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelSpare.Name = "StatusLabelSpare";
            this.StatusLabelSpare.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelSpare.Spring = true;
            this.StatusLabelSpare.Text = "Pulse time";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelDX,
            this.StatusLabelDY,
            this.StatusLabelMDX,
            this.StatusLabelMDY,
            this.StatusLabelPX,
            this.StatusLabelPY});
            this.statusStrip1.Location = new System.Drawing.Point(0, 350);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(392, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 32;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelDX
            // 
            this.statusLabelDX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelDX.Name = "statusLabelDX";
            this.statusLabelDX.Size = new System.Drawing.Size(62, 19);
            this.statusLabelDX.Spring = true;
            this.statusLabelDX.Text = "DH";
            // 
            // StatusLabelDY
            // 
            this.StatusLabelDY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelDY.Name = "StatusLabelDY";
            this.StatusLabelDY.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelDY.Spring = true;
            this.StatusLabelDY.Text = "DV";
            // 
            // StatusLabelMDX
            // 
            this.StatusLabelMDX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelMDX.Name = "StatusLabelMDX";
            this.StatusLabelMDX.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelMDX.Spring = true;
            this.StatusLabelMDX.Text = "~DH";
            // 
            // StatusLabelMDY
            // 
            this.StatusLabelMDY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelMDY.Name = "StatusLabelMDY";
            this.StatusLabelMDY.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelMDY.Spring = true;
            this.StatusLabelMDY.Text = "~DV";
            // 
            // StatusLabelPX
            // 
            this.StatusLabelPX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelPX.Name = "StatusLabelPX";
            this.StatusLabelPX.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelPX.Spring = true;
            this.StatusLabelPX.Text = "PH";
            // 
            // StatusLabelPY
            // 
            this.StatusLabelPY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelPY.Name = "StatusLabelPY";
            this.StatusLabelPY.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelPY.Spring = true;
            this.StatusLabelPY.Text = "PV";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(392, 277);
            this.tabControl1.TabIndex = 35;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.buttonTest);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.numericUpDownLevelDelta);
            this.tabPage1.Controls.Add(this.numericUpDownThreshold);
            this.tabPage1.Controls.Add(this.checkBoxThreshold);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(384, 251);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Guiding";
            // 
            // buttonTest
            // 
            this.buttonTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonTest.Location = new System.Drawing.Point(164, 231);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(57, 23);
            this.buttonTest.TabIndex = 53;
            this.buttonTest.Text = "EzyTrak";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            this.buttonTest.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonTest_MouseClick);
            this.buttonTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTest_MouseDown);
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(2, 212);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(82, 13);
            this.label23.TabIndex = 52;
            this.label23.Text = "Delta level +/-%";
            // 
            // numericUpDownLevelDelta
            // 
            this.numericUpDownLevelDelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDownLevelDelta.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownLevelDelta.Location = new System.Drawing.Point(88, 210);
            this.numericUpDownLevelDelta.Name = "numericUpDownLevelDelta";
            this.numericUpDownLevelDelta.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownLevelDelta.TabIndex = 51;
            this.numericUpDownLevelDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownLevelDelta.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDownThreshold.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownThreshold.Location = new System.Drawing.Point(104, 233);
            this.numericUpDownThreshold.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownThreshold.Name = "numericUpDownThreshold";
            this.numericUpDownThreshold.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownThreshold.TabIndex = 46;
            this.numericUpDownThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownThreshold.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // checkBoxThreshold
            // 
            this.checkBoxThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxThreshold.AutoSize = true;
            this.checkBoxThreshold.Location = new System.Drawing.Point(1, 235);
            this.checkBoxThreshold.Name = "checkBoxThreshold";
            this.checkBoxThreshold.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxThreshold.Size = new System.Drawing.Size(49, 17);
            this.checkBoxThreshold.TabIndex = 45;
            this.checkBoxThreshold.Text = "B/W";
            this.checkBoxThreshold.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.numericUpDownTargetV);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.numericUpDownSkew);
            this.groupBox2.Controls.Add(this.numericUpDownFactorV);
            this.groupBox2.Controls.Add(this.checkBoxSmartTrak);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.checkBoxFlipH);
            this.groupBox2.Controls.Add(this.checkBoxFlipV);
            this.groupBox2.Controls.Add(this.numericUpDownFactorH);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numericUpDownSwap);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.numericUpDownSamples);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numericUpDownSimilarity);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numericUpDownDrift);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.numericUpDownTarget);
            this.groupBox2.Location = new System.Drawing.Point(224, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(147, 240);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Guide variables";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 80);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 13);
            this.label24.TabIndex = 51;
            this.label24.Text = "Target V";
            // 
            // numericUpDownTargetV
            // 
            this.numericUpDownTargetV.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownTargetV.Location = new System.Drawing.Point(83, 77);
            this.numericUpDownTargetV.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownTargetV.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTargetV.Name = "numericUpDownTargetV";
            this.numericUpDownTargetV.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownTargetV.TabIndex = 50;
            this.numericUpDownTargetV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTargetV.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownTargetV.ValueChanged += new System.EventHandler(this.numericUpDownTargetV_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(13, 202);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 13);
            this.label22.TabIndex = 49;
            this.label22.Text = "Skew angle";
            // 
            // numericUpDownSkew
            // 
            this.numericUpDownSkew.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownSkew.Location = new System.Drawing.Point(83, 200);
            this.numericUpDownSkew.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDownSkew.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDownSkew.Name = "numericUpDownSkew";
            this.numericUpDownSkew.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSkew.TabIndex = 48;
            this.numericUpDownSkew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericUpDownFactorV
            // 
            this.numericUpDownFactorV.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownFactorV.Location = new System.Drawing.Point(83, 161);
            this.numericUpDownFactorV.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownFactorV.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFactorV.Name = "numericUpDownFactorV";
            this.numericUpDownFactorV.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownFactorV.TabIndex = 47;
            this.numericUpDownFactorV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownFactorV.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // checkBoxSmartTrak
            // 
            this.checkBoxSmartTrak.AutoSize = true;
            this.checkBoxSmartTrak.Location = new System.Drawing.Point(20, 222);
            this.checkBoxSmartTrak.Name = "checkBoxSmartTrak";
            this.checkBoxSmartTrak.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxSmartTrak.Size = new System.Drawing.Size(111, 17);
            this.checkBoxSmartTrak.TabIndex = 42;
            this.checkBoxSmartTrak.Text = "Enable SmartTrak";
            this.checkBoxSmartTrak.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 164);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 46;
            this.label10.Text = "Aggr V (%)";
            // 
            // checkBoxFlipH
            // 
            this.checkBoxFlipH.AutoSize = true;
            this.checkBoxFlipH.Location = new System.Drawing.Point(12, 184);
            this.checkBoxFlipH.Name = "checkBoxFlipH";
            this.checkBoxFlipH.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxFlipH.Size = new System.Drawing.Size(53, 17);
            this.checkBoxFlipH.TabIndex = 30;
            this.checkBoxFlipH.Text = "Flip H";
            this.checkBoxFlipH.UseVisualStyleBackColor = true;
            // 
            // checkBoxFlipV
            // 
            this.checkBoxFlipV.AutoSize = true;
            this.checkBoxFlipV.Location = new System.Drawing.Point(87, 184);
            this.checkBoxFlipV.Name = "checkBoxFlipV";
            this.checkBoxFlipV.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxFlipV.Size = new System.Drawing.Size(52, 17);
            this.checkBoxFlipV.TabIndex = 31;
            this.checkBoxFlipV.Text = "Flip V";
            this.checkBoxFlipV.UseVisualStyleBackColor = true;
            // 
            // numericUpDownFactorH
            // 
            this.numericUpDownFactorH.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownFactorH.Location = new System.Drawing.Point(83, 140);
            this.numericUpDownFactorH.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownFactorH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFactorH.Name = "numericUpDownFactorH";
            this.numericUpDownFactorH.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownFactorH.TabIndex = 45;
            this.numericUpDownFactorH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownFactorH.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Aggr H (%)";
            // 
            // numericUpDownSwap
            // 
            this.numericUpDownSwap.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownSwap.Location = new System.Drawing.Point(83, 14);
            this.numericUpDownSwap.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownSwap.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownSwap.Name = "numericUpDownSwap";
            this.numericUpDownSwap.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSwap.TabIndex = 40;
            this.numericUpDownSwap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSwap.ThousandsSeparator = true;
            this.numericUpDownSwap.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "Swap time (s)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 122);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Samples";
            // 
            // numericUpDownSamples
            // 
            this.numericUpDownSamples.Location = new System.Drawing.Point(83, 119);
            this.numericUpDownSamples.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownSamples.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownSamples.Name = "numericUpDownSamples";
            this.numericUpDownSamples.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSamples.TabIndex = 39;
            this.numericUpDownSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSamples.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Target H";
            // 
            // numericUpDownSimilarity
            // 
            this.numericUpDownSimilarity.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownSimilarity.Location = new System.Drawing.Point(83, 35);
            this.numericUpDownSimilarity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownSimilarity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownSimilarity.Name = "numericUpDownSimilarity";
            this.numericUpDownSimilarity.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSimilarity.TabIndex = 32;
            this.numericUpDownSimilarity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSimilarity.Value = new decimal(new int[] { 950, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Max search";
            // 
            // numericUpDownDrift
            // 
            this.numericUpDownDrift.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownDrift.Location = new System.Drawing.Point(83, 98);
            this.numericUpDownDrift.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownDrift.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDrift.Name = "numericUpDownDrift";
            this.numericUpDownDrift.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownDrift.TabIndex = 34;
            this.numericUpDownDrift.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownDrift.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownDrift.ValueChanged += new System.EventHandler(this.numericUpDownDrift_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Min similarity";
            // 
            // numericUpDownTarget
            // 
            this.numericUpDownTarget.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownTarget.Location = new System.Drawing.Point(83, 56);
            this.numericUpDownTarget.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownTarget.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTarget.Name = "numericUpDownTarget";
            this.numericUpDownTarget.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownTarget.TabIndex = 36;
            this.numericUpDownTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTarget.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownTarget.ValueChanged += new System.EventHandler(this.numericUpDownTarget_ValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(48, 236);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 13);
            this.label21.TabIndex = 47;
            this.label21.Text = "Threshold";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.numericUpDownSmartTrakV);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.numericUpDownSmartTrakH);
            this.tabPage2.Controls.Add(this.checkBoxFullScreen);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.numericUpDownOffsetV);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.numericUpDownOffsetH);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.numericUpDownHistory);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.numericUpDownTimer);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.numericUpDownInitial);
            this.tabPage2.Controls.Add(this.numericUpDownMaxRate);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(384, 251);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(295, 210);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(14, 13);
            this.label27.TabIndex = 55;
            this.label27.Text = "V";
            // 
            // numericUpDownSmartTrakV
            // 
            this.numericUpDownSmartTrakV.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownSmartTrakV.Location = new System.Drawing.Point(312, 208);
            this.numericUpDownSmartTrakV.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownSmartTrakV.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownSmartTrakV.Name = "numericUpDownSmartTrakV";
            this.numericUpDownSmartTrakV.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSmartTrakV.TabIndex = 54;
            this.numericUpDownSmartTrakV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSmartTrakV.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(212, 210);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(15, 13);
            this.label26.TabIndex = 53;
            this.label26.Text = "H";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(212, 190);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(152, 13);
            this.label25.TabIndex = 52;
            this.label25.Text = "SmartTrak pulse durations (ms)";
            // 
            // numericUpDownSmartTrakH
            // 
            this.numericUpDownSmartTrakH.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownSmartTrakH.Location = new System.Drawing.Point(229, 208);
            this.numericUpDownSmartTrakH.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownSmartTrakH.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownSmartTrakH.Name = "numericUpDownSmartTrakH";
            this.numericUpDownSmartTrakH.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSmartTrakH.TabIndex = 50;
            this.numericUpDownSmartTrakH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSmartTrakH.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // checkBoxFullScreen
            // 
            this.checkBoxFullScreen.AutoSize = true;
            this.checkBoxFullScreen.Location = new System.Drawing.Point(233, 156);
            this.checkBoxFullScreen.Name = "checkBoxFullScreen";
            this.checkBoxFullScreen.Size = new System.Drawing.Size(122, 17);
            this.checkBoxFullScreen.TabIndex = 49;
            this.checkBoxFullScreen.Text = "EzyTrak full screen?";
            this.checkBoxFullScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.checkBoxFullScreen.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(212, 122);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 13);
            this.label17.TabIndex = 48;
            this.label17.Text = "GoTo Offset V";
            // 
            // numericUpDownOffsetV
            // 
            this.numericUpDownOffsetV.DecimalPlaces = 3;
            this.numericUpDownOffsetV.Location = new System.Drawing.Point(297, 120);
            this.numericUpDownOffsetV.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownOffsetV.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numericUpDownOffsetV.Name = "numericUpDownOffsetV";
            this.numericUpDownOffsetV.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownOffsetV.TabIndex = 47;
            this.numericUpDownOffsetV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(212, 96);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 13);
            this.label16.TabIndex = 46;
            this.label16.Text = "GoTo Offset H";
            // 
            // numericUpDownOffsetH
            // 
            this.numericUpDownOffsetH.DecimalPlaces = 3;
            this.numericUpDownOffsetH.Location = new System.Drawing.Point(297, 94);
            this.numericUpDownOffsetH.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownOffsetH.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numericUpDownOffsetH.Name = "numericUpDownOffsetH";
            this.numericUpDownOffsetH.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownOffsetH.TabIndex = 45;
            this.numericUpDownOffsetH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(274, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 26);
            this.label15.TabIndex = 44;
            this.label15.Text = "Points to record\r\nfor SmartTrak history";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDownHistory
            // 
            this.numericUpDownHistory.Increment = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownHistory.Location = new System.Drawing.Point(297, 37);
            this.numericUpDownHistory.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownHistory.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownHistory.Name = "numericUpDownHistory";
            this.numericUpDownHistory.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownHistory.TabIndex = 43;
            this.numericUpDownHistory.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownHistory.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelDeclRate);
            this.groupBox1.Controls.Add(this.labelRARate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.trackBarRA);
            this.groupBox1.Controls.Add(this.trackBarDecl);
            this.groupBox1.Location = new System.Drawing.Point(9, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(195, 156);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pulse guider";
            // 
            // labelDeclRate
            // 
            this.labelDeclRate.AutoSize = true;
            this.labelDeclRate.Location = new System.Drawing.Point(12, 136);
            this.labelDeclRate.Name = "labelDeclRate";
            this.labelDeclRate.Size = new System.Drawing.Size(41, 13);
            this.labelDeclRate.TabIndex = 52;
            this.labelDeclRate.Text = "Decl = ";
            // 
            // labelRARate
            // 
            this.labelRARate.AutoSize = true;
            this.labelRARate.Location = new System.Drawing.Point(12, 120);
            this.labelRARate.Name = "labelRARate";
            this.labelRARate.Size = new System.Drawing.Size(34, 13);
            this.labelRARate.TabIndex = 51;
            this.labelRARate.Text = "RA = ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 52);
            this.label5.TabIndex = 32;
            this.label5.Text = "Use these sliders to set\r\nthe rates for pulse guiding. \r\nThe horizontal slider is for\r\nRA. the vertical for DECL.";
            // 
            // trackBarRA
            // 
            this.trackBarRA.Location = new System.Drawing.Point(15, 75);
            this.trackBarRA.Maximum = 100;
            this.trackBarRA.Minimum = 1;
            this.trackBarRA.Name = "trackBarRA";
            this.trackBarRA.Size = new System.Drawing.Size(104, 45);
            this.trackBarRA.TabIndex = 25;
            this.trackBarRA.TickFrequency = 10;
            this.trackBarRA.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarRA.Value = 50;
            this.trackBarRA.Scroll += new System.EventHandler(this.trackBarRA_Scroll);
            // 
            // trackBarDecl
            // 
            this.trackBarDecl.Location = new System.Drawing.Point(142, 11);
            this.trackBarDecl.Maximum = 100;
            this.trackBarDecl.Minimum = 1;
            this.trackBarDecl.Name = "trackBarDecl";
            this.trackBarDecl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarDecl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarDecl.Size = new System.Drawing.Size(45, 104);
            this.trackBarDecl.TabIndex = 27;
            this.trackBarDecl.TickFrequency = 10;
            this.trackBarDecl.Value = 50;
            this.trackBarDecl.Scroll += new System.EventHandler(this.trackBarDecl_Scroll);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(172, 13);
            this.label11.TabIndex = 41;
            this.label11.Text = "Time between guide corrections (s)";
            // 
            // numericUpDownTimer
            // 
            this.numericUpDownTimer.DecimalPlaces = 3;
            this.numericUpDownTimer.Location = new System.Drawing.Point(185, 53);
            this.numericUpDownTimer.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDownTimer.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDownTimer.Name = "numericUpDownTimer";
            this.numericUpDownTimer.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownTimer.TabIndex = 40;
            this.numericUpDownTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTimer.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Motor rate adjustment (deg/s)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Time to check motor rates (s)";
            // 
            // numericUpDownInitial
            // 
            this.numericUpDownInitial.Location = new System.Drawing.Point(185, 30);
            this.numericUpDownInitial.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.numericUpDownInitial.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownInitial.Name = "numericUpDownInitial";
            this.numericUpDownInitial.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownInitial.TabIndex = 38;
            this.numericUpDownInitial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownInitial.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDownMaxRate
            // 
            this.numericUpDownMaxRate.DecimalPlaces = 6;
            this.numericUpDownMaxRate.Increment = new decimal(new int[] { 1, 0, 0, 393216 });
            this.numericUpDownMaxRate.Location = new System.Drawing.Point(185, 6);
            this.numericUpDownMaxRate.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownMaxRate.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.numericUpDownMaxRate.Name = "numericUpDownMaxRate";
            this.numericUpDownMaxRate.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownMaxRate.TabIndex = 37;
            this.numericUpDownMaxRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownMaxRate.Value = new decimal(new int[] { 4, 0, 0, 196608 });
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.buttonTrack);
            this.tabPage3.Controls.Add(this.buttonVFaster);
            this.tabPage3.Controls.Add(this.buttonVSlow);
            this.tabPage3.Controls.Add(this.comboBoxV);
            this.tabPage3.Controls.Add(this.buttonHFaster);
            this.tabPage3.Controls.Add(this.buttonHSlow);
            this.tabPage3.Controls.Add(this.comboBoxH);
            this.tabPage3.Controls.Add(this.buttonRates);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(384, 251);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Manual guiding";
            // 
            // buttonTrack
            // 
            this.buttonTrack.Location = new System.Drawing.Point(29, 187);
            this.buttonTrack.Name = "buttonTrack";
            this.buttonTrack.Size = new System.Drawing.Size(208, 23);
            this.buttonTrack.TabIndex = 57;
            this.buttonTrack.Text = "Switch to standard tracking rates";
            this.buttonTrack.UseVisualStyleBackColor = true;
            this.buttonTrack.Click += new System.EventHandler(this.buttonTrack_Click);
            // 
            // buttonVFaster
            // 
            this.buttonVFaster.Location = new System.Drawing.Point(176, 130);
            this.buttonVFaster.Name = "buttonVFaster";
            this.buttonVFaster.Size = new System.Drawing.Size(75, 23);
            this.buttonVFaster.TabIndex = 56;
            this.buttonVFaster.Text = "plus";
            this.buttonVFaster.UseVisualStyleBackColor = true;
            this.buttonVFaster.Click += new System.EventHandler(this.buttonVFaster_Click);
            // 
            // buttonVSlow
            // 
            this.buttonVSlow.Location = new System.Drawing.Point(10, 130);
            this.buttonVSlow.Name = "buttonVSlow";
            this.buttonVSlow.Size = new System.Drawing.Size(75, 23);
            this.buttonVSlow.TabIndex = 55;
            this.buttonVSlow.Text = "minus";
            this.buttonVSlow.UseVisualStyleBackColor = true;
            this.buttonVSlow.Click += new System.EventHandler(this.buttonVSlow_Click);
            // 
            // comboBoxV
            // 
            this.comboBoxV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxV.FormattingEnabled = true;
            this.comboBoxV.Items.AddRange(new object[] {
            "1.0",
            "0.1",
            "0.01",
            "0.001",
            "0.0001",
            "0.00001",
            "0.000001"});
            this.comboBoxV.Location = new System.Drawing.Point(91, 131);
            this.comboBoxV.Name = "comboBoxV";
            this.comboBoxV.Size = new System.Drawing.Size(79, 21);
            this.comboBoxV.TabIndex = 54;
            // 
            // buttonHFaster
            // 
            this.buttonHFaster.Location = new System.Drawing.Point(176, 104);
            this.buttonHFaster.Name = "buttonHFaster";
            this.buttonHFaster.Size = new System.Drawing.Size(75, 23);
            this.buttonHFaster.TabIndex = 53;
            this.buttonHFaster.Text = "plus";
            this.buttonHFaster.UseVisualStyleBackColor = true;
            this.buttonHFaster.Click += new System.EventHandler(this.buttonHFaster_Click);
            // 
            // buttonHSlow
            // 
            this.buttonHSlow.Location = new System.Drawing.Point(10, 104);
            this.buttonHSlow.Name = "buttonHSlow";
            this.buttonHSlow.Size = new System.Drawing.Size(75, 23);
            this.buttonHSlow.TabIndex = 52;
            this.buttonHSlow.Text = "minus";
            this.buttonHSlow.UseVisualStyleBackColor = true;
            this.buttonHSlow.Click += new System.EventHandler(this.buttonHSlow_Click);
            // 
            // comboBoxH
            // 
            this.comboBoxH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxH.FormattingEnabled = true;
            this.comboBoxH.Items.AddRange(new object[] {
            "1.0",
            "0.1",
            "0.01",
            "0.001",
            "0.0001",
            "0.00001",
            "0.000001"});
            this.comboBoxH.Location = new System.Drawing.Point(91, 105);
            this.comboBoxH.Name = "comboBoxH";
            this.comboBoxH.Size = new System.Drawing.Size(79, 21);
            this.comboBoxH.TabIndex = 50;
            this.comboBoxH.SelectedIndexChanged += new System.EventHandler(this.comboBoxH_SelectedIndexChanged);
            // 
            // buttonRates
            // 
            this.buttonRates.Location = new System.Drawing.Point(60, 10);
            this.buttonRates.Name = "buttonRates";
            this.buttonRates.Size = new System.Drawing.Size(158, 23);
            this.buttonRates.TabIndex = 49;
            this.buttonRates.Text = "Get current motor rates";
            this.buttonRates.UseVisualStyleBackColor = true;
            this.buttonRates.Click += new System.EventHandler(this.buttonRates_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 157);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(175, 13);
            this.label14.TabIndex = 48;
            this.label14.Text = "Vertical rate (Altitude or Declination)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(25, 87);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(213, 13);
            this.label13.TabIndex = 47;
            this.label13.Text = "Horizontal rate (Azimuth or Right Ascension)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(30, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(220, 26);
            this.label12.TabIndex = 46;
            this.label12.Text = "Use these buttons to adjust the motor rates in\r\nfractions of degrees per second.";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(384, 251);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Graphs";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonSim2Color);
            this.groupBox3.Controls.Add(this.buttonSim1Color);
            this.groupBox3.Controls.Add(this.buttonBackColor);
            this.groupBox3.Controls.Add(this.buttonForeColor);
            this.groupBox3.Controls.Add(this.buttonmDVColor);
            this.groupBox3.Controls.Add(this.buttonmDHColor);
            this.groupBox3.Location = new System.Drawing.Point(23, 99);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 101);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Colors";
            // 
            // buttonSim2Color
            // 
            this.buttonSim2Color.BackColor = System.Drawing.Color.Fuchsia;
            this.buttonSim2Color.Location = new System.Drawing.Point(100, 56);
            this.buttonSim2Color.Name = "buttonSim2Color";
            this.buttonSim2Color.Size = new System.Drawing.Size(90, 36);
            this.buttonSim2Color.TabIndex = 5;
            this.buttonSim2Color.Text = "2nd Similarity";
            this.buttonSim2Color.UseVisualStyleBackColor = false;
            this.buttonSim2Color.Click += new System.EventHandler(this.buttonSim2Color_Click);
            // 
            // buttonSim1Color
            // 
            this.buttonSim1Color.BackColor = System.Drawing.Color.Lime;
            this.buttonSim1Color.Location = new System.Drawing.Point(6, 56);
            this.buttonSim1Color.Name = "buttonSim1Color";
            this.buttonSim1Color.Size = new System.Drawing.Size(88, 36);
            this.buttonSim1Color.TabIndex = 4;
            this.buttonSim1Color.Text = "1st Similarity";
            this.buttonSim1Color.UseVisualStyleBackColor = false;
            this.buttonSim1Color.Click += new System.EventHandler(this.buttonSim1Color_Click);
            // 
            // buttonBackColor
            // 
            this.buttonBackColor.BackColor = System.Drawing.Color.Black;
            this.buttonBackColor.ForeColor = System.Drawing.Color.Silver;
            this.buttonBackColor.Location = new System.Drawing.Point(6, 14);
            this.buttonBackColor.Name = "buttonBackColor";
            this.buttonBackColor.Size = new System.Drawing.Size(75, 36);
            this.buttonBackColor.TabIndex = 0;
            this.buttonBackColor.Text = "Background";
            this.buttonBackColor.UseVisualStyleBackColor = false;
            this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click);
            // 
            // buttonForeColor
            // 
            this.buttonForeColor.BackColor = System.Drawing.Color.Silver;
            this.buttonForeColor.Location = new System.Drawing.Point(90, 14);
            this.buttonForeColor.Name = "buttonForeColor";
            this.buttonForeColor.Size = new System.Drawing.Size(75, 36);
            this.buttonForeColor.TabIndex = 1;
            this.buttonForeColor.Text = "Foreground";
            this.buttonForeColor.UseVisualStyleBackColor = false;
            this.buttonForeColor.Click += new System.EventHandler(this.buttonForeColor_Click);
            // 
            // buttonmDVColor
            // 
            this.buttonmDVColor.BackColor = System.Drawing.Color.Yellow;
            this.buttonmDVColor.Location = new System.Drawing.Point(258, 14);
            this.buttonmDVColor.Name = "buttonmDVColor";
            this.buttonmDVColor.Size = new System.Drawing.Size(75, 36);
            this.buttonmDVColor.TabIndex = 3;
            this.buttonmDVColor.Text = "mDV";
            this.buttonmDVColor.UseVisualStyleBackColor = false;
            this.buttonmDVColor.Click += new System.EventHandler(this.buttonmDVColor_Click);
            // 
            // buttonmDHColor
            // 
            this.buttonmDHColor.BackColor = System.Drawing.Color.Red;
            this.buttonmDHColor.Location = new System.Drawing.Point(174, 14);
            this.buttonmDHColor.Name = "buttonmDHColor";
            this.buttonmDHColor.Size = new System.Drawing.Size(75, 36);
            this.buttonmDHColor.TabIndex = 2;
            this.buttonmDHColor.Text = "mDH";
            this.buttonmDHColor.UseVisualStyleBackColor = false;
            this.buttonmDHColor.Click += new System.EventHandler(this.buttonmDHColor_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.numericUpDownGraph);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.numericUpDownLineFixed);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.numericUpDownLineGraph);
            this.groupBox4.Location = new System.Drawing.Point(22, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(341, 89);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Line widths";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(35, 63);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(192, 13);
            this.label20.TabIndex = 40;
            this.label20.Text = "Number of points for each history graph";
            // 
            // numericUpDownGraph
            // 
            this.numericUpDownGraph.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownGraph.Location = new System.Drawing.Point(247, 61);
            this.numericUpDownGraph.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownGraph.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownGraph.Name = "numericUpDownGraph";
            this.numericUpDownGraph.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownGraph.TabIndex = 39;
            this.numericUpDownGraph.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGraph.Value = new decimal(new int[] { 600, 0, 0, 0 });
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(35, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "Line width for graph data";
            // 
            // numericUpDownLineFixed
            // 
            this.numericUpDownLineFixed.Location = new System.Drawing.Point(247, 38);
            this.numericUpDownLineFixed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLineFixed.Name = "numericUpDownLineFixed";
            this.numericUpDownLineFixed.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownLineFixed.TabIndex = 2;
            this.numericUpDownLineFixed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownLineFixed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(35, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "Line width for fixed lines";
            // 
            // numericUpDownLineGraph
            // 
            this.numericUpDownLineGraph.Location = new System.Drawing.Point(247, 15);
            this.numericUpDownLineGraph.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLineGraph.Name = "numericUpDownLineGraph";
            this.numericUpDownLineGraph.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownLineGraph.TabIndex = 1;
            this.numericUpDownLineGraph.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownLineGraph.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // timerH
            // 
            this.timerH.Tick += new System.EventHandler(this.timerH_Tick);
            // 
            // timerV
            // 
            this.timerV.Tick += new System.EventHandler(this.timerV_Tick);
            // 
            // GuideForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 374);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip3);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "GuideForm2";
            this.Text = "AutoGuide Control Panel v2";
            this.Shown += new System.EventHandler(this.GuideForm2_Shown);
            this.MouseEnter += new System.EventHandler(this.GuideForm2_MouseEnter);
            this.Resize += new System.EventHandler(this.GuideForm2_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmartTrakV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmartTrakH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistory)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRate)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
