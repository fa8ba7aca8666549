/*
 * Drives the main window with the simulated camera and checks that the exposure, gain and gamma
 * boxes, the presets, auto exposure and the histogram act on the camera and on the live picture.
 * StartWithCamera picks the only device in the camera list and waits for a frame. cameraSettings
 * reads the values back through the camera interfaces on the Previewer's pfDevice, so each test
 * compares what the forms show with what the camera was given. Every test runs inside
 * TestProgram.Run and ends with TestProgram.Stop on its form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DirectShowLib;
using Xunit;

namespace ALVILIO.Tests
{
    public class CameraTests
    {
        /// <summary>Start the program and choose the stand-in camera in the main window.</summary>
        internal static Form1 StartWithCamera(StringWriter errors)
        {
            Form1 form = TestProgram.Start(errors);
            form.toolStripComboBoxCamera.SelectedIndex = 0;
            // Setting index 0 only starts the choice. The wait holds until a frame is in the video
            // box and the histogram has measured a mean above zero, so callers can read meanRGB at
            // once.
            Assert.True(TestProgram.WaitFor(() => form.pictureBoxVideo.Image != null && form.histogram.meanRGB > 0, 5000));
            return form;
        }

        /// <summary>
        /// Returns { exposure, gain, gamma } in that order, ignoring the HRESULTs and flags. The
        /// casts work because pfDevice is the camera object itself, which implements both
        /// IAMCameraControl and IAMVideoProcAmp.
        /// </summary>
        static int[] cameraSettings(Form1 form)
        {
            int exposure, gain, gamma;
            CameraControlFlags cf;
            VideoProcAmpFlags vf;
            ((IAMCameraControl)form.m_Previewer.pfDevice).Get(CameraControlProperty.Exposure, out exposure, out cf);
            ((IAMVideoProcAmp)form.m_Previewer.pfDevice).Get(VideoProcAmpProperty.Gain, out gain, out vf);
            ((IAMVideoProcAmp)form.m_Previewer.pfDevice).Get(VideoProcAmpProperty.Gamma, out gamma, out vf);
            return new[] { exposure, gain, gamma };
        }

        [Fact]
        public void ChoosingTheCameraShowsLiveVideoAndTakesItsRanges()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = TestProgram.Start(errors);
                // Before any camera is chosen, calibration is refused with a status message. The
                // same text also goes to the error writer, which is why the last check strips
                // exactly that one line.
                TestProgram.Call(form.exposureForm, "toolStripButtonCalibrate_Click", null, EventArgs.Empty);
                Assert.Contains("cannot use the Exposures", form.statusLabel.Text);
                form.toolStripComboBoxCamera.SelectedIndex = 0;
                Image first = null;
                Assert.True(TestProgram.WaitFor(() => (first = form.pictureBoxVideo.Image) != null, 5000));
                // A second Image that differs from the first proves the box is fed live frames and
                // not a single still.
                Assert.True(TestProgram.WaitFor(() => form.pictureBoxVideo.Image != first, 5000));
                Assert.Equal(new[] { 640, 480 }, new[] { form.videoWidth, form.videoHeight });
                formExposure fe = form.exposureForm;
                FormHDRSettings hs = form.HDRSettingsForm;
                // The exposure window takes value, minimum and maximum from the camera's ranges:
                // exposure -6 within -11..-1, gain 50 within 1..200, gamma 100 within 50..300.
                Assert.Equal(new decimal[] { -6, -11, -1, 50, 1, 200, 100, 50, 300 }, new[] { fe.numericUpDownExposure.Value, fe.numericUpDownExposure.Minimum,
                    fe.numericUpDownExposure.Maximum, fe.numericUpDownGain.Value, fe.numericUpDownGain.Minimum, fe.numericUpDownGain.Maximum,
                    fe.numericUpDownGamma.Value, fe.numericUpDownGamma.Minimum, fe.numericUpDownGamma.Maximum });
                // The HDR settings window gets the same ranges for its exposure, gain and gamma
                // boxes.
                Assert.Equal(new decimal[] { -11, -1, 1, 200, 50, 300 }, new[] { hs.numericUpDownExp2.Minimum, hs.numericUpDownExp2.Maximum,
                    hs.numericUpDownGain1.Minimum, hs.numericUpDownGain1.Maximum, hs.numericUpDownGamma2.Minimum, hs.numericUpDownGamma2.Maximum });
                // The camera itself holds the defaults the boxes show, so choosing the camera
                // changed none of them.
                Assert.Equal(new[] { -6, 50, 100 }, cameraSettings(form));
                // what the video box shows: on the screen and through ScreenCapture (histogram's mean = the live frame's)
                TestProgram.Pump(300);
                // The window capture must have the same mean as the Image in the box, to one
                // decimal, and the same as the histogram's live meanRGB. So the histogram measures
                // what is drawn.
                Bitmap window = (Bitmap)form.sc.CaptureWindow(form.pictureBoxVideo.Handle);
                Assert.Equal(form.histogram.getMean((Bitmap)form.pictureBoxVideo.Image), form.histogram.getMean(window), 1);
                Assert.Equal(form.histogram.meanRGB, form.histogram.getMean(window), 1);
                // (320, 240) is the centre of the 640x480 frame. The same pixel read from a
                // full-screen capture at its screen position must match the window capture.
                Point centre = form.pictureBoxVideo.PointToScreen(new Point(320, 240));
                Bitmap screen = (Bitmap)form.sc.CaptureScreen();
                Assert.Equal(window.GetPixel(320, 240), screen.GetPixel(centre.X, centre.Y));
                // With default settings the picture must be brighter than a mean of 50.
                Assert.True(form.histogram.meanRGB > 50);
                Assert.Equal("", errors.ToString().Replace("Error: You cannot use the Exposures>Multiple exposures feature on this camera.\n", ""));
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void ExposureGainAndGammaBoxesSetTheCameraAndTheLevelFollows()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = StartWithCamera(errors);
                formExposure fe = form.exposureForm;
                // The exposure button shows the exposure window, and the starting brightness is
                // read after a pump.
                form.toolStripButtonExposure.PerformClick();
                TestProgram.Pump(300);
                double level = form.histogram.meanRGB;
                // Exposure is a power of two of seconds, so -7 (1/128 s) lets in half the light of
                // -6 (1/64 s). The mean must settle within 2 of half the old level.
                fe.numericUpDownExposure.Value = -7;
                Assert.True(TestProgram.WaitFor(() => Math.Abs(form.histogram.meanRGB - level / 2) < 2, 3000), "half the light: " + form.histogram.meanRGB);
                // The window's level bar shows the mean truncated to an int.
                Assert.Equal((int)form.histogram.meanRGB, fe.toolStripProgressBarLevel.Value);
                level = form.histogram.meanRGB;
                // UpButton steps one Increment from -7 back to -6. This reaches the camera at
                // once, and the light must come back to more than 1.5 times the halved level.
                fe.numericUpDownExposure.UpButton();
                Assert.Equal(-6, cameraSettings(form)[0]);
                Assert.True(TestProgram.WaitFor(() => form.histogram.meanRGB > level * 1.5, 3000));
                // The shutter shown is 2^-6 = 0.015625 s, rounded to five decimals.
                Assert.Equal("Shutter = 0.01563sec", TestProgram.Get<GroupBox>(fe, "groupBox2").Text);
                fe.numericUpDownGain.Value = 25;
                fe.numericUpDownGamma.Value = 150;
                Assert.Equal(new[] { -6, 25, 150 }, cameraSettings(form));
                fe.Close();   // the main window goes on with the camera: closing the exposure window must not release it
                Assert.Equal("", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void PresetAddedAndLoadedBackSetsTheCamera()
        {
            TestProgram.Run(() =>
            {
                Form1 form = StartWithCamera(new StringWriter());
                formExposure fe = form.exposureForm;
                // Each buttonSetExp_Click stores the current exposure, gain and gamma as a new
                // preset. The first is the defaults -6, 50, 100; the second is -9, 120, 80 after
                // the boxes change.
                TestProgram.Call(fe, "buttonSetExp_Click", null, EventArgs.Empty);
                fe.numericUpDownExposure.Value = -9;
                fe.numericUpDownGain.Value = 120;
                fe.numericUpDownGamma.Value = 80;
                TestProgram.Call(fe, "buttonSetExp_Click", null, EventArgs.Empty);
                Assert.Equal(2, fe.exposureCount);
                // Choosing number 1 loads that preset into the camera and names it on the status
                // line.
                fe.numericUpDownExpNo.Value = 1;
                Assert.Equal("Exposure #1 loaded", form.statusLabel.Text);
                Assert.Equal(new[] { -6, 50, 100 }, cameraSettings(form));
                // Deleting preset 1 leaves one preset, and the camera then holds -9, 120, 80, the
                // values of the remaining one.
                TestProgram.Call(fe, "buttonExpDelete_Click", null, EventArgs.Empty);
                Assert.Equal(1, fe.exposureCount);
                Assert.Equal(new[] { -9, 120, 80 }, cameraSettings(form));
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void AutoExposureRefusedUntilCalibratedThenKeepsTheLevel()
        {
            TestProgram.Run(() =>
            {
                StringWriter errors = new StringWriter();
                Form1 form = StartWithCamera(errors);
                formExposure fe = form.exposureForm;
                // Checking Auto before calibration is undone by the code at once. It is reported
                // both on the status line and as the single error line checked at the end.
                fe.checkBoxAuto.Checked = true;
                Assert.False(fe.checkBoxAuto.Checked);
                Assert.Equal("Camera is not yet calibrated.", form.statusLabel.Text);
                // Calibration reports a delta gain and leaves the camera on its defaults.
                TestProgram.Call(fe, "toolStripButtonCalibrate_Click", null, EventArgs.Empty);
                Assert.StartsWith("Camera successfully calibrated. Delta gain = ", form.statusLabel.Text);
                Assert.True(fe.calibrated);
                Assert.Equal(new[] { -6, 50, 100 }, cameraSettings(form));
                TestProgram.Pump(300);
                double level = form.histogram.meanRGB;
                // With Auto on, lowering gain to 40 first dims the picture below 90 % of the
                // level. The automatic loop must then bring it back within 1 % and put the gain
                // back at 50.
                fe.checkBoxAuto.Checked = true;
                fe.numericUpDownGain.Value = 40;
                Assert.True(TestProgram.WaitFor(() => form.histogram.meanRGB < level * 0.9, 3000));
                Assert.True(TestProgram.WaitFor(() => Math.Abs(form.histogram.meanRGB - level) < level * 0.01, 10000), "level " + form.histogram.meanRGB + " of " + level);
                Assert.Equal(50, cameraSettings(form)[1]);
                // With Auto off, the same change to 40 sticks after a second of frames.
                fe.checkBoxAuto.Checked = false;
                fe.numericUpDownGain.Value = 40;
                TestProgram.Pump(1000);
                Assert.Equal(40, cameraSettings(form)[1]);
                // Calibration is run again with this coarser step and must still report success.
                fe.numericUpDownGain.Increment = 5;   // as for a camera whose gain steps by 5
                TestProgram.Call(fe, "toolStripButtonCalibrate_Click", null, EventArgs.Empty);
                Assert.StartsWith("Camera successfully calibrated. Delta gain = ", form.statusLabel.Text);
                Assert.Equal("Error: Camera is not yet calibrated.\n", errors.ToString());
                TestProgram.Stop(form);
            });
        }

        [Fact]
        public void HistogramButtonFlipsScaleAndText()
        {
            TestProgram.Run(() =>
            {
                Form1 form = StartWithCamera(new StringWriter());
                // The histogram button shows the histogram window. Its picture box is captured and
                // averaged before and after the scale is switched.
                form.toolStripButtonHistogram.PerformClick();
                PictureBox box = TestProgram.Get<PictureBox>(form.histogram, "pictureBoxHistogram");
                TestProgram.Pump(300);
                double linear = form.histogram.getMean((Bitmap)form.sc.CaptureWindow(box.Handle));
                // The toggle switches to a logarithmic scale and shows that name. The mean of the
                // captured drawing must then more than double.
                form.histogram.toolStripButtonTest.PerformClick();
                Assert.Equal("Logarithmic", form.histogram.toolStripButtonTest.Text);
                TestProgram.Pump(300);
                double logarithmic = form.histogram.getMean((Bitmap)form.sc.CaptureWindow(box.Handle));
                Assert.True(logarithmic > linear * 2, linear + " " + logarithmic);
                // A second click goes back and shows Linear again.
                form.histogram.toolStripButtonTest.PerformClick();
                Assert.Equal("Linear", form.histogram.toolStripButtonTest.Text);
                TestProgram.Stop(form);
            });
        }
    }
}
