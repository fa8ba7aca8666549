/*
 * Keeps one ASCOM telescope driver and exposes it to the owning main form, which supplies logging,
 * error and status output and the pause timer. chooseScope makes the driver connection and sets up
 * the guide form from it. After that, timerScope polls the mount about once a second and writes
 * its position and state into this form and the owner's status labels. The sun and moon positions
 * are computed with NOVAS for the mount's site. calculateInitialCoordinates and then
 * calculateDeltaCoordinates use them to measure how far the selected solar or lunar target has
 * moved. Every handler catches its own exceptions and sends them to the owner's error message and
 * log.
 */
using System;
using System.Windows.Forms;

namespace ALVILIO
{
    public partial class ScopeForm : Form
    {
        // Subclasses ------------------------
        /// <summary>
        /// Classifications of telescope mounts.
        /// </summary>
        public enum scopeTypeEnum
        {
            /// <summary>
            /// Each value names a mount family. chooseScope sets scopeGEM for equatorial mounts and
            /// scopeCelestron for one alt-az driver ID.
            /// </summary>
            scopeGEM,
            scopeCelestron,
            scopeMeade
        };
        // Declarations ------------------------
        public ASCOM.DriverAccess.Telescope scope;
        /// <summary>
        /// Holds the ASCOM driver ID that the Chooser returned. It is passed back to the Chooser as
        /// the preselected entry the next time one is chosen.
        /// </summary>
        public string scopeName = "";
        /// <summary>
        /// Holds the main form. It is set first in the constructor because the catch block there
        /// already uses it for error output.
        /// </summary>
        private Form1 owner;
        /// <summary>
        /// Ensures that ScopeForm_Shown positions the window only the first time it is shown. Later
        /// Show calls keep wherever the user moved it.
        /// </summary>
        private bool firstShow = true;
        /// <summary>
        /// Is set true when the mount reports alt-az alignment, and false for every other alignment
        /// mode.
        /// </summary>
        public bool altAz = false;
        /// <summary>
        /// These are filled by reference from NOVAS LocalPlanet in calculateSunCoordinates. RA is
        /// in hours and DECL is in degrees.
        /// </summary>
        public double sunRA = 0;
        public double sunDECL = 0;
        /// <summary>
        /// Both the sun and moon calculations write into this one field, so it holds the distance
        /// from whichever ran last.
        /// </summary>
        public double distance = 0;
        public double moonRA = 0;
        public double moonDECL = 0;
        /// <summary>
        /// Holds the target position captured by calculateInitialCoordinates.
        /// calculateDeltaCoordinates later subtracts it from a fresh position.
        /// </summary>
        public double initialRA = 0;
        public double initialDECL = 0;
        /// <summary>
        /// Holds how far the solar or lunar target has moved since the initial capture. It is zero
        /// for all other drive rates.
        /// </summary>
        public double deltaRA = 0;
        public double deltaDECL = 0;
        private ASCOM.Utilities.Util util;
        private ASCOM.Astrometry.NOVAS.NOVAS3 novas3;
        /// <summary>
        /// Is set only by chooseScope. For alt-az drivers other than the Celestron ID it is not
        /// assigned there, so it keeps its previous value.
        /// </summary>
        public scopeTypeEnum scopeType;

        // Methods ------------------------
        public ScopeForm(Form1 Form1)
        {
            try
            {
                // Owner must be assigned before anything that can throw, so that the catch below
                // can report the error.
                owner = Form1;
                base.Owner = owner;
                InitializeComponent();
                // Copies each status strip's left padding into its right padding. This makes the
                // spring labels sit evenly between both edges.
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
                statusStrip2.Padding = new Padding(statusStrip2.Padding.Left, statusStrip2.Padding.Top, statusStrip2.Padding.Left, statusStrip2.Padding.Bottom);
                statusStrip3.Padding = new Padding(statusStrip3.Padding.Left, statusStrip3.Padding.Top, statusStrip3.Padding.Left, statusStrip3.Padding.Bottom);
                util = new ASCOM.Utilities.Util();
                novas3 = new ASCOM.Astrometry.NOVAS.NOVAS3();
                // Binds the combo box to the DriveRates enum values. Handlers turn the selected
                // item back into an enum through its text with Enum.Parse.
                comboBoxRates.DataSource = Enum.GetValues(typeof(ASCOM.DeviceInterface.DriveRates));
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }

        /// <summary>
        /// Uses the drive rate in the combo box to pick the moon, the sun or neither. It recomputes
        /// that body's current position and subtracts the values saved by
        /// calculateInitialCoordinates. That method must therefore run first with the same rate
        /// selected. For example, initialRA 10.00000000 and a later moonRA of 10.02000000 give
        /// deltaRA 0.02 hours.
        /// </summary>
        public void calculateDeltaCoordinates()
        {
            try
            {
                // If nothing is selected, SelectedIndex is -1 and the Items lookup throws. The
                // catch then reports the error, and both deltas keep their old values.
                ASCOM.DeviceInterface.DriveRates selectedDriveRate = (ASCOM.DeviceInterface.DriveRates)Enum.Parse(typeof(ASCOM.DeviceInterface.DriveRates), comboBoxRates.Items[comboBoxRates.SelectedIndex].ToString());
                if (selectedDriveRate == ASCOM.DeviceInterface.DriveRates.driveLunar)
                {
                    calculateMoonCoordinates();
                    deltaRA = moonRA - initialRA;
                    deltaDECL = moonDECL - initialDECL;
                }
                else if (selectedDriveRate == ASCOM.DeviceInterface.DriveRates.driveSolar)
                {
                    calculateSunCoordinates();
                    deltaRA = sunRA - initialRA;
                    deltaDECL = sunDECL - initialDECL;
                }
                else
                {
                    // Sidereal and King rates have no moving target here, so the offset is zero.
                    deltaRA = 0;
                    deltaDECL = 0;
                }
                owner.log("Delta RA, DECL = " + deltaRA.ToString("0.00000000") + ", " + deltaDECL.ToString("0.00000000"));

            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }

        /// <summary>
        /// Saves the current position of the body that matches the selected drive rate. This is the
        /// baseline for calculateDeltaCoordinates. Any rate other than lunar or solar stores 0, 0.
        /// </summary>
        public void calculateInitialCoordinates()
        {
            try
            {
                ASCOM.DeviceInterface.DriveRates selectedDriveRate = (ASCOM.DeviceInterface.DriveRates)Enum.Parse(typeof(ASCOM.DeviceInterface.DriveRates), comboBoxRates.Items[comboBoxRates.SelectedIndex].ToString());
                if (selectedDriveRate == ASCOM.DeviceInterface.DriveRates.driveLunar)
                {
                    calculateMoonCoordinates();
                    initialRA = moonRA;
                    initialDECL = moonDECL;
                }
                else if (selectedDriveRate == ASCOM.DeviceInterface.DriveRates.driveSolar)
                {
                    calculateSunCoordinates();
                    initialRA = sunRA;
                    initialDECL = sunDECL;
                }
                else
                {
                    initialRA = 0;
                    initialDECL = 0;
                }
                owner.log("Initial RA, DECL = " + initialRA.ToString("0.00000000") + ", " + initialDECL.ToString("0.00000000"));
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }

        /// <summary>
        /// Slews and blocks until SlewToCoordinates returns. Both polling timers are paused for the
        /// duration so that their ticks do not query the mount mid-slew. RA is in hours and decl in
        /// degrees, as the ASCOM slew call expects.
        /// </summary>
        public void gotoCoordinates(double ra, double decl)
        {
            // Saves the timer states before the try block, so the catch can put both timers back
            // exactly as they were if the slew throws.
            bool polling = timerScope.Enabled, pausing = owner.timerPause.Enabled;
            try
            {
                // With no scope, the method returns before either timer is touched, so nothing
                // needs restoring.
                if (scope == null) { return; }
                timerScope.Stop();
                owner.timerPause.Stop();
                owner.statusMessage("Slewing to RA " + ra.ToString("00.000000") + ", DECL " + decl.ToString("00.000000"));
                scope.SlewToCoordinates(ra, decl);
                owner.statusMessage("Finished slewing to RA " + ra.ToString("00.000000") + ", DECL " + decl.ToString("00.000000"));
                // On success both timers are started, whatever state they were in before the call.
                timerScope.Start();
                owner.timerPause.Start();
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
                timerScope.Enabled = polling;
                owner.timerPause.Enabled = pausing;
            }
        }

        /// <summary>
        /// Shows the ASCOM Chooser and builds a driver from the returned ID. It then replaces and
        /// disconnects any previous scope and connects the new one. After that it syncs the
        /// tracking button and drive rate, starts polling, and copies or applies guide rates on the
        /// guide form. Finally it classifies the mount, warns about a suspicious declination, and
        /// fills the site labels.
        /// </summary>
        private void chooseScope()
        {
            try
            {
                ASCOM.Utilities.Chooser chooser = new ASCOM.Utilities.Chooser();
                chooser.DeviceType = "Telescope";
                scopeName = chooser.Choose(scopeName);
                chooser.Dispose();
                owner.log("Telescope chosen: " + scopeName);
                // The new driver is created before the old one is released. If construction
                // throws, the existing scope stays connected and in use.
                ASCOM.DriverAccess.Telescope chosen = new ASCOM.DriverAccess.Telescope(scopeName);
                if (scope != null) { scope.Connected = false; scope.Dispose(); }
                scope = chosen;
                scope.Connected = true;
                toolStripButtonTrack.Checked = scope.Tracking; // Force Tracking line illuminate
                comboBoxRates_SelectedIndexChanged(this, null); // force comboBox rate to change
                timerScope.Start();
                // Drivers that cannot set guide rates disable both guide sliders and adopt the
                // mount's own rates. Otherwise, calling the scroll handlers pushes the sliders'
                // current values to the mount.
                if (!scope.CanSetGuideRates)
                {
                    owner.guideForm2.trackBarRA.Enabled = false;
                    owner.guideForm2.trackBarDecl.Enabled = false;
                    owner.guideForm2.pulseRateRA = scope.GuideRateRightAscension;
                    owner.guideForm2.pulseRateDECL = scope.GuideRateDeclination;
                }
                else
                {
                    owner.guideForm2.trackBarRA_Scroll(this, null);
                    owner.guideForm2.trackBarDecl_Scroll(this, null);
                }
                owner.log("PulseRateRA = " + owner.guideForm2.pulseRateRA.ToString() + ", pulseRateDECL = " + owner.guideForm2.pulseRateDECL.ToString());
                owner.statusMessage("Telescope chosen = " + scope.Name);
                // Index 0 of the guide method list shows the mount's own guide rates. They are
                // formatted to eight decimals.
                if (owner.guideForm2.toolStripComboBoxMethod.SelectedIndex == 0)
                {
                    owner.guideForm2.labelRARate.Text = "RA = " + owner.scopeForm.scope.GuideRateRightAscension.ToString("0.00000000");
                    owner.guideForm2.labelDeclRate.Text = "Decl = " + owner.scopeForm.scope.GuideRateDeclination.ToString("0.00000000");
                }
                if (scope.AlignmentMode == ASCOM.DeviceInterface.AlignmentModes.algAltAz)
                {
                    altAz = true;
                    if (scopeName == "Celestron.Telescope")
                    {
                        scopeType = scopeTypeEnum.scopeCelestron;
                    }
                }
                else
                {
                    altAz = false;
                    scopeType = scopeTypeEnum.scopeGEM;
                }
                owner.log("Scope type = " + scopeType.ToString());
                // Declinations beyond ±80 degrees, or exactly zero, only trigger an advisory
                // dialog. Connection continues either way.
                if (scope.Declination > 80 || scope.Declination < -80 || scope.Declination == 0)
                {
                    MessageBox.Show("Your mount's declination angle is " + scope.Declination.ToString("0.000000") + " degrees\r\n"
                                    + "This suggests it may not be aligned properly.\r\n"
                                    + "If this is the case, close DSSR, align your mount and re-start DSSR\r\n",
                                    "Is your telescope mount properly aligned?");
                }
                // DegreesToDMS formats the site latitude and longitude as degrees, minutes and
                // seconds. Elevation is shown raw, in metres.
                toolStripStatusLabelLat.Text = " Lat: " + util.DegreesToDMS(scope.SiteLatitude) + " ";
                toolStripStatusLabelLong.Text = " Lon: " + util.DegreesToDMS(scope.SiteLongitude) + " ";
                toolStripStatusLabelElevation.Text = " Elv: " + scope.SiteElevation.ToString() + "m ";
                // When logging is on, a full parameter dump is written straight after connecting.
                // The Diagnose handler checks the same conditions itself.
                if (scope != null && scope.Connected && owner.logging)
                {
                    toolStripButtonDiagnose_Click(this, null);
                }
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }

        /// <summary>
        /// Runs every 1000 ms while enabled. Each tick reads position, time and state from the
        /// driver, so a slow driver delays the UI thread by that long. Each tick logs RA and DECL,
        /// updates the owner's azimuth label, and writes either RA/Decl or Alt/Az to both this form
        /// and the owner.
        /// </summary>
        private void timerScope_Tick(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                owner.log("RA: " + scope.RightAscension.ToString("00.000000") +
                            ", DECL: " + scope.Declination.ToString("000.000000") + ", ");
                owner.toolStripStatusLabelAz.Text = "Az: " + util.DegreesToDM(scope.Azimuth);
                // The owner's displayRA flag chooses the pair shown. The mouse-down handlers on
                // either label flip it, and the next tick applies the change.
                if (owner.displayRA)
                {
                    statusLabelRA.Text = owner.statusLabelRA.Text = "RA: " + util.HoursToHMS(scope.RightAscension);
                    statusLabelDecl.Text = owner.statusLabelDecl.Text = "Decl: " + util.DegreesToDMS(scope.Declination);
                }
                else
                {
                    statusLabelRA.Text = owner.statusLabelRA.Text = "Alt: " + util.DegreesToDMS(scope.Altitude);
                    statusLabelDecl.Text = owner.statusLabelDecl.Text = "Az: " + util.DegreesToDMS(scope.Azimuth);
                }
                // The mount's UTC clock is converted to local time for display. It is not the PC
                // clock.
                toolStripStatusLabelTime.Text = scope.UTCDate.ToLocalTime().ToString();
                if (scope.Connected)
                {
                    statusLabelConnected.Text = "Connected";
                }
                else
                {
                    statusLabelConnected.Text = "Not connected";
                }
                // The checks run in priority order. Slewing wins over tracking, and guiding is
                // only reported when the mount is not tracking.
                if (scope.Slewing)
                {
                    statusLabelRate.Text = "Slewing";
                }
                else if (scope.Tracking)
                {
                    statusLabelRate.Text = "Tracking";
                }
                else if (scope.CanPulseGuide && scope.IsPulseGuiding)
                {
                    statusLabelRate.Text = "Guiding";
                }
                else if (!scope.Tracking)
                {
                    statusLabelRate.Text = "Not tracking";
                }
            }
            catch (Exception err)
            {
                owner.errorMessage("Scope:" + err.Message);
                owner.log(err.ToString());
                // Only this exact driver message is treated as a lost connection. It drops the
                // scope and stops polling. Any other error is reported on every tick while polling
                // continues.
                if (err.Message == "Timed out waiting for received data")
                {
                    scope = null;
                    owner.errorMessage("Connection with scope has been lost.");
                    timerScope.Stop();
                }
            }
        }

        /// <summary>
        /// Sends the selected drive rate to the mount. chooseScope also calls it with a null
        /// EventArgs so that a new scope takes the current selection.
        /// </summary>
        private void comboBoxRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                // Drivers that cannot change tracking get an error message, and the mount's rate
                // is left untouched.
                if (!scope.CanSetTracking) {
                    owner.errorMessage("Unable to change tracking rate on this scope driver!");
                    return;
                }
                ASCOM.DeviceInterface.DriveRates selectedDriveRate = (ASCOM.DeviceInterface.DriveRates)Enum.Parse(typeof(ASCOM.DeviceInterface.DriveRates), comboBoxRates.Items[comboBoxRates.SelectedIndex].ToString());
                owner.statusMessage("Drive rate changed to " + selectedDriveRate.ToString());
                scope.TrackingRate = selectedDriveRate;
            }
            catch (Exception err)
            {
                owner.errorMessage("Unable to change tracking rate on this scope driver!");
                owner.log(err.ToString());
            }
        }

        private void numericUpDownSettleTime_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Scope settle time set to " + numericUpDownSettleTime.Value);
        }

        private void checkBoxPortrait_CheckedChanged(object sender, EventArgs e)
        {
            owner.log("Portrait set to " + checkBoxPortrait.Checked.ToString());
        }

        /// <summary>
        /// Parsing is only a check. Text that is not a number throws FormatException, so the status
        /// message and the mosaic recalculation are skipped until the text parses.
        /// </summary>
        private void textBoxFOVH_TextChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("FOV-H set to " + textBoxFOVH.Text);
                double testFOV = double.Parse(textBoxFOVH.Text);
                owner.statusMessage("Horizontal field of view set to " + textBoxFOVH.Text + " degrees");
                // Both field-of-view boxes call the mosaic width handler, so that the mosaic
                // settings pick up the new field size.
                owner.mosaicSettings.numericUpDownWidth_ValueChanged(this, null);
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Works like the horizontal handler, but for the vertical field of view, whose default
        /// text is 0.150.
        /// </summary>
        private void textBoxFOVV_TextChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("FOV-V set to " + textBoxFOVV.Text);
                double testFOV = double.Parse(textBoxFOVV.Text);
                owner.statusMessage("Vertical field of view set to " + textBoxFOVV.Text + " degrees");
                owner.mosaicSettings.numericUpDownWidth_ValueChanged(this, null);
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Only hides the form. The scope connection and the polling timer keep running in the
        /// background.
        /// </summary>
        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Hide();
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        private void toolStripButtonChoose_Click(object sender, EventArgs e)
        {
            try
            {
                chooseScope();
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        private void toolStripButtonSetup_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                scope.SetupDialog();
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Toggles the connection of the existing driver without choosing a new one. The button
        /// text switches between Connect and Disconnect to show the action that the next click will
        /// take.
        /// </summary>
        private void toolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                if (scope.Connected)
                {
                    scope.Connected = false;
                    toolStripButtonDisconnect.Text = "Connect";
                    owner.statusMessage("Telescope disconnected.");
                    statusLabelConnected.Text = "Not connected";
                    statusLabelRate.Text = "Not tracking";
                    // Polling stops while disconnected, so the tick never queries a closed driver.
                    // It restarts when the scope reconnects.
                    timerScope.Stop();
                }
                else
                {
                    scope.Connected = true;
                    toolStripButtonDisconnect.Text = "Disconnect";
                    owner.statusMessage("Telescope connected.");
                    statusLabelConnected.Text = "Connected";
                    timerScope.Start();
                }
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Stops only a slew in progress. The All Stop button instead calls the owner's allStop.
        /// </summary>
        private void toolStripButtonAbort_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                scope.AbortSlew();
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                owner.allStop();
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Computes the sun's current apparent position for the mount's site and slews to it
        /// through gotoCoordinates. That pauses the timers for the slew.
        /// </summary>
        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Now to calculate the coordinates of the sun.
                calculateSunCoordinates();
                gotoCoordinates(sunRA, sunDECL);
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// The form takes keyboard focus as soon as the pointer enters it, the toolbar or the first
        /// status strip.
        /// </summary>
        private void ScopeForm_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Builds a NOVAS object for the Sun and an observer at the mount's site. The time is the
        /// PC clock now, as a Julian date, with delta T. LocalPlanet writes RA in hours,
        /// declination in degrees and distance into the shared fields. With no scope, reading the
        /// site throws, and the catch leaves the previous sun values unchanged.
        /// </summary>
        public void calculateSunCoordinates()
        {
            try
            {
                ASCOM.Astrometry.Object3 cel = new ASCOM.Astrometry.Object3();
                cel.Name = "Sun";
                cel.Number = ASCOM.Astrometry.Body.Sun;
                cel.Type = ASCOM.Astrometry.ObjectType.MajorPlanetSunOrMoon;
                // Obtain the Julian date
                double jd = util.DateLocalToJulian(DateTime.Now);
                // Calculate delta T (difference between terrestrial time and UT1).
                double deltaT = novas3.DeltaT(jd);
                // Create an observer's location
                ASCOM.Astrometry.OnSurface obs = new ASCOM.Astrometry.OnSurface();
                obs.Latitude = scope.SiteLatitude;
                obs.Longitude = scope.SiteLongitude;
                obs.Height = scope.SiteElevation;
                // Uses a fixed pressure of 1000 millibars and a temperature of 15 °C as the
                // observer's conditions, because no sensor readings are used.
                obs.Pressure = 1000;
                obs.Temperature = 15;
                // The NOVAS return code is only logged. A non-zero code still leaves whatever
                // values LocalPlanet wrote in sunRA and sunDECL.
                short returnCode = novas3.LocalPlanet(jd, cel, deltaT, obs, ASCOM.Astrometry.Accuracy.Full, ref sunRA, ref sunDECL, ref distance);
                owner.log(returnCode + " Sun RA = " +
                                sunRA.ToString("0.00000000") + ", DECL = " + sunDECL.ToString("0.00000000"));
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }

        /// <summary>
        /// Works the same way as calculateSunCoordinates, but for the Moon. It writes moonRA,
        /// moonDECL and the shared distance field.
        /// </summary>
        public void calculateMoonCoordinates()
        {
            try
            {
                ASCOM.Astrometry.Object3 cel = new ASCOM.Astrometry.Object3();
                cel.Name = "Moon";
                cel.Number = ASCOM.Astrometry.Body.Moon;
                cel.Type = ASCOM.Astrometry.ObjectType.MajorPlanetSunOrMoon;
                // Obtain the Julian date
                double jd = util.DateLocalToJulian(DateTime.Now);
                // Calculate delta T (difference between terrestrial time and UT1).
                double deltaT = novas3.DeltaT(jd);
                // Create an observer's location
                ASCOM.Astrometry.OnSurface obs = new ASCOM.Astrometry.OnSurface();
                obs.Latitude = scope.SiteLatitude;
                obs.Longitude = scope.SiteLongitude;
                obs.Height = scope.SiteElevation;
                obs.Pressure = 1000;
                obs.Temperature = 15;
                short returnCode = novas3.LocalPlanet(jd, cel, deltaT, obs, ASCOM.Astrometry.Accuracy.Full, ref moonRA, ref moonDECL, ref distance);
                owner.log(returnCode + " Moon RA = " +
                                moonRA.ToString("0.00000000") + ", DECL = " + moonDECL.ToString("0.00000000"));
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }

        /// <summary>
        /// Sets the mount's UTC clock from the PC's local time, converted to UTC. The status
        /// message shows the PC's local time, not a value read back from the mount.
        /// </summary>
        private void toolStripButtonSync_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                scope.UTCDate = util.DateLocalToUTC(DateTime.Now);
                owner.statusMessage("Telescope mount date and time set to " + DateTime.Now.ToLocalTime());
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Runs on the first Show only. It places the form 40 pixels inside the owner's right edge
        /// and 100 pixels from the screen top. For example, owner.Right 1200 and Width 430 give
        /// Left 730.
        /// </summary>
        private void ScopeForm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (firstShow == true)
                {
                    base.Left = owner.Right - this.Width - 40;
                    base.Top = 100;
                    this.Refresh();
                    firstShow = false;
                }
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Writes every driver property it can read into the log, between start and end marker
        /// lines. It needs a chosen scope, a connection and logging turned on, and reports the
        /// first of these that is missing. It is public, and chooseScope calls it after connecting.
        /// </summary>
        public void toolStripButtonDiagnose_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null)
                {
                    owner.errorMessage("Please choose scope first.");
                    return;
                }
                if (!scope.Connected)
                {
                    owner.errorMessage("Please connect scope first.");
                    return;
                }
                if (!owner.logging)
                {
                    owner.errorMessage("Please turn on logging first.");
                    return;
                }
                owner.log("Start of scope parameters.--------------------------------------------");
                // Each property is read in its own try block. A property the driver does not
                // implement then logs its exception message, and the remaining properties are
                // still logged.
                try { owner.log("AlignmentMode = " + scope.AlignmentMode.ToString()); } catch (Exception err) { owner.log(err.Message); }

                try { owner.log("Altitude = " + scope.Altitude.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("ApertureArea = " + scope.ApertureArea.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("ApertureDiameter = " + scope.ApertureDiameter.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("AtHome = " + scope.AtHome.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("AtPark = " + scope.AtPark.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("Azimuth = " + scope.Azimuth.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanFindHome = " + scope.CanFindHome.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanPark = " + scope.CanPark.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanPulseGuide = " + scope.CanPulseGuide.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSetDeclinationRate = " + scope.CanSetDeclinationRate.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSetGuideRates = " + scope.CanSetGuideRates.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSetPark = " + scope.CanSetPark.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSetPierSide = " + scope.CanSetPierSide.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSetRightAscensionRate = " + scope.CanSetRightAscensionRate.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSetTracking = " + scope.CanSetTracking.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSlew = " + scope.CanSlew.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSlewAltAz = " + scope.CanSlewAltAz.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSlewAltAzAsync = " + scope.CanSlewAltAzAsync.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSlewAsync = " + scope.CanSlewAsync.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSync = " + scope.CanSync.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanSyncAltAz = " + scope.CanSyncAltAz.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("CanUnpark = " + scope.CanUnpark.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("Connected = " + scope.Connected.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("Declination = " + scope.Declination.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("DeclinationRate = " + scope.DeclinationRate.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("Description = " + scope.Description.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("DoesRefraction = " + scope.DoesRefraction.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("DriverInfo = " + scope.DriverInfo.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("DriverVersion = " + scope.DriverVersion.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("EquatorialSystem = " + scope.EquatorialSystem.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("FocalLength = " + scope.FocalLength.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("GuideRateDeclination = " + scope.GuideRateDeclination.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("GuideRateRightAscension = " + scope.GuideRateRightAscension.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("InterfaceVersion = " + scope.InterfaceVersion.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("IsPulseGuiding = " + scope.IsPulseGuiding.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("Name = " + scope.Name.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("RightAscension = " + scope.RightAscension.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("RightAscensionRate = " + scope.RightAscensionRate.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("SiderealTime = " + scope.SiderealTime.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("SideOfPier = " + scope.SideOfPier.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("SiteElevation = " + scope.SiteElevation.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("SiteLatitude = " + scope.SiteLatitude.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("SiteLongitude = " + scope.SiteLongitude.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("Slewing = " + scope.Slewing.ToString()); } catch (Exception err) { owner.log(err.Message); }
                // Logs the count first, then each supported action name on its own line.
                try { owner.log("Supported actions = " + scope.SupportedActions.Count.ToString());
                    foreach (string action in scope.SupportedActions)
                    {
                        owner.log(action.ToString());
                    }
                } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("TargetDeclination = " + scope.TargetDeclination.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("TargetRightAscension = " + scope.TargetRightAscension.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("Tracking = " + scope.Tracking.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("TrackingRate = " + scope.TrackingRate.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try
                {
                    owner.log("Tracking rates = " + scope.TrackingRates.Count.ToString());
                    // The ASCOM TrackingRates collection is indexed from 1 to Count, which is why
                    // the loop starts at 1 and includes Count.
                    for (int r = 1; r <= scope.TrackingRates.Count; r++)
                    {
                        owner.log("Rate " + r.ToString() + " = " + scope.TrackingRates[r].ToString());
                    }
                }
                catch (Exception err) { owner.log(err.Message); }
                try { owner.log("UTCDate = " + scope.UTCDate.ToString()); } catch (Exception err) { owner.log(err.Message); }
                try { owner.log("SlewSettleTime = " + scope.SlewSettleTime.ToString()); } catch (Exception err) { owner.log(err.Message); }

                owner.log("End of scope parameters.--------------------------------------------");
                // The window title is changed to confirm the dump. It stays changed for the rest
                // of the session.
                this.Text = "Telescope parameters have been logged.";
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        private void toolStripButtonTrack_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            try
            {
                if(scope == null) { return; }
                owner.log("Drive Solar button pressed.");
                scope.TrackingRate = ASCOM.DeviceInterface.DriveRates.driveSolar;
            } 
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// Flips the mount's tracking state directly. The tick handler shows the result on its next
        /// poll.
        /// </summary>
        private void toolStripButtonTrack_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                scope.Tracking = !scope.Tracking;
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        /// <summary>
        /// A click on either position label switches the owner between RA/Decl and Alt/Az display
        /// for both forms.
        /// </summary>
        private void statusLabelRA_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                owner.displayRA = !owner.displayRA;
                return;
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        private void statusLabelDecl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                owner.displayRA = !owner.displayRA;
                return;
            }
            catch (Exception err)
            {
                owner.errorMessage(err.Message);
                owner.log(err.ToString());
            }
        }

        private void statusStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }
    }
}
