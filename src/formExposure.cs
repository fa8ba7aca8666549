/*
 * Lets the user read and set a DirectShow capture device's exposure, gain and gamma, store
 * numbered sets of those values and recall them, and run a simple autoexposure loop driven by
 * gain. The owner form supplies the device (m_Previewer.pfDevice), screen captures of the video
 * window and their mean level. getCameraType must run first to choose the camera kind;
 * setupCameraBoxes then copies each property's range and current value into the spin boxes here
 * and on the owner's HDR form. After that, every change to the exposure, gain or gamma boxes goes
 * through setCurrentExposureBoxes to the device, whether it is typed, dragged on a label or made
 * by code. Calibration measures how much gain makes up for one exposure step, and the timer then
 * calls autoExpose to nudge gain and exposure toward the level captured when autoexposure was
 * switched on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Runtime.InteropServices;
using System.Threading;
using DirectShowLib;
using DirectShowLib.DMO;

namespace ALVILIO
{
    public partial class formExposure : Form
    {
        /// <summary>
        /// Main form that supplies the capture device, the screen grabber, the histogram and the
        /// status, error and log outputs used by every method here.
        /// </summary>
        Form1 owner;
        /// <summary>
        /// Set only by the calibrate button (or by the uvc branches); checkBoxAuto refuses to start
        /// autoexposure while this is false.
        /// </summary>
        public bool calibrated;
        bool firstShow = true;
        /// <summary>
        /// Both interface fields are casts of the owner's device and are refetched before most
        /// uses, so they are working handles, not owned resources.
        /// </summary>
        private IAMCameraControl iamCamCon;
        private IAMVideoProcAmp iamVidProcAmp;
        /// <summary>
        /// Starts as none, so every device method falls into its default branch until getCameraType
        /// has run.
        /// </summary>
        private cameraType camType = cameraType.none;
        public bool autoExposure = true;
        /// <summary>
        /// Number of stored exposure sets; kept equal to exposureList.Count - 1 because of the
        /// placeholder at index 0.
        /// </summary>
        public int exposureCount;
        private int currentExposure;
        private int currentGain;
        private int currentGamma;
        /// <summary>
        /// The three lists are parallel and indexed by exposure number: entry i of each one belongs
        /// to the same stored set.
        /// </summary>
        public System.Collections.ArrayList exposureList;
        public System.Collections.ArrayList gainList;
        public System.Collections.ArrayList gammaList;
        /// <summary>
        /// origGain and upperGain bound the gain band found by calibration; autoExpose moves gain
        /// inside this band and changes exposure when it leaves it.
        /// </summary>
        int origGain;
        int origExposure;
        int upperGain;
        /// <summary>
        /// Dead band for autoExpose: a relative level error at or below this value causes no
        /// change.
        /// </summary>
        double deltaLevel;
        /// <summary>
        /// Target mean level for autoExpose, taken from the histogram when autoexposure is switched
        /// on.
        /// </summary>
        public double autoLevel;
        /// <summary>
        /// Mean level measured during calibration, indexed directly by gain value, so its length is
        /// the gain maximum plus one.
        /// </summary>
        double[] levelGraph;
        /// <summary>
        /// Per-property flags set by setupCameraBoxes; false means the device rejected that
        /// property and setCurrentExposureBoxes skips it.
        /// </summary>
        public bool exposure, gain, gamma;

        /// <summary>
        /// Sets Owner before InitializeComponent so the window belongs to the main form, then seeds
        /// each list with a 0 at index 0. Because of that seed, stored exposures are numbered from
        /// 1 and match the values shown in numericUpDownExpNo.
        /// </summary>
        public formExposure(Form1 Form1)
        {
            owner = Form1;
            this.Owner = owner;
            InitializeComponent();
            // Makes the right padding of the status strip equal to its left padding, so reDraw's
            // width calculation leaves the same margin on both sides.
            statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top,
                statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
            reDraw();
            exposureList = new System.Collections.ArrayList();
            gainList = new System.Collections.ArrayList();
            gammaList = new System.Collections.ArrayList();
            exposureList.Add(0);
            gainList.Add(0);
            gammaList.Add(0);
        }

        /// <summary>
        /// Toggles visibility, which in practice hides the window because the button can only be
        /// clicked while it is shown, then hands focus back to the main form.
        /// </summary>
        private void toolStripButton1Hide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = !this.Visible;
                owner.Focus();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }
        /// <summary>
        /// Passes the request to the owner's allStop; this form adds nothing but error reporting.
        /// </summary>
        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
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
        /// Takes focus when the pointer enters, so this tool window reacts without a click first.
        /// </summary>
        private void formExposure_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }
        private void formExposure_Resize(object sender, EventArgs e)
        {
            reDraw();
        }
        /// <summary>
        /// Stretches the level bar to fill the status strip after the label, leaving a 15 px
        /// margin; for example a 255 px strip and a 32 px label give a 208 px bar.
        /// </summary>
        private void reDraw()
        {
            try
            {
                toolStripProgressBarLevel.Width = statusStrip1.Width - toolStripStatusLabelLevel.Width - 15;
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }


        private void numericUpDownExposures_ValueChanged(object sender, EventArgs e)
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

        private void buttonLoadExp_Click(object sender, EventArgs e)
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
        /// Reads the device's current exposure, gain and gamma and appends them as a new numbered
        /// set. Maximum is raised before Value is set because NumericUpDown rejects a Value outside
        /// its range. Setting Value raises ValueChanged, which loads the new set back into the
        /// camera. Minimum becomes 1 only after that, since the designer starts the box with a
        /// maximum of 0.
        /// </summary>
        private void buttonSetExp_Click(object sender, EventArgs e)
        {
            try
            {
                if (getCurrentExposure())
                {
                    owner.statusMessage("Exposure set to " + currentExposure.ToString());
                    exposureList.Add(currentExposure);
                    gainList.Add(currentGain);
                    gammaList.Add(currentGamma);
                    exposureCount++;
                    numericUpDownExpNo.Maximum = exposureCount;
                    numericUpDownExpNo.Value = exposureCount;
                    numericUpDownExpNo.Minimum = 1;
                    label1.Text = "Number of exposures " + exposureCount.ToString();
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }
        /// <summary>
        /// Pushes every enabled property to the device, not just the one that changed, because each
        /// of the three box handlers calls this method. Exposure uses the camera control interface,
        /// while gain and gamma use the video proc amp interface held in iamVidProcAmp.
        /// </summary>
        private bool setCurrentExposureBoxes()
        {
            try
            {
                bool success = false;
                switch (camType)
                {
                    case cameraType.basic:
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        if (exposure)
                        {
                            DsError.ThrowExceptionForHR(iamCamCon.Set(CameraControlProperty.Exposure, (int)this.numericUpDownExposure.Value, CameraControlFlags.Manual));
                            // The caption shows 2 raised to the exposure value as seconds; for
                            // example -7 gives 0.0078125, shown as "0.00781sec".
                            double re = Math.Pow(2, (double)(this.numericUpDownExposure.Value));
                            if ((int)numericUpDownExposure.Value < 0)
                            {
                                groupBox2.Text = "Shutter = " + re.ToString("0.00000") + "sec";
                            }
                            else
                                groupBox2.Text = "Shutter = " + re.ToString("0.00000") + "s";
                        }
                        if (gain)
                        {
                            iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                            DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gain, (int)this.numericUpDownGain.Value, VideoProcAmpFlags.Manual));
                        }
                        if (gamma)
                        {
                            DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gamma, (int)this.numericUpDownGamma.Value, VideoProcAmpFlags.Manual));
                        }
                        success = true;
                        break;
                    // The uvc case reports success without touching the device, and the same holds
                    // in the other device methods here.
                    case cameraType.uvc:
                        success = true;
                        break;

                    default:
                        owner.warningMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        success = false;
                        break;
                }
                return success;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fills currentExposure, currentGain and currentGamma from the device for the basic camera
        /// type. A failed HRESULT throws and is reported, so the method returns false and
        /// buttonSetExp_Click stores nothing.
        /// </summary>
        private bool getCurrentExposure()
        {
            try
            {
                //set interface variables.
                bool success = false;
                switch (camType)
                {
                    case cameraType.basic:
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        CameraControlFlags pflags1;
                        DsError.ThrowExceptionForHR(iamCamCon.Get(CameraControlProperty.Exposure, out currentExposure, out pflags1));

                        iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                        VideoProcAmpFlags pFlags;
                        DsError.ThrowExceptionForHR(iamVidProcAmp.Get(VideoProcAmpProperty.Gain, out currentGain, out pFlags));
                        DsError.ThrowExceptionForHR(iamVidProcAmp.Get(VideoProcAmpProperty.Gamma, out currentGamma, out pFlags));
                        success = true;
                        break;
                    case cameraType.uvc:
                        success = true;
                        break;
                    default:
                        owner.warningMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        success = false;
                        break;
                }
                return success;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes stored set number exp to the device and then blocks the UI thread for the settle
        /// time (200 ms by default) so the picture can catch up. Index 0 is the zero placeholder,
        /// and an index past the end makes the list throw, which the catch reports as an error with
        /// a false result.
        /// </summary>
        public bool loadExposure(int exp)
        {
            try
            {
                //set interface variables.
                bool success = false;
                switch (camType)
                {
                    case cameraType.basic:
                        owner.statusMessage("Camera settling");
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        DsError.ThrowExceptionForHR(iamCamCon.Set(CameraControlProperty.Exposure, (int)exposureList[exp], CameraControlFlags.Manual));

                        iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                        DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gain, (int)gainList[exp], VideoProcAmpFlags.Manual));
                        DsError.ThrowExceptionForHR(iamVidProcAmp.Set(VideoProcAmpProperty.Gamma, (int)gammaList[exp], VideoProcAmpFlags.Manual));
                        Thread.Sleep((int)numericUpDownExpSettle.Value);
                        owner.statusMessage("Exposure #" + exp.ToString() + " loaded");
                        success = true;
                        break;
                    case cameraType.uvc:
                        success = true;
                        break;
                    default:
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        success = false;
                        break;
                }
                return success;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        }

        private void formExposure_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Both are the owner's capture device (m_Previewer.pfDevice), which the main form goes on using: drop them, release nothing.
                if (iamCamCon != null)
                {
                    iamCamCon = null;
                }
                if (iamVidProcAmp != null)
                {
                    iamVidProcAmp = null;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the set shown in numericUpDownExpNo from all three lists at once, which keeps
        /// them parallel. A list count of 1 means only the placeholder is left.
        /// </summary>
        private void buttonExpDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (exposureList.Count == 1)
                {
                    owner.warningMessage("No exposures have been added yet.");
                    return;
                }
                exposureList.RemoveAt((int)numericUpDownExpNo.Value);
                gainList.RemoveAt((int)numericUpDownExpNo.Value);
                gammaList.RemoveAt((int)numericUpDownExpNo.Value);
                owner.statusMessage("Exposure number " + ((int)numericUpDownExpNo.Value).ToString() + " deleted.");
                // Lowering Maximum after the count drops pulls Value back into range when it
                // pointed past the new last set. That can raise ValueChanged, which reloads the
                // set.
                numericUpDownExpNo.Minimum = 1;
                exposureCount--;
                numericUpDownExpNo.Maximum = exposureCount;
                // With no sets left there is nothing to load, so the camera keeps its current
                // settings.
                if (exposureCount > 0)
                    loadExposure((int)numericUpDownExpNo.Value);
                label1.Text = "Number of exposures = " + exposureCount.ToString();
                owner.statusMessage("Number of exposures = " + exposureCount.ToString());
                this.Refresh();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Recalls a stored set whenever the selected number changes, provided at least one real
        /// set exists beyond the placeholder.
        /// </summary>
        private void numericUpDownExpNo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (exposureList.Count > 1)
                    loadExposure((int)numericUpDownExpNo.Value);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Finds how much gain makes up for a one-step drop in exposure. It lowers exposure by one
        /// increment, then raises gain one increment at a time, recording the mean level at each
        /// gain, until the level at the last recorded gain reaches the level measured before the
        /// drop. That gain becomes upperGain, and the original exposure and gain are then restored.
        /// </summary>
        private void toolStripButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                switch (camType)
                {
                    case cameraType.basic:
                        // Every gain visited in the loop is used as an index here, which is why
                        // the array is sized from the gain box's maximum.
                        levelGraph = new double[(int)numericUpDownGain.Maximum + 1];
                        origExposure = (int)numericUpDownExposure.Value;
                        origGain = (int)numericUpDownGain.Value;

                        Bitmap x = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                        Double originalMean = owner.histogram.getMean(x);
                        // The explicit handler call applies the new exposure to the device even
                        // when setting Value raised no event; the settle sleep then lets the
                        // picture change before the first capture.
                        this.numericUpDownExposure.Value = origExposure - (int)numericUpDownExposure.Increment;
                        this.numericUpDownExposure_ValueChanged(this, null);
                        Thread.Sleep((int)numericUpDownExpSettle.Value);
                        owner.log("Original level = " + originalMean.ToString("0.0"));
                        do
                        {
                            // Hitting the gain maximum before the level recovers means this
                            // exposure step cannot be bridged by gain, so calibration fails and
                            // returns at once.
                            if (numericUpDownGain.Value == numericUpDownGain.Maximum)
                            {
                                owner.errorMessage("Unable to calibrate camera. Please select a lower starting gain.");
                                calibrated = false;
                                return;
                            }
                            // Lets the video window repaint with the new gain before it is
                            // captured, otherwise the grab could show the previous frame.
                            Application.DoEvents();
                            x = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                            levelGraph[(int)numericUpDownGain.Value] = owner.histogram.getMean(x);
                            owner.statusMessage("Performing camera calibration- please wait. Gain = " + numericUpDownGain.Value.ToString() + ", calibration level = " + levelGraph[(int)numericUpDownGain.Value].ToString("0.0"));
                            numericUpDownGain.Value = numericUpDownGain.Value + (int)numericUpDownGain.Increment;
                            numericUpDownGain_ValueChanged(this, null);

                        }
                        while (levelGraph[(int)numericUpDownGain.Value - (int)numericUpDownGain.Increment] < originalMean);

                        upperGain = (int)numericUpDownGain.Value;
                        //reset conditions.
                        numericUpDownExposure.Value = origExposure;
                        numericUpDownExposure_ValueChanged(this, null);
                        numericUpDownGain.Value = origGain;
                        numericUpDownGain_ValueChanged(this, null);

                        // Example: original mean 120, level at the original gain after the
                        // exposure drop 60, upperGain 560 and origGain 500. That gives 60 / (120 ×
                        // 60) = 0.00833, which autoExpose uses as its dead band.
                        deltaLevel = levelGraph[origGain] / (originalMean * (upperGain - origGain));
                        owner.statusMessage("Camera successfully calibrated. Delta gain = " + (upperGain - origGain).ToString() + " , deltaLevel = " + deltaLevel.ToString("0.00000000"));
                        calibrated = true;
                        break;
                    case cameraType.uvc:
                        calibrated = true;
                        break;

                    default:
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        calibrated = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                calibrated = false;
            }
        }
        /// <summary>
        /// Must run after getCameraType. For each property it reads the current value and the
        /// device range, then copies min, max and step into this form's boxes and the owner's HDR
        /// boxes, setting Minimum and Maximum before Value where the device value is applied.
        /// </summary>
        public void setupCameraBoxes()
        {
            try
            {
                switch (camType)
                {
                    case cameraType.basic:
                        int pMin = 0;
                        int pMax = 0;
                        int pSteppingDelta = 0;
                        int pDefault = 0;
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        // Each property has its own try block, so a device that rejects one
                        // property only disables that property's boxes and clears its flag; the
                        // flag is set true first so a throw leaves it false.
                        try
                        {
                            exposure = true;
                            CameraControlFlags pFlags;
                            DsError.ThrowExceptionForHR(iamCamCon.Get(CameraControlProperty.Exposure, out currentExposure, out pFlags));
                            DsError.ThrowExceptionForHR(iamCamCon.GetRange(CameraControlProperty.Exposure, out pMin, out pMax, out pSteppingDelta, out pDefault, out pFlags));
                            numericUpDownExposure.Minimum = pMin;
                            numericUpDownExposure.Maximum = pMax;
                            numericUpDownExposure.Increment = pSteppingDelta;
                            numericUpDownExposure.Value = currentExposure;
                            numericUpDownAutoMax.Minimum = pMin;
                            numericUpDownAutoMax.Maximum = pMax;
                            numericUpDownAutoMax.Increment = pSteppingDelta;
                            owner.HDRSettingsForm.numericUpDownExp1.Minimum = pMin;
                            owner.HDRSettingsForm.numericUpDownExp1.Maximum = pMax;
                            owner.HDRSettingsForm.numericUpDownExp1.Increment = pSteppingDelta;
                            owner.HDRSettingsForm.numericUpDownExp1.Value = pDefault;
                            owner.HDRSettingsForm.numericUpDownExp2.Value = pDefault;
                            owner.HDRSettingsForm.numericUpDownExp2.Minimum = pMin;
                            owner.HDRSettingsForm.numericUpDownExp2.Maximum = pMax;
                            owner.HDRSettingsForm.numericUpDownExp2.Increment = pSteppingDelta;
                            owner.HDRSettingsForm.numericUpDownExp2.Value = pDefault;

                            // Called explicitly because ValueChanged does not fire when Value
                            // already equals the device value, and the camera must still be
                            // switched to manual with that value.
                            numericUpDownExposure_ValueChanged(this, null);
                        }
                        catch (Exception)
                        {
                            exposure = false;
                            owner.statusMessage("Unable to set exposure with this camera.");
                            numericUpDownExposure.Enabled = false;
                            owner.HDRSettingsForm.numericUpDownExp1.Enabled = false;
                            owner.HDRSettingsForm.numericUpDownExp2.Enabled = false;
                        }
                        try
                        {
                            gain = true;
                            iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                            VideoProcAmpFlags pFlags;
                            DsError.ThrowExceptionForHR(iamVidProcAmp.Get(VideoProcAmpProperty.Gain, out currentGain, out pFlags));
                            DsError.ThrowExceptionForHR(iamVidProcAmp.GetRange(VideoProcAmpProperty.Gain, out pMin, out pMax, out pSteppingDelta, out pDefault, out pFlags));
                            numericUpDownGain.Minimum = pMin;
                            numericUpDownGain.Maximum = pMax;
                            numericUpDownGain.Increment = pSteppingDelta;
                            numericUpDownGain.Value = currentGain;
                            owner.HDRSettingsForm.numericUpDownGain1.Minimum = pMin;
                            owner.HDRSettingsForm.numericUpDownGain1.Maximum = pMax;
                            owner.HDRSettingsForm.numericUpDownGain1.Increment = pSteppingDelta;
                            owner.HDRSettingsForm.numericUpDownGain1.Value = pDefault;
                            owner.HDRSettingsForm.numericUpDownGain2.Minimum = pMin;
                            owner.HDRSettingsForm.numericUpDownGain2.Maximum = pMax;
                            owner.HDRSettingsForm.numericUpDownGain2.Increment = pSteppingDelta;
                            owner.HDRSettingsForm.numericUpDownGain2.Value = pDefault;
                            numericUpDownGain_ValueChanged(this, null);

                        }
                        catch (Exception)
                        {
                            gain = false;
                            owner.statusMessage("Unable to set gain with this camera.");
                            numericUpDownGain.Enabled = false;
                            owner.HDRSettingsForm.numericUpDownGain1.Enabled = false;
                            owner.HDRSettingsForm.numericUpDownGain2.Enabled = false;
                        }
                        try
                        {
                            gamma = true;
                            // Reuses the video proc amp interface fetched in the gain block.
                            VideoProcAmpFlags pFlags;
                            DsError.ThrowExceptionForHR(iamVidProcAmp.Get(VideoProcAmpProperty.Gamma, out currentGamma, out pFlags));
                            DsError.ThrowExceptionForHR(iamVidProcAmp.GetRange(VideoProcAmpProperty.Gamma, out pMin, out pMax, out pSteppingDelta, out pDefault, out pFlags));
                            numericUpDownGamma.Minimum = pMin;
                            numericUpDownGamma.Maximum = pMax;
                            numericUpDownGamma.Increment = pSteppingDelta;
                            numericUpDownGamma.Value = currentGamma;
                            owner.HDRSettingsForm.numericUpDownGamma1.Minimum = pMin;
                            owner.HDRSettingsForm.numericUpDownGamma1.Maximum = pMax;
                            owner.HDRSettingsForm.numericUpDownGamma1.Increment = pSteppingDelta;
                            owner.HDRSettingsForm.numericUpDownGamma1.Value = pDefault;
                            owner.HDRSettingsForm.numericUpDownGamma2.Minimum = pMin;
                            owner.HDRSettingsForm.numericUpDownGamma2.Maximum = pMax;
                            owner.HDRSettingsForm.numericUpDownGamma2.Increment = pSteppingDelta;
                            owner.HDRSettingsForm.numericUpDownGamma2.Value = pDefault;
                            numericUpDownGamma_ValueChanged(this, null);

                        }
                        catch (Exception)
                        {
                            gamma = false;
                            owner.statusMessage("Unable to set gamma with this camera.");
                            numericUpDownGamma.Enabled = false;
                            owner.HDRSettingsForm.numericUpDownGamma1.Enabled = false;
                            owner.HDRSettingsForm.numericUpDownGamma2.Enabled = false;
                        }
                        break;

                    case cameraType.uvc:
                        break;
                    default:
                        owner.warningMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        break;
                }
            }
            catch (Exception ex)
            {
                owner.warningMessage("SetupCameraBoxes: " + ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// The exposure, gain and gamma handlers all funnel into setCurrentExposureBoxes, so code
        /// that sets a Value, such as calibration, autoExpose or label dragging, also reaches the
        /// camera.
        /// </summary>
        private void numericUpDownExposure_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.setCurrentExposureBoxes();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownGain_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.setCurrentExposureBoxes();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void numericUpDownGamma_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.setCurrentExposureBoxes();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }



        /// <summary>
        /// Places the window only the first time it is shown: 40 px in from the owner's right edge
        /// and 100 px from the top of the screen. Later shows keep wherever the user moved it.
        /// </summary>
        private void formExposure_Shown(object sender, EventArgs e)
        {
            try
            {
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
        /// A negative return means the high bit is set, meaning the key is down; the drag loops
        /// below poll it to detect release of the left button.
        /// </summary>
        [DllImport("user32.dll")]
        static internal extern short GetKeyState(int virtualKeyCode);
        //GetKeyState(1)  = Left Mouse Button

        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs a modal drag on the label: the box value follows the horizontal cursor offset
            // multiplied by the step. For example a start value of -5, step 1 and a 3 px move to
            // the right give -2. Values outside the range are clamped to Minimum or Maximum, and
            // the loop keeps pumping messages until the left button is released.
            try
            {
                int startPos = Cursor.Position.X;
                int startVal = (int)numericUpDownExposure.Value;
                int nVal = 0;
                do
                {
                    nVal = startVal + (Cursor.Position.X - startPos) * (int)numericUpDownExposure.Increment;
                    if (nVal >= (int)numericUpDownExposure.Minimum && nVal <= (int)numericUpDownExposure.Maximum)
                    {
                        numericUpDownExposure.Value = nVal;
                    }
                    if (nVal < (int)numericUpDownExposure.Minimum)
                    {
                        numericUpDownExposure.Value = numericUpDownExposure.Minimum;
                    }
                    if (nVal > (int)numericUpDownExposure.Maximum)
                    {
                        numericUpDownExposure.Value = numericUpDownExposure.Maximum;
                    }
                    Application.DoEvents();

                }
                while (GetKeyState(1) < 0);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Same drag scheme for gain; for example a start of 500, step 1 and a 20 px move to the
        /// left give 480.
        /// </summary>
        private void label4_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int startPos = Cursor.Position.X;
                int startVal = (int)numericUpDownGain.Value;
                int nVal = 0;
                do
                {
                    nVal = startVal + (Cursor.Position.X - startPos) * (int)numericUpDownGain.Increment;
                    if (nVal >= (int)numericUpDownGain.Minimum && nVal <= (int)numericUpDownGain.Maximum)
                    {
                        numericUpDownGain.Value = nVal;
                    }
                    if (nVal < (int)numericUpDownGain.Minimum)
                    {
                        numericUpDownGain.Value = numericUpDownGain.Minimum;
                    }
                    if (nVal > (int)numericUpDownGain.Maximum)
                    {
                        numericUpDownGain.Value = numericUpDownGain.Maximum;
                    }
                    Application.DoEvents();
                }
                while (GetKeyState(1) < 0);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Same drag scheme for gamma, clamped to the gamma box's range.
        /// </summary>
        private void label5_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int startPos = Cursor.Position.X;
                int startVal = (int)numericUpDownGamma.Value;
                int nVal = 0;
                do
                {
                    nVal = startVal + (Cursor.Position.X - startPos) * (int)numericUpDownGamma.Increment;
                    if (nVal >= (int)numericUpDownGamma.Minimum && nVal <= (int)numericUpDownGamma.Maximum)
                    {
                        numericUpDownGamma.Value = nVal;
                    }
                    if (nVal < (int)numericUpDownGamma.Minimum)
                    {
                        numericUpDownGamma.Value = numericUpDownGamma.Minimum;
                    }
                    if (nVal > (int)numericUpDownGamma.Maximum)
                    {
                        numericUpDownGamma.Value = numericUpDownGamma.Maximum;
                    }
                    Application.DoEvents();
                }
                while (GetKeyState(1) < 0);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void label2_MouseUp(object sender, MouseEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Steps toward autoLevel by one gain unit per call. levelDifference is the relative error;
        /// for example a target of 100 and a current level of 110 give -0.1, meaning too bright.
        /// When gain would leave the band from origGain to upperGain, exposure moves one increment
        /// and gain jumps to the other end of the band. Each Value set goes to the camera through
        /// the ValueChanged handlers.
        /// </summary>
        public void autoExpose()
        //uses gain control for illumination.
        {
            try
            {
                switch (camType)
                {
                    case cameraType.basic:
                        double currentLevel = owner.histogram.meanRGB;

                        double levelDifference = 1 - currentLevel / this.autoLevel;
                        int change = 1;
                        int newExposure = 0;
                        int newGain = 0;
                        // Both branches need the error to exceed deltaLevel in size, so errors
                        // inside the dead band leave the camera alone and the loop does not hunt.
                        if (levelDifference < 0 && Math.Abs(levelDifference) > deltaLevel)
                        {
                            newGain = (int)numericUpDownGain.Value - change;
                            if (newGain < origGain)
                            {
                                newExposure = (int)numericUpDownExposure.Value - (int)numericUpDownExposure.Increment;
                                newGain = upperGain;
                                // Exposure may not go below the box minimum nor above the user's
                                // AutoExposure maximum; outside those limits only an error is
                                // shown and exposure stays.
                                if (newExposure >= (int)numericUpDownExposure.Minimum && newExposure <= (int)numericUpDownAutoMax.Value )
                                {
                                    numericUpDownExposure.Value = newExposure;
                                }
                                else
                                {
                                    owner.errorMessage("AutoExposure out of limits.");
                                }
                            }
                            if (newGain >= (int)numericUpDownGain.Minimum && newGain <= (int)numericUpDownGain.Maximum)
                            {
                                numericUpDownGain.Value = newGain;
                            }
                            else
                            {
                                owner.errorMessage("AutoExposure out of limits.");
                            }

                        }
                        else if (levelDifference > 0 && Math.Abs(levelDifference) > deltaLevel)
                        {
                            newGain = (int)numericUpDownGain.Value + change;
                            if (newGain > upperGain)
                            {
                                newExposure = (int)numericUpDownExposure.Value + (int)numericUpDownExposure.Increment;
                                newGain = origGain;
                                if (newExposure >= (int)numericUpDownExposure.Minimum && newExposure <= (int)numericUpDownAutoMax.Value)
                                {
                                    numericUpDownExposure.Value = newExposure;
                                }
                                else
                                {
                                    owner.errorMessage("AutoExposure out of limits.");
                                }
                            }
                            if (newGain >= (int)numericUpDownGain.Minimum && newGain <= (int)numericUpDownGain.Maximum)
                            {
                                numericUpDownGain.Value = newGain;
                            }
                            else
                            {
                                owner.errorMessage("AutoExposure out of limits.");
                            }

                        }
                        break;
                    case cameraType.uvc:
                        calibrated = true;
                        break;
                    default:
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        calibrated = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }
        /// <summary>
        /// Converts an exposure setting to seconds as a power of two; for example -3 gives 1/8 =
        /// 0.125 and 2 gives 4.
        /// </summary>
        private double getIAMtime(int exposure)
        {
            try
            {
                if (exposure < 0)
                {
                    return 1 / Math.Pow(2, Math.Abs(exposure));
                }
                else
                    return Math.Pow(2, exposure);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Chooses basic when the owner's device exposes IAMCameraControl and none otherwise, and
        /// also leaves iamCamCon holding that cast.
        /// </summary>
        public void getCameraType()
        {
            try
            {
                //camera description.
                //basic
                if ((iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl) != null)
                {
                    camType = cameraType.basic;
                }
                else
                {
                    camType = cameraType.none;
                }
                owner.log("Camera type = " + camType.ToString());
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Fires at the Timer default interval of 100 ms, since the designer sets none, and only
        /// while checkBoxAuto has started it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.autoExpose();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Writes one "gain,mean" line per gain step to a text file in the owner's capture folder.
        /// The name ends in a yyyyMMddHHmmss stamp, so each run makes a new file. Exposure is
        /// lowered one increment and gain starts at its minimum, so the first line logged is for
        /// minimum plus one step. Exposure and gain are restored afterwards.
        /// </summary>
        private void toolStripButtonCurve_Click(object sender, EventArgs e)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                string fileStub = DateTime.Now.Year.ToString() +
                DateTime.Now.Month.ToString("00") +
                DateTime.Now.Day.ToString("00") +
                DateTime.Now.Hour.ToString("00") +
                DateTime.Now.Minute.ToString("00") +
                DateTime.Now.Second.ToString("00");
                sw = new System.IO.StreamWriter(owner.topFolderCapture + "/Gain curve " + fileStub + ".txt");
                String traceLine;
                switch (camType)
                {
                    case cameraType.basic:
                        origExposure = (int)numericUpDownExposure.Value;
                        origGain = (int)numericUpDownGain.Value;
                        Bitmap x = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                        Double meanValue = owner.histogram.getMean(x);
                        Double originalMean = 0;
                        this.numericUpDownExposure.Value = origExposure - (int)numericUpDownExposure.Increment;
                        numericUpDownExposure_ValueChanged(this, null);
                        this.numericUpDownGain.Value = (int)numericUpDownGain.Minimum;
                        this.numericUpDownGain_ValueChanged(this, null);
                        System.Threading.Thread.Sleep((int)numericUpDownExpSettle.Value);
                        owner.log("Start of camera curve..................");
                        do
                        {
                            numericUpDownGain.Value = numericUpDownGain.Value + (int)numericUpDownGain.Increment;
                            numericUpDownGain_ValueChanged(this, null);
                            // Lets the video repaint at the new gain before the window is captured
                            // for this line.
                            Application.DoEvents();
                            x = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                            originalMean = owner.histogram.getMean(x);
                            traceLine = this.numericUpDownGain.Value.ToString() + "," + originalMean.ToString("0.0");
                            owner.statusMessage("Logging camera gain curve - please wait. " + traceLine);
                            sw.WriteLine(traceLine);
                        }
                        while (numericUpDownGain.Value < numericUpDownGain.Maximum);
                        owner.log("End of camera curve..................");
                        numericUpDownExposure.Value = origExposure;
                        numericUpDownExposure_ValueChanged(this, null);
                        numericUpDownGain.Value = origGain;
                        numericUpDownGain_ValueChanged(this, null);
                        owner.statusMessage("Camera gain curve successfully saved to file.");

                        break;
                    case cameraType.uvc:
                        break;
                    default:
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        calibrated = false;
                        break;
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                calibrated = false;
                // Closes the file on failure too, so the handle is released and the lines written
                // so far stay in the file.
                if (sw != null) { sw.Close(); }
            }
        }

        /// <summary>
        /// Turning autoexposure on needs a calibrated camera and takes the current histogram mean
        /// as the target level. When calibration is missing, clearing Checked raises this handler
        /// again with false, which stops the timer.
        /// </summary>
        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxAuto.Checked)
                {
                    if (!calibrated)
                    {
                        owner.errorMessage("Camera is not yet calibrated.");
                        checkBoxAuto.Checked = false;
                        return;
                    }
                    autoExposure = true;
                    autoLevel = owner.histogram.meanRGB;
                    timer1.Start();
                }
                else
                {
                    autoExposure = false;
                    timer1.Stop();
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Handler for a hidden toolbar button. It asks the device's IKsPropertySet whether
        /// property 1 of the IAMCameraControl set is supported and shows the HRESULT together with
        /// the support flags.
        /// </summary>
        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                IKsPropertySet dev = owner.m_Previewer.pfDevice as IKsPropertySet;
                KSPropertySupport pTypeSupport = 0;
                int a = dev.QuerySupported(typeof(IAMCameraControl).GUID, 1, out pTypeSupport);
                owner.statusMessage(a.ToString() + ", " + pTypeSupport.ToString());
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Camera kinds that select the branch taken in every device method; none makes those
        /// methods warn or report an error instead.
        /// </summary>
        private enum cameraType
        {
            none = 0,
            basic = 1,
            uvc = 2
        }
    }
}
