/*
 * Drives the telescope window as a user would. Most tests start the program with
 * TestProgram.Start, pick the mount with ChooseScope, and then call ScopeForm handlers by name.
 * They read private labels by name through TestProgram and check both windows, because the scope
 * window's readings also appear in the main window's status strip. A test that passes a
 * StringWriter to Start expects it to stay empty, which shows that no error was reported. Every
 * test runs inside TestProgram.Run and ends with TestProgram.Stop.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ALVILIO.Tests
{
    public class ScopeTests
    {
        /// <summary>Start the program, show ScopeForm from the main window and press Choose.</summary>
        internal static ScopeForm ChooseScope(Form1 form)
        {
            // The main window's scope button is pressed first, before form.scopeForm is used. The
            // Choose handler is then called directly, with a null sender.
            form.toolStripButtonScope.PerformClick();
            TestProgram.Call(form.scopeForm, "toolStripButtonChoose_Click", null, EventArgs.Empty);
            return form.scopeForm;
        }

        internal static string Status(Form1 form)
        {
            // statusLabel is private to the main window, so it is read by name through
            // TestProgram.
            return TestProgram.Get<ToolStripStatusLabel>(form, "statusLabel").Text;
        }

        static string Label(ScopeForm scopeForm, string name)
        {
            return TestProgram.Get<ToolStripStatusLabel>(scopeForm, name).Text;
        }

        [Fact]
        public void ChooseConnectsTheMountAndShowsItsPlaceEverySecond()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                ScopeForm s = ChooseScope(form);
                Assert.True(s.scope.Connected);
                Assert.StartsWith("Telescope chosen = ", Status(form));
                // This is the same latitude as the SiteLatitude = 51.4778 that the diagnose test
                // finds in the log: 0.4778° × 60 = 28.67', and 0.67' × 60 ≈ 40".
                Assert.Equal(" Lat: 51° 28' 40\" ", Label(s, "toolStripStatusLabelLat"));
                Assert.Equal("RA = 0.00208350", form.guideForm2.labelRARate.Text);
                // The rate and RA labels are filled in after Choose returns, so the test waits,
                // with 5000 as its limit. "Not tracking" is expected because only Choose has run;
                // the next test presses Track for that.
                Assert.True(TestProgram.WaitFor(() => Label(s, "statusLabelRate") == "Not tracking" && form.statusLabelRA.Text.StartsWith("RA: "), 5000));
                Assert.Equal(Label(s, "statusLabelDecl"), form.statusLabelDecl.Text);
                Assert.StartsWith("Az: ", form.toolStripStatusLabelAz.Text);
                // A mouse-down on the RA label, with a null sender and null arguments, is expected
                // to switch both windows from RA/Dec readings to Alt/Az readings, which the next
                // wait checks.
                TestProgram.Call(s, "statusLabelRA_MouseDown", null, null);
                Assert.True(TestProgram.WaitFor(() => form.statusLabelRA.Text.StartsWith("Alt: ") && Label(s, "statusLabelDecl").StartsWith("Az: "), 5000));
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void TrackDriveRateTimeAndDisconnectDriveTheMount()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                ScopeForm s = ChooseScope(form);
                TestProgram.Call(s, "toolStripButtonSetup_Click", null, EventArgs.Empty);
                TestProgram.Call(s, "toolStripButtonTrack_Click", null, EventArgs.Empty);
                Assert.True(s.scope.Tracking);
                Assert.True(TestProgram.WaitFor(() => Label(s, "statusLabelRate") == "Tracking", 5000));
                // Setting SelectedIndex raises the combo box's change event before the assignment
                // returns, so the status can be checked on the next line.
                s.comboBoxRates.SelectedIndex = 1;
                Assert.Equal("Drive rate changed to driveLunar", Status(form));
                Assert.Equal(ASCOM.DeviceInterface.DriveRates.driveLunar, s.scope.TrackingRate);
                // The mount's clock is put three hours back, so that Sync visibly brings it to
                // within ±2 s of now.
                s.scope.UTCDate = DateTime.UtcNow.AddHours(-3);
                TestProgram.Call(s, "toolStripButtonSync_Click", null, EventArgs.Empty);
                Assert.InRange((s.scope.UTCDate - DateTime.UtcNow).TotalSeconds, -2, 2);
                // One button both disconnects and connects: after the first press its text reads
                // "Connect", and the second press reconnects.
                TestProgram.Call(s, "toolStripButtonDisconnect_Click", null, EventArgs.Empty);
                Assert.False(s.scope.Connected);
                Assert.Equal("Connect", TestProgram.Get<ToolStripButton>(s, "toolStripButtonDisconnect").Text);
                TestProgram.Call(s, "toolStripButtonDisconnect_Click", null, EventArgs.Empty);
                Assert.True(s.scope.Connected);
                Assert.Equal("Telescope connected.", Status(form));
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void SunButtonSlewsToTheSunWhereTheCalendarPutsIt()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                ScopeForm s = ChooseScope(form);
                // The mount is slewed elsewhere first, so the equalities below show that the Sun
                // button moved it.
                s.scope.SlewToCoordinates(3, 40);
                TestProgram.Call(s, "toolStripButtonTest_Click", null, EventArgs.Empty);
                // The rough rule is itself up to 1.7° off (September-October), hence 2°.
                double season = 2 * Math.PI * (DateTime.Now.DayOfYear - 80) / 365.25;
                Assert.InRange(s.sunDECL, 23.44 * Math.Sin(season) - 2, 23.44 * Math.Sin(season) + 2);
                // The expected RA is 24·season/2π hours. Adding 36 keeps the dividend positive, so
                // % 24 gives 0..24, and −12 then wraps the difference into −12..12. For example,
                // sunRA 0.1 against an expected 23.9 gives (0.1 − 23.9 + 36) % 24 − 12 = 0.2.
                Assert.InRange((s.sunRA - 24 * season / (2 * Math.PI) + 36) % 24 - 12, -1, 1);
                // The third argument compares the values rounded to three decimal places.
                Assert.Equal(s.sunRA, s.scope.RightAscension, 3);
                Assert.Equal(s.sunDECL, s.scope.Declination, 3);
                // a target past 24 h (a point near 0 h plus its drift): the mount refuses it, polling and the pause timer go on
                s.gotoCoordinates(24.01, s.sunDECL);
                Assert.Contains("Right ascension must be 0..24 hours", Status(form));
                Assert.True(TestProgram.Get<Timer>(s, "timerScope").Enabled && form.timerPause.Enabled);
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void DiagnoseRefusesWithoutLoggingAndLogsTheMountWithIt()
        {
            TestProgram.Run(() =>
            {
                Form1 form = TestProgram.Start();
                ScopeForm s = ChooseScope(form);
                // With logging off, Diagnose only reports the refusal; logging is switched on and
                // Diagnose is run again.
                TestProgram.Call(s, "toolStripButtonDiagnose_Click", null, EventArgs.Empty);
                Assert.Equal("Please turn on logging first.", Status(form));
                form.toolStripButtonLog_Click(null, EventArgs.Empty);
                TestProgram.Call(s, "toolStripButtonDiagnose_Click", null, EventArgs.Empty);
                string log;
                // FileShare.ReadWrite lets the file open while another handle still has it open
                // for writing. Single throws unless exactly one DSSR_Log file exists.
                using (StreamReader reader = new StreamReader(new FileStream(Directory.GetFiles(form.userFilePath, "DSSR_Log*").Single(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    log = reader.ReadToEnd();
                int start = log.IndexOf("Start of scope parameters."), end = log.IndexOf("End of scope parameters.");
                Assert.True(start > 0 && end > start);
                // start > 0 needs some text before the marker. The search is limited to the text
                // between the two markers.
                Assert.Contains("SiteLatitude = 51.4778", log.Substring(start, end - start));
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void FieldOfViewTakesNumbersAndRefusesText()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                // Setting Text raises the box's change event at once, so the status is set by the
                // time of the next line.
                form.scopeForm.textBoxFOVH.Text = "0.3";
                Assert.Equal("Horizontal field of view set to 0.3 degrees", Status(form));
                Assert.Equal("", errors.ToString());
                form.scopeForm.textBoxFOVV.Text = "wide";
                // The text after "Error: " is the message a FormatException carries when a number
                // fails to parse. So "wide" is reported through the error writer and is not thrown
                // into the test. Trim removes the line break around it.
                Assert.Equal("Error: Input string was not in a correct format.", errors.ToString().Trim());
                TestProgram.Stop(form);
            });
        }
    }
}
