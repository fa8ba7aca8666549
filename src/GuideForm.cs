/*
 * Guides a telescope by watching the screen. The code captures the screen, cuts a square template
 * around the target centre (xOriginal, yOriginal), and finds it again with AForge exhaustive
 * template matching inside a search box. It turns the mean pixel offset into an angle, using field
 * of view per pixel and declination, and then into ASCOM pulse-guide durations in milliseconds.
 * startGuiding checks the mount, stops any earlier run, sets guide rates, captures the screen and
 * builds the template, then enters gemTrak. gemTrak repeats getSamples and guidePulseGEM until
 * owner.guiding is cleared. Everything runs on the UI thread, and Application.DoEvents keeps the
 * window and the Stop button responsive; xOriginal and yOriginal must be set before startGuiding.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge.Video.VFW;
using AForge.Imaging.Filters;
using AForge.Imaging;
using AForge.Math.Geometry;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using ASCOM.Astrometry;
using ASCOM.Astrometry.AstroUtils; // Access to the ASCOM Utilities
using System.Threading;

namespace ALVILIO
{
    public partial class GuideForm : Form
    {

        // Global variables
        public Form1 owner;
        /// <summary>
        /// Full-screen 24bpp copy taken when guiding starts; createTemplate cuts the first template
        /// from it.
        /// </summary>
        public Bitmap original = null;
        /// <summary>
        /// Square of side numericUpDownTarget that findTemplate searches for; findTemplate replaces
        /// it with match when swapping is enabled.
        /// </summary>
        public Bitmap template = null;
        /// <summary>
        /// Best-match region cloned from the latest snapshot before the green box is drawn, so it
        /// can become the next template unmarked.
        /// </summary>
        public Bitmap match = null;
        /// <summary>
        /// Latest sampled screen; getSamples disposes the previous one before storing the next.
        /// </summary>
        private Bitmap snapshot = null;
        /// <summary>
        /// Search area clone with the green match box drawn in, shown in pictureBoxNew.
        /// </summary>
        private Bitmap found = null;
        /// <summary>
        /// Target centre in screen pixels. The template and search box are centred here and every
        /// delta is measured against it, even after a template swap.
        /// </summary>
        public int xOriginal = 0;
        public int yOriginal = 0;
        /// <summary>
        /// Centre of the latest best match, written by findTemplate and read by getSamples.
        /// </summary>
        private int xNew = 0;
        private int yNew = 0;
        bool firstShow = true;
        public bool guidingPaused = false;
        private int sample = 0;
        /// <summary>
        /// Totals add each sample's dX/dY within one guide cycle; the mean is total divided by the
        /// sample count, and all four are reset after each pulse and at start.
        /// </summary>
        private double meanDeltaX = 0, meanDeltaY = 0, totalDeltaX = 0, totalDeltaY = 0;
        /// <summary>
        /// Guide rates in degrees per second, set by the track bar handlers and used as divisors
        /// when angles are turned into pulse times.
        /// </summary>
        public double pulseRateRA = 0;
        public double pulseRateDECL = 0;
        /// <summary>
        /// Degrees per screen pixel, derived in guidePulseGEM from the field-of-view text boxes and
        /// the video size.
        /// </summary>
        private double pixelAngleX = 0;
        private double pixelAngleY = 0;
        /// <summary>
        /// Running sums of applied correction angles in degrees, scaled by aggression and zoom;
        /// Reset History zeroes them.
        /// </summary>
        private double smartRATotal = 0;
        private double smartDECLTotal = 0;
        private double smartRAStep = 0;
        private double smartDECLStep = 0;
        /// <summary>
        /// SmartTrak pulse lengths in ms. For RA a positive value pulses East and a negative value
        /// West; for declination a negative value pulses North and a positive value South.
        /// </summary>
        private int smartPulseRA = 0;
        private int smartPulseDECL = 0;
        /// <summary>
        /// Once Reset History sets this, startGuiding no longer overwrites smartStart, so the reset
        /// start time is kept.
        /// </summary>
        private bool smartReset = false;
        private bool smartTracking = false;
        private int totalTime = 1;
        /// <summary>
        /// Template counter shown in label4; startGuiding sets it to 1 and each swap adds one.
        /// </summary>
        private int target = 2;
        public Loupe loupe;
        private ScreenCapture sc;
        /// <summary>
        /// Time of the last template swap, compared against numericUpDownInterval in seconds.
        /// </summary>
        DateTime thenSwap;
        DateTime nowSample;
        DateTime thenSample;
        TimeSpan tsSample;
        DateTime nowPulse;
        DateTime thenPulse;
        TimeSpan tsPulse;
        DateTime nowGuide;
        DateTime thenGuide;
        TimeSpan tsGuide;
        DateTime smartStart;
        TimeSpan tsSmart;
        /// <summary>
        /// Upper rate the RA track bar scales. Track bar value 50 gives 0.004167 * 0.5 = 0.0020835
        /// degrees per second.
        /// </summary>
        double maxPulseRateRA = 0.004167; // degrees/second @0.5times sidereal
        double maxPulseRateDecl = 0.004167; // degrees/second @0.5times sidereal

        // Constructor
        public GuideForm(Form1 Form1)
        {
            // Errors are reported through owner, so owner is assigned first; if it is still null
            // when something throws, the handler itself fails.
            try
            {
                owner = Form1;
                // Making the main form the Owner keeps this panel above it and minimises it
                // together with it.
                this.Owner = owner;
                InitializeComponent();
                // Each strip's right padding is set equal to its left padding; top and bottom are
                // kept.
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
                statusStrip2.Padding = new Padding(statusStrip2.Padding.Left, statusStrip2.Padding.Top, statusStrip2.Padding.Left, statusStrip2.Padding.Bottom);
                statusStrip3.Padding = new Padding(statusStrip3.Padding.Left, statusStrip3.Padding.Top, statusStrip3.Padding.Left, statusStrip3.Padding.Bottom);
                // The designer sets the numeric values before it wires ValueChanged, so the
                // handlers that call loupe.reDraw do not fire before loupe exists here.
                loupe = new Loupe(this);
                sc = new ScreenCapture();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        // Public procedures
        public void pauseGuiding()
        {
            try
            {
                if (!owner.guiding)
                {
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void restartGuiding()
        {
            try
            {
                if (!owner.guiding)
                {
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// The three mount checks run in order (selected, connected, able to pulse guide); each one
        /// shows a message and returns before any state changes.
        /// </summary>
        public void startGuiding()
        {
            try
            {
                if (owner.scopeForm.scope == null)
                {
                    owner.warningMessage("No telescope has been selected.");
                    this.Refresh();
                    return;
                }
                if (!owner.scopeForm.scope.Connected)
                {
                    owner.warningMessage("Telescope is not connected to ASCOM.");
                    this.Refresh();
                    return;
                }
                if (!owner.scopeForm.scope.CanPulseGuide)
                {
                    owner.errorMessage(" Sorry - this telescope mount cannot pulse guide!");
                    this.Refresh();
                    return;
                }

                // The stop handler clears owner.guiding and stops the timers, so any gemTrak loop
                // already running exits after its current step.
                owner.log("toolStripButtonStopGuiding_Click activated - waiting for pulsing to stop.");
                toolStripButtonStopGuiding_Click(this, null);

                // Make sure mount has stopped pulsing before continuing
                do
                {
                    // Pumping messages while waiting lets the earlier loop unwind and the UI
                    // repaint. The wait lasts as long as IsPulseGuiding stays true.
                    Application.DoEvents(); // Give the GUI a chance...
                }
                while (owner.scopeForm.scope.IsPulseGuiding);

                owner.log("Pulsing stopped.");
                System.Media.SystemSounds.Exclamation.Play();

                // The flag must be true before gemTrak runs, because the loop condition and
                // getSamples both read it.
                owner.guiding = true;
                // Calling the scroll handlers directly pushes the current track bar positions to
                // the mount (or computes the alt-az rates), so pulseRateRA and pulseRateDECL are
                // set before guidePulseGEM divides by them.
                trackBarRA_Scroll(this, null);
                trackBarDecl_Scroll(this, null);


                // Take a full screen shot
                Bitmap tempShot = (Bitmap)sc.CaptureScreen();

                // Convert to correct image format in case screen is running a different depth (eg 32bpp)
                Bitmap snapShot = new Bitmap(tempShot.Size.Width, tempShot.Size.Height, PixelFormat.Format24bppRgb);
                // Drawing onto a new 24bpp bitmap converts the capture from whatever depth the
                // screen uses. getSamples converts the same way, so template and snapshots share
                // one pixel format for matching.
                Graphics graph = Graphics.FromImage(snapShot);
                graph.DrawImage(tempShot, new Point(0, 0));
                graph.Dispose();

                // And save it
                original = snapShot;

                // Needs original and the target centre; if the square runs past the screen edge
                // the clone throws, and createTemplate reports it and leaves template unchanged.
                createTemplate();

                // Re-lays out the picture boxes after createTemplate has resized
                // pictureBoxOriginal to the template size.
                updateGUI();

                // Clears the sample accumulators so the first cycle's mean starts from zero.
                sample = 1;
                meanDeltaX = 0;
                meanDeltaY = 0;
                totalDeltaX = 0;
                totalDeltaY = 0;
                // smartStart is set on the first start unless Reset History has already set it.
                if (!smartReset)
                {
                    smartStart = DateTime.Now; // initialize first time and optionally reset
                }
                // Swap and guide timing both count from this moment.
                thenSwap = DateTime.Now;
                thenGuide = DateTime.Now;
                owner.statusMessage("Guiding started on target centre: X " + xOriginal + ", Y " + yOriginal);
                target = 1;
                label4.Text = "Target " + target.ToString();

                // gemTrak blocks here until guiding stops, so startGuiding does not return while
                // guiding runs.
                gemTrak();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Runs the guide cycle back to back with no fixed delay, so the cadence comes from
        /// capture, matching and pulse time. A successful sample set leads to a measured
        /// correction. A failed one leads to a SmartTrak pulse only when its box is ticked. When
        /// the target is lost, getSamples clears owner.guiding and the loop ends, possibly after
        /// one SmartTrak pulse. When getSamples fails through an exception, the flag stays set and
        /// the loop retries.
        /// </summary>
        private void gemTrak()
        {
            try
            {
                // Start sampling GEM guiding target every interval seconds

                do
                {
                    if (getSamples())
                    {
                        Application.DoEvents(); // Give the GUI a chance...
                        guidePulseGEM();
                    }
                    else
                    {
                        if (checkBoxDarkTrak.Checked)
                        {
                            Application.DoEvents(); // Give the GUI a chance...
                            pseudoGuidePulseGEM();
                        }
                    }
                }
                while (owner.guiding);
                // Reached once owner.guiding is false, whether stopped by the user, by a lost
                // target or by closing the form.
                statusLabel.Text = "Guiding stopped.";
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the stored SmartTrak pulse lengths in place of a measured correction, with the
        /// same sign rules as guidePulseGEM.
        /// </summary>
        private void pseudoGuidePulseGEM()
        { // implement using ascom pulseGuide...
            try
            {
                string str;
                // This local hides the thenPulse field, so only the local start time is used for
                // the timing below.
                DateTime thenPulse = DateTime.Now;

                if (smartPulseRA > 0)
                {
                    // PulseGuide takes a positive duration, so the sign picks the direction and
                    // Math.Abs gives the length.
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(smartPulseRA));
                    str = "E:" + Math.Abs(smartPulseRA).ToString("0") + "ms";
                    StatusLabelPX.Text = str;
                    owner.log(str);
                }
                else
                {
                    if (smartPulseRA < 0)
                    {
                        owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(smartPulseRA));
                        str = "W:" + Math.Abs(smartPulseRA).ToString("0") + "ms";
                        StatusLabelPX.Text = str;
                        owner.log(str);
                    }

                }
                // Declination uses the opposite sign sense from RA: negative goes North and
                // positive goes South.
                if (smartPulseDECL < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(smartPulseDECL));
                    str = "N:" + Math.Abs(smartPulseDECL).ToString("0") + "ms";
                    StatusLabelPY.Text = str;
                    owner.log(str);
                }
                else
                {
                    if (smartPulseDECL > 0)
                    {
                        owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(smartPulseDECL));
                        str = "S:" + Math.Abs(smartPulseDECL).ToString("0") + "ms";
                        StatusLabelPY.Text = str;
                        owner.log(str);
                    }
                }

                // With both lengths zero no command is sent, and the labels show 0ms.
                if (smartPulseRA == 0 && smartPulseDECL == 0)
                {
                    str = "No pulse...";
                    statusLabel.Text = str;
                    owner.log(str);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                }

                // Don't continue until the pulse has completed... 
                do
                {
                    // Waits, pumping messages, until the mount reports that the pulse has
                    // finished, so the next capture sees the corrected position.
                    Application.DoEvents();
                }
                while (owner.scopeForm.scope.IsPulseGuiding);

                // The timing covers the commands and the whole wait, not just the pulse length
                // requested.
                tsPulse = DateTime.Now - thenPulse;
                str = "pseudoPulse = " + tsPulse.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSpare.Text = str;
                owner.log(str);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }



        }

        private void startSmartTrak()
        {
            try
            {
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void stopSmartTrak()
        {
            try
            {
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Same pulse logic as pseudoGuidePulseGEM, run from timerSmartTrak every 1000 ms while
        /// that timer is enabled. The wait loop pumps messages inside the tick.
        /// </summary>
        private void timerSmartTrak_Tick(object sender, EventArgs e)
        {
            try
            {
                string str;

                if (smartPulseRA > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(smartPulseRA));
                    str = "E:" + Math.Abs(smartPulseRA).ToString("0") + "ms";
                    StatusLabelPX.Text = str;
                    owner.log(str);
                }
                else
                {
                    if (smartPulseRA < 0)
                    {
                        owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(smartPulseRA));
                        str = "W:" + Math.Abs(smartPulseRA).ToString("0") + "ms";
                        StatusLabelPX.Text = str;
                        owner.log(str);
                    }

                }
                if (smartPulseDECL < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(smartPulseDECL));
                    str = "N:" + Math.Abs(smartPulseDECL).ToString("0") + "ms";
                    StatusLabelPY.Text = str;
                    owner.log(str);
                }
                else
                {
                    if (smartPulseDECL > 0)
                    {
                        owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(smartPulseDECL));
                        str = "S:" + Math.Abs(smartPulseDECL).ToString("0") + "ms";
                        StatusLabelPY.Text = str;
                        owner.log(str);
                    }
                }

                if (smartPulseRA == 0 && smartPulseDECL == 0)
                {
                    str = "No pulse...";
                    statusLabel.Text = str;
                    owner.log(str);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                }

                // Don't continue until the pulse has completed... 
                do
                {
                    Application.DoEvents();
                }
                while (owner.scopeForm.scope.IsPulseGuiding);

            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            try
            {
                // The warning does not stop the reset; the history fields are cleared either way.
                if (smartTracking)
                {
                    owner.errorMessage("Un-tick the SmartTrak box first.");
                }
                smartRATotal = 0d;
                smartDECLTotal = 0d;
                smartStart = DateTime.Now; // just in case!
                totalTime = 1;
                statusLabel.Text = "Guiding history reset.";
                // Stops the next startGuiding from resetting smartStart, keeping the time set just
                // above.
                smartReset = true;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// gemTrak reads checkBoxDarkTrak.Checked directly on every pass, so a change takes effect
        /// on the next failed sample set.
        /// </summary>
        private void checkBoxDarkTrak_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxDarkTrak.Checked == true && smartTracking == false)
                {
                    if (owner.guiding)
                    {
                    }
                }
                else
                {
                    if (owner.guiding)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Worked example: FOV H 0.5 degrees over videoWidth 640 gives 0.00078125 degrees per
        /// pixel. A mean dH of 4 at declination 60 degrees (cos 0.5) gives angleX 0.00625. At rate
        /// 0.0020835 and zoom 1 that is 1000 * 0.00625 / 0.0020835 = 2999.76, truncated to 2999 ms.
        /// Aggression 50 then gives 1499 ms.
        /// </summary>
        private void guidePulseGEM()
        { // implement using ascom pulseGuide...
            try
            {
                string str = null;
                thenPulse = DateTime.Now;

                // The FOV text is parsed on every pulse. A non-numeric entry throws into the
                // catch, which skips the pulse and the reset of the totals at the end.
                pixelAngleX = double.Parse(owner.scopeForm.textBoxFOVH.Text) / owner.videoWidth;
                // Dividing by the cosine of declination scales the horizontal offset up as the
                // target nears a pole; at 60 degrees it doubles, and near 90 the result grows
                // without bound.
                double angleX = (meanDeltaX * pixelAngleX) / (Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180)); // we need to find the 'horizontal' inside the GEM
                pixelAngleY = double.Parse(owner.scopeForm.textBoxFOVV.Text) / owner.videoHeight;
                double angleY = meanDeltaY * pixelAngleY;
                owner.log("PixelAngleX = " + pixelAngleX.ToString("0.00000000") + ", angleX = " + angleX.ToString("0.00000000") + ", PixelAngleY = " + pixelAngleY.ToString("0.00000000") + ", angleY = " + angleY.ToString("0.00000000"));
                owner.log("PulseRateRA: " + pulseRateRA.ToString("0.00000000") + ", PulseRateDECL: " + pulseRateDECL.ToString("0.00000000"));
                // The cast truncates toward zero, so corrections under one millisecond become 0
                // and send no pulse on that axis.
                int pulseTimeX = (int)(1000 * (angleX) / (owner.zoom * pulseRateRA));
                int pulseTimeY = (int)(1000 * (angleY) / (owner.zoom * pulseRateDECL));

                owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString()+" (original)");

                // Aggression is a percentage, 1 to 1000, so the pulse can be cut down or boosted
                // up to tenfold; the cast truncates again.
                pulseTimeX = (int)(pulseTimeX * (double)numericUpDownAggression.Value / 100d);
                pulseTimeY = (int)(pulseTimeY * (double)numericUpDownAggression.Value / 100d);

                owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString() + " (aggression)");

                // A flip reverses both the pulse direction and the angle added to the SmartTrak
                // totals, so the history keeps the sign actually applied.
                if (checkBoxFlipH.Checked)
                {
                    pulseTimeX *= -1;
                    angleX *= -1;
                }
                if (checkBoxFlipV.Checked)
                {
                    pulseTimeY *= -1;
                    angleY *= -1;
                }

                owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString() + " (flips)");

                // The totals keep the applied correction in degrees, with the same aggression and
                // zoom scaling as the pulse times but without the guide rate.
                smartRATotal += (angleX * (double)numericUpDownAggression.Value / (100d * owner.zoom));
                smartDECLTotal += (angleY * (double)numericUpDownAggression.Value / (100d * owner.zoom));

                owner.log("smartRATotal: " + smartRATotal.ToString("0.00000000") + ", smartDECLTotal: " + smartDECLTotal.ToString("0.00000000"));

                // First, do the guide pulse on the telescope
                statusLabel.Text = "Pulsing... ";
                owner.log("Pulsing... ");
                // Both axes are commanded back to back without waiting between them; the single
                // wait loop below covers both.
                if (pulseTimeX > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(pulseTimeX));
                    str = "E:" + Math.Abs(pulseTimeX).ToString("0") + "ms";
                    StatusLabelPX.Text = str;
                    owner.log(str);
                }
                else
                {
                    if (pulseTimeX < 0)
                    {
                        owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(pulseTimeX));
                        str = "W:" + Math.Abs(pulseTimeX).ToString("0") + "ms";
                        StatusLabelPX.Text = str;
                        owner.log(str);
                    }

                }
                if (pulseTimeY < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(pulseTimeY));
                    str = "N:" + Math.Abs(pulseTimeY).ToString("0") + "ms";
                    StatusLabelPY.Text = str;
                    owner.log(str);
                }
                else
                {
                    if (pulseTimeY > 0)
                    {
                        owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(pulseTimeY));
                        str = "S:" + Math.Abs(pulseTimeY).ToString("0") + "ms";
                        StatusLabelPY.Text = str;
                        owner.log(str);
                    }
                }

                if (pulseTimeX == 0 && pulseTimeY == 0)
                {
                    str = "No pulse...";
                    statusLabel.Text = str;
                    owner.log(str);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                }


                // Don't continue until the pulse has completed... 
                do
                {
                    // Blocks the guide loop until the mount finishes pulsing, so the next samples
                    // measure the corrected position.
                    Application.DoEvents();
                }
                while (owner.scopeForm.scope.IsPulseGuiding);

                nowPulse = DateTime.Now;
                tsPulse = nowPulse - thenPulse;
                str = "Pulse = " + tsPulse.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSpare.Text = str;
                owner.log(str);


                // Clears the accumulators so the next getSamples computes a fresh mean rather than
                // one mixed with earlier cycles.
                sample = 1;
                meanDeltaX = 0;
                meanDeltaY = 0;
                totalDeltaX = 0;
                totalDeltaY = 0;

                this.Refresh();
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Takes numericUpDownSamples captures, matches each against the template and adds the
        /// offset from the target centre. Example: target centre 320 and match centre 317 give dX =
        /// 3; three samples of 2, 3 and 4 give total 9 and mean 3.0. It returns false on a lost
        /// target (and clears owner.guiding), on a stop during sampling, or on an exception; only a
        /// full sample set returns true.
        /// </summary>
        private bool getSamples()
        {
            try
            {
                // First take (possibly multiple) snapshots of current sky to find the target
                // Take samples and get mean deltas...
                int dX = 0;
                int dY = 0;
                string str = null;
                owner.log("Sampling");
                thenSample = DateTime.Now;

                // The loop bound is read from the control on every pass, so changing it mid-loop
                // changes how many samples are taken.
                for (int j = 1; j <= (int)numericUpDownSamples.Value; j++)
                {
                    Bitmap tempShot = (Bitmap)sc.CaptureScreen();

                    // Convert to correct image format in case screen is running a different image depth (eg 32bpp)
                    Bitmap snapShot = new Bitmap(tempShot.Size.Width, tempShot.Size.Height, PixelFormat.Format24bppRgb);
                    Graphics graph = Graphics.FromImage(snapShot);
                    graph.DrawImage(tempShot, new Point(0, 0));
                    graph.Dispose();
                    // The raw capture is freed once it has been copied into the 24bpp bitmap.
                    tempShot.Dispose();

                    // And save it
                    if (snapshot != null)
                    {
                        // The previous snapshot is freed before it is replaced; match and found
                        // are clones, so they survive the dispose.
                        snapshot.Dispose();
                    }
                    snapshot = snapShot;

                    if (findTemplate(snapshot))
                    {
                        statusLabel.Text = "Sample " + j.ToString();

                        // Positive dX or dY means the match sits left of or above the target
                        // centre in screen coordinates.
                        dX = xOriginal - xNew;
                        dY = yOriginal - yNew;

                        totalDeltaX += dX;
                        totalDeltaY += dY;

                        str = "dH = " + dX.ToString();
                        statusLabelDX.Text = str;
                        str = "dV = " + dY.ToString();
                        StatusLabelDY.Text = str;
                        owner.log("Sample " + j.ToString() + ", dH = " + dX.ToString() + ", dV = " + dY.ToString());
                        // Pumping messages after each sample lets the Stop button run; the flag is
                        // checked right after.
                        Application.DoEvents();

                        if (!owner.guiding)
                        {
                            statusLabel.Text = "Guiding stopped.";
                            return false;
                        }
                    }
                    else
                    {
                        statusLabel.Text = "Guiding stopped.";
                        owner.errorMessage("Lost guide target - autoguiding stopped.");
                        // Clearing the flag makes gemTrak exit after this call returns false.
                        owner.guiding = false;
                        return false;
                    }
                }

                // Now get mean
                meanDeltaX = totalDeltaX / (double)numericUpDownSamples.Value;
                meanDeltaY = totalDeltaY / (double)numericUpDownSamples.Value;
                StatusLabelMDX.Text = "mDH = " + meanDeltaX.ToString("0.0");
                StatusLabelMDY.Text = "mDV = " + meanDeltaY.ToString("0.0");

                owner.log("mDH = " + meanDeltaX.ToString("0.0") + ", mDV = " + meanDeltaY.ToString("0.0"));

                nowSample = DateTime.Now;
                tsSample = nowSample - thenSample;
                str = "Search = " + tsSample.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSearch.Text = str;
                owner.log(str);

                this.Refresh();

                return true;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        }

        // Function to do the pattern match
        public bool findTemplate(Bitmap snapshot)
        {
            try
            {
                owner.log("Searching for guide target");
                DateTime thenMatch = DateTime.Now;

                // Create a rectangle to search for the guide template
                Rectangle rect = new Rectangle((xOriginal - (int)numericUpDownTarget.Value / 2) - (int)numericUpDownBox.Value,
                              (yOriginal - (int)numericUpDownTarget.Value / 2) - (int)numericUpDownBox.Value,
                              (int)numericUpDownTarget.Value + 2 * (int)numericUpDownBox.Value,
                              (int)numericUpDownTarget.Value + 2 * (int)numericUpDownBox.Value);

                // Do the template matching. Only accept matches above similarity
                ExhaustiveTemplateMatching tm = new ExhaustiveTemplateMatching((float)numericUpDownSimilarity.Value / 1000);
                TemplateMatch[] tM = tm.ProcessImage(snapshot, template, rect);

                string str = null;

                // With no match above the threshold, pictureBoxNew shrinks to zero size and false
                // tells the caller the target is lost.
                if (tM.Length == 0)
                {
                    str = "No match found";
                    labelMatch.Text = str;
                    owner.log(str);
                    // Set picture box width to 0 in case nothing found
                    pictureBoxNew.Width = 0;
                    pictureBoxNew.Height = 0;
                    return false;
                }


                // Create green box around best match on snapshot and display it
                Rectangle matchRECT = new Rectangle(tM[0].Rectangle.Left, tM[0].Rectangle.Top, (int)numericUpDownTarget.Value, (int)numericUpDownTarget.Value);
                // Cloned before the green box is drawn, so a swapped-in template carries no
                // marking.
                match = snapshot.Clone(matchRECT, snapshot.PixelFormat);

                // lock source bitmap data
                BitmapData data = snapshot.LockBits(
                    new Rectangle(0, 0, snapshot.Width, snapshot.Height),
                    ImageLockMode.ReadWrite, snapshot.PixelFormat);
                // Draws straight into the locked pixel data; the bits must be unlocked before the
                // snapshot is cloned again.
                Drawing.Rectangle(data, tM[0].Rectangle, Color.Green);

                // unlock image
                snapshot.UnlockBits(data);

                // Display next template with box around best match, just for information
                found = snapshot.Clone(rect, snapshot.PixelFormat);

                // Update the target position on the video window
                xNew = tM[0].Rectangle.Left + tM[0].Rectangle.Width / 2;
                yNew = tM[0].Rectangle.Top + tM[0].Rectangle.Height / 2;
                str = "Best match = " + (1000 * tM[0].Similarity).ToString("000.0");
                labelMatch.Text = str;
                owner.log(str);
                pictureBoxNew.Image = found;

                // Update target if nec.
                TimeSpan tsSwap = DateTime.Now - thenSwap;
                // Swaps once the whole-second count exceeds the interval: with 600, the first swap
                // happens at 601 seconds. Only the template changes; xOriginal and yOriginal stay
                // put, so offsets are still measured from the first centre.
                if ((int)tsSwap.TotalSeconds > numericUpDownInterval.Value && checkBoxSwap.Checked)
                {
                    template = match;
                    thenSwap = DateTime.Now;
                    target++;
                    label4.Text = "Target " + target.ToString();

                    pictureBoxOriginal.Width = template.Width;
                    pictureBoxOriginal.Height = template.Height;
                    pictureBoxOriginal.Image = template;

                }


                return true;
            }
            catch (Exception ex)
            { // If an error occurs return false
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Cuts a numericUpDownTarget square centred on the target from original: centre x 320 with
        /// size 50 spans x 295 to 344. A square that runs past the bitmap makes Clone throw; the
        /// catch reports it and template keeps its old value.
        /// </summary>
        public void createTemplate()
        {
            try
            {
                // Create a rectangle to capture around centre of target window
                Rectangle rect = new Rectangle(xOriginal - (int)numericUpDownTarget.Value / 2,
                              yOriginal - (int)numericUpDownTarget.Value / 2,
                              (int)numericUpDownTarget.Value, (int)numericUpDownTarget.Value);

                // Clone that bit to use as our template for the sampling
                template = original.Clone(rect, original.PixelFormat);

                // And display the template in the first box
                pictureBoxOriginal.Width = template.Width;
                pictureBoxOriginal.Height = template.Height;
                pictureBoxOriginal.Image = template;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownSimilarity_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Similarity set to " + numericUpDownSimilarity.Value);
        }

        /// <summary>
        /// Target size and drift margin both shape the findTemplate search rectangle; the loupe is
        /// asked to redraw after either one changes.
        /// </summary>
        private void numericUpDownTarget_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Guide target size set to " + numericUpDownTarget.Value);
            loupe.reDraw();
        }

        private void numericUpDownBox_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Maximum drift set to " + numericUpDownBox.Value);
            loupe.reDraw();
        }

        private void numericUpDownSamples_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Decimal division gives the interval in ms, truncated: interval 600 with 7
                // samples gives 85. A quotient under 1 makes the interval 0, which Timer rejects
                // with an exception that the catch reports.
                timerGuide.Interval = (int)(numericUpDownInterval.Value / numericUpDownSamples.Value);
                owner.log("Sample rate set to " + numericUpDownSamples.Value);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }
        private void checkBoxFlipH_CheckedChanged(object sender, EventArgs e)
        {
            owner.log("Horizontal guide flip set to " + checkBoxFlipH.Checked.ToString());
        }

        private void checkBoxFlipV_CheckedChanged(object sender, EventArgs e)
        {
            owner.log("Vertical guide flip set to " + checkBoxFlipV.Checked.ToString());
        }

        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Hide();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonChooser_Click(object sender, EventArgs e)
        {
            try
            {
                loupe.Show();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Called by startGuiding and on form close as well as by the button. Clearing
        /// owner.guiding is what ends the gemTrak and getSamples loops.
        /// </summary>
        public void toolStripButtonStopGuiding_Click(object sender, EventArgs e)
        {
            try
            {
                owner.guiding = false;
                timerGuide.Stop();
                timerDoEvents.Stop();
                timerSmartTrak.Stop();
                statusLabel.Text = "Guiding stopped.";
                owner.log("Guiding stopped.");
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void resetVariables()
        {
            try
            {
                // The chained assignment sets all four coordinates to 0 at once.
                xOriginal = xNew = yOriginal = yNew = 0;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// The button and the public allStop both hand off to the owner's allStop.
        /// </summary>
        public void toolStripButtonSTOP_Click(object sender, EventArgs e)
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

        public void allStop()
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
        /// On an equatorial mount the rate is set to the maximum times value/100 and read back, so
        /// pulseRateRA is whatever the mount accepted. A mount that cannot set rates keeps its own
        /// rate, and the label is left as it was. Alt-az uses 0.01 * value/100 without touching the
        /// mount: value 50 gives 0.005.
        /// </summary>
        public void trackBarRA_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!owner.scopeForm.altAz)
                {
                    if (!owner.scopeForm.scope.CanSetGuideRates)
                    {
                        pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
                        owner.errorMessage("Unable to adjust guide rates!");
                        return;
                    }
                    owner.scopeForm.scope.GuideRateRightAscension = maxPulseRateRA * (trackBarRA.Value / 100d);
                    pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
                    string s1 = "Horiz rate = " + owner.scopeForm.scope.GuideRateRightAscension.ToString("0.00000000");
                    StatusLabelRA.Text = s1;
                    owner.log(s1);
                }
                else
                {
                    pulseRateRA = (0.01d * (trackBarRA.Value / 100d));
                    string s1 = "Horiz rate = " + pulseRateRA.ToString("0.00000000");
                    StatusLabelRA.Text = s1;
                    owner.log(s1);
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Same logic as trackBarRA_Scroll, applied to the declination rate and its label.
        /// </summary>
        public void trackBarDecl_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!owner.scopeForm.altAz)
                {
                    if (!owner.scopeForm.scope.CanSetGuideRates)
                    {
                        pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;
                        owner.errorMessage("Unable to adjust guide rates!");
                        return;
                    }
                    owner.scopeForm.scope.GuideRateDeclination = maxPulseRateDecl * (trackBarDecl.Value / 100d);
                    pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;
                    string s1 = "Vert rate = " + owner.scopeForm.scope.GuideRateDeclination.ToString("0.00000000");
                    StatusLabelDecl.Text = s1;
                    owner.log(s1);
                }
                else
                {
                    pulseRateDECL = (0.01d * (trackBarDecl.Value / 100d));
                    string s1 = "Vert rate = " + pulseRateDECL.ToString("0.00000000");
                    StatusLabelDecl.Text = s1;
                    owner.log(s1);
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Saves the tracking rate and switches tracking off, then sends a raw four-character
        /// command built from the RA rate. It sleeps for time ms on the UI thread, sends an empty
        /// raw command, and restores the rate and tracking. Example: rate 0.005 gives 4 * 0.005 *
        /// 3600 = 72, so high = 0 and low = 72.
        /// </summary>
        private void pulseAz(int direction, int time)
        {
            try
            {
                string s = null;
                DriveRates drive = owner.scopeForm.scope.TrackingRate;
                owner.scopeForm.scope.Tracking = false;
                // high truncates after dividing by 256, and low truncates before taking the
                // remainder, so the two parts split the same scaled value.
                int high = (int)(4 * pulseRateRA * 3600 / 256);
                int low = (int)(4 * pulseRateRA * 3600) % 256;
                owner.log("AZ: High = " + high.ToString() + ", low = " + low.ToString());
                if (direction > 0)
                {
                    s = ((char)high).ToString() + ((char)low).ToString() + '\x0000' + '\x0000';
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                    Thread.Sleep(time);
                    s = "";
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                }
                else
                {
                    s = ((char)high).ToString() + ((char)low).ToString() + '\x0000' + '\x0000';
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                    Thread.Sleep(time);
                    s = "";
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                }
                owner.scopeForm.scope.TrackingRate = drive;
                owner.scopeForm.scope.Tracking = true;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Same sequence as pulseAz, built from the declination rate instead of the RA rate.
        /// </summary>
        private void pulseAlt(int direction, int time)
        {
            try
            {
                string s = null;
                DriveRates drive = owner.scopeForm.scope.TrackingRate;
                owner.scopeForm.scope.Tracking = false;
                int high = (int)(4 * pulseRateDECL * 3600 / 256);
                int low = (int)(4 * pulseRateDECL * 3600) % 256;
                owner.log("ALT: High = " + high.ToString() + ", low = " + low.ToString());
                if (direction > 0)
                {
                    s = ((char)high).ToString() + ((char)low).ToString() + '\x0000' + '\x0000';
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                    Thread.Sleep(time);
                    s = "";
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                }
                else
                {
                    s = ((char)high).ToString() + ((char)low).ToString() + '\x0000' + '\x0000';
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                    Thread.Sleep(time);
                    s = "";
                    owner.scopeForm.scope.CommandString(s, true);
                    owner.log("Command " + s);
                }
                owner.scopeForm.scope.TrackingRate = drive;
                owner.scopeForm.scope.Tracking = true;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Logs azimuth and altitude around four one-second moves (azimuth +/- and altitude +/-),
        /// so each move shows in the log; the designer keeps this button hidden.
        /// </summary>
        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            string str = null;
            str = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(str);
            owner.log("test 1");
            pulseAz(1, 1000);
            str = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(str);
            owner.log("test 2");
            pulseAz(-1, 1000);
            str = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(str);
            owner.log("test 3");
            pulseAlt(1, 1000);
            str = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(str);
            owner.log("test 4");
            pulseAlt(-1, 1000);
            str = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(str);
        }

        /// <summary>
        /// Taking focus on mouse entry lets the panel respond to a click at once even when another
        /// window is active.
        /// </summary>
        private void GuideForm_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, System.EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Enabled at 500 ms by the designer; it pumps pending messages until Stop Guiding or
        /// closing the form stops it.
        /// </summary>
        private void timerDoEvents_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        // Exception handlers
        public void errorMessage(Exception loupeEx)
        {
            try
            {
                owner.errorMessage(loupeEx.Message);
                owner.log(loupeEx.ToString());
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }


        /// <summary>
        /// Only shows a message; the target display is not toggled.
        /// </summary>
        private void toolStripButtonTarget_Click(object sender, EventArgs e)
        {
            try
            {
                owner.errorMessage("This function is not yet available.");
            }

            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Stops guiding first so any running loop sees owner.guiding false, then stops every timer
        /// and clears the flag again.
        /// </summary>
        private void GuideForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                toolStripButtonStopGuiding_Click(this, null);
                timerDoEvents.Stop();
                timerGuide.Stop();
                timerSmartTrak.Stop();
                owner.guiding = false;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Only the first show places the form, 40 pixels in from the owner's right edge and 100
        /// from the top; later shows keep wherever the user left it.
        /// </summary>
        private void GuideForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Set initial position of form on first show
                if (firstShow)
                {
                    this.Left = owner.Right - this.Width - 40;
                    this.Top = 100;
                    this.Refresh();
                    firstShow = false;
                }

            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Splits the space between label4 and labelMatch into two equal square boxes with 5-pixel
        /// gaps. With label4.Bottom 92 and labelMatch.Top 353, the side is (353 - 92 - 15) / 2 =
        /// 123; the first box starts at 97 and the second at 97 + 123 + 5 = 225.
        /// </summary>
        public void updateGUI()
        {
            try
            {
                int airPocket = 5;

                pictureBoxOriginal.Top = label4.Bottom + airPocket;
                pictureBoxOriginal.Left = pictureBoxNew.Left = 5;
                pictureBoxOriginal.Height = (labelMatch.Top - label4.Bottom - (3*airPocket)) / 2;
                pictureBoxOriginal.Width = pictureBoxNew.Width = pictureBoxNew.Height = pictureBoxOriginal.Height;
                pictureBoxNew.Top = pictureBoxOriginal.Bottom + airPocket;
                label4.Left = labelMatch.Left = 5;
            }
            catch (Exception ex)
            { 
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }


        /// <summary>
        /// labelMatch is anchored to the bottom, so a resize moves it and updateGUI regrows both
        /// picture boxes to fit.
        /// </summary>
        private void GuideForm_Resize(object sender, EventArgs e)
        {
            try
            {
                updateGUI();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

    }
}
