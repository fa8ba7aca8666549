/*
 * Main window that hosts the camera picture and creates each tool window once in its constructor,
 * passing itself so they can reach each other through its public fields. Toolbar buttons show
 * those windows. Messages go to the status bar from any thread, and log lines go to a file under a
 * lock shared with the code that starts and closes the log. Picking a camera starts its preview,
 * sizes the picture to the frame and starts a timer that saves numbered screenshots. allStop
 * aborts slewing, guiding, capture and mosaic in one call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DirectShowLib;

namespace ALVILIO
{
    /// <summary>
    /// The main window: shows the camera's video and opens the tool windows.
    /// </summary>
    public partial class Form1 : Form
    {
        // tool windows and helpers
        public ScopeForm scopeForm;
        public GuideForm guideForm;
        public GuideForm2 guideForm2;
        public FormGraph graphForm;
        public EzyTrakForm ezyTrakForm;
        public formExposure exposureForm;
        public FormHDRSettings HDRSettingsForm;
        public FormHDR HDRForm;
        public VideoSettings videoSettings;
        public Mosaic mosaicSettings;
        public Mosaic2 mosaic2;
        public SingleSetting singleSetting;
        public SettingsForm settingsForm;
        public Histogram histogram;
        public Recticle recticle;
        public Previewer m_Previewer;
        /// <summary>
        /// Set to the chosen DsDevice once a camera is picked; the screenshot timer does nothing
        /// while it is null.
        /// </summary>
        public object m_dev;
        public ScreenCapture sc;

        // state
        public bool guiding;
        public bool logging;
        public bool debugging;
        public bool displayRA;
        public bool firstSettingsLoad;
        /// <summary>
        /// Next screenshot number to try; it starts at 1 and only moves up.
        /// </summary>
        public int screenshot = 1;
        public int videoWidth;
        public int videoHeight;
        /// <summary>
        /// Scale for videoWidth and videoHeight in updateGUI; 1 shows the frame at its native size.
        /// </summary>
        public float zoom;
        public string topFolderCapture;
        public string userFilePath;
        public string videoFolder;
        public StreamWriter logFile;

        private DsDevice[] videoDevices;
        /// <summary>
        /// Guards logging and logFile together, so a line is never written to a writer that is
        /// being closed or replaced.
        /// </summary>
        private readonly object logLock = new object();

        /// <summary>
        /// Build the main window and every tool window, then load the default settings.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Mono under Xvfb leaves double-buffered pictures off the screen; the guiders capture the screen
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(pictureBoxVideo, false);
            try
            {
                userFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ALVILIO");
                // CreateDirectory does nothing if the folder already exists, so this works on
                // every run.
                Directory.CreateDirectory(userFilePath);
                topFolderCapture = userFilePath;
                debugging = false;
                zoom = 1;
                displayRA = true;
                videoWidth = 640;
                videoHeight = 480;
                sc = new ScreenCapture();
                m_Previewer = new Previewer(this);
                recticle = new Recticle(this);
                histogram = new Histogram(this);
                scopeForm = new ScopeForm(this);
                guideForm2 = new GuideForm2(this);
                guideForm = new GuideForm(this);
                graphForm = new FormGraph(this);
                ezyTrakForm = new EzyTrakForm(this);
                exposureForm = new formExposure(this);
                HDRSettingsForm = new FormHDRSettings(this);
                HDRForm = new FormHDR(this);
                videoSettings = new VideoSettings(this);
                mosaicSettings = new Mosaic(this);
                mosaic2 = new Mosaic2(this);
                singleSetting = new SingleSetting();
                // firstSettingsLoad is true only while SettingsForm is being constructed.
                firstSettingsLoad = true;
                settingsForm = new SettingsForm(this);
                firstSettingsLoad = false;
                // E.g. 4 cores chosen on an 8-processor machine shows "4 of 8".
                toolStripStatusLabelCores.Text = settingsForm.numericUpDownCores.Value.ToString() + " of " + Environment.ProcessorCount;
                if (settingsForm.checkBoxLog.Checked)
                {
                    // This runs only after settingsForm exists, because starting a log calls
                    // settingsForm.saveSettingsFile.
                    toolStripButtonLog_Click(this, null);
                }
                if (settingsForm.checkBoxCapture.Checked)
                {
                    toolStripButtonFolder_Click(this, null);
                }
                // The device array is kept because combo items are added in the same order, so a
                // SelectedIndex maps straight to it.
                videoDevices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
                foreach (DsDevice device in videoDevices)
                {
                    toolStripComboBoxCamera.Items.Add(device.Name);
                }
                // Before any camera is chosen, this sizes the picture to 640x480 at zoom 1.
                updateGUI();
            }
            catch (Exception ex)
            {
                // If a step above throws, every field assigned after it stays null.
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Write a time-stamped line to the log file while logging.
        /// </summary>
        public void log(string message)
        {
            lock (logLock)
            {
                // Returns silently while not logging, so callers can log without checking first.
                if (!logging)
                {
                    return;
                }
                logFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
            }
        }

        public void statusMessage(string message)
        {
            showMessage(message, SystemColors.ControlText);
        }

        public void warningMessage(string message)
        {
            showMessage(message, Color.DarkOrange);
        }

        public void errorMessage(string message)
        {
            // Errors are also written to standard error, so they remain visible even if the status
            // bar is replaced by a later message.
            Console.Error.WriteLine("Error: " + message);
            showMessage(message, Color.Red);
        }

        /// <summary>
        /// Show a message in the status bar without blocking; callable from any thread.
        /// </summary>
        private void showMessage(string message, Color color)
        {
            if (InvokeRequired)
            {
                // BeginInvoke posts the call to the UI thread and returns at once, so worker
                // threads never wait on the UI.
                BeginInvoke(new Action<string, Color>(showMessage), message, color);
                return;
            }
            statusLabel.ForeColor = color;
            statusLabel.Text = message;
            // Refresh repaints at once, so the message shows even while the UI thread stays busy
            // after this call.
            statusStrip1.Refresh();
        }

        /// <summary>
        /// Immediately stop slewing, guiding, sequences, mosaics and capture.
        /// </summary>
        public void allStop()
        {
            try
            {
                // AbortSlew is called only on a connected scope.
                if (scopeForm.scope != null && scopeForm.scope.Connected)
                {
                    scopeForm.scope.AbortSlew();
                }
                if (guiding)
                {
                    // Both guiders are stopped, since either may be the running one.
                    guideForm2.toolStripButtonStopGuiding_Click(this, null);
                    guideForm.toolStripButtonStopGuiding_Click(this, null);
                }
                // Cleared even if guiding was already false, so the flag always ends false.
                guiding = false;
                videoSettings.toolStripButtonStopCapture_Click(this, null);
                mosaicSettings.toolStripButtonAbort_Click(this, null);
                m_Previewer.StopCapture();
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Lay out the video at the current zoom.
        /// </summary>
        public void updateGUI()
        {
            // E.g. 640x480 at zoom 1.5 gives 960x720; the casts drop any fraction. The reticle is
            // then redrawn to match.
            pictureBoxVideo.Size = new Size((int)(videoWidth * zoom), (int)(videoHeight * zoom));
            recticle.reDraw();
        }

        /// <summary>
        /// Choose the capture folder.
        /// </summary>
        public void toolStripButtonFolder_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = "Choose the capture folder";
                    dialog.SelectedPath = topFolderCapture;
                    // On cancel, the folder stays unchanged.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        topFolderCapture = dialog.SelectedPath;
                        statusMessage("Capture folder: " + topFolderCapture);
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Start a new log (with a dump of the settings); a log that runs is closed first.
        /// </summary>
        public void toolStripButtonLog_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock is held across the whole restart, so no line can land between the close
                // and the new writer. log() takes the same lock again, which Monitor allows from
                // the same thread.
                lock (logLock)
                {
                    if (logging)
                    {
                        logging = false;
                        logFile.Close();
                    }
                    // The name carries the time to the second. The writer opens in append mode, so
                    // two starts within the same second share one file.
                    string name = Path.Combine(userFilePath, "DSSR_Log " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt");
                    logFile = new StreamWriter(name, true);
                    // AutoFlush puts each line on disk as it is written.
                    logFile.AutoFlush = true;
                    logging = true;
                    log("Log started.");
                    // SettingsForm is given the log's path.
                    settingsForm.saveSettingsFile(name, true);
                    statusMessage("Logging to " + name);
                }
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Start the chosen camera's video.
        /// </summary>
        private void toolStripComboBoxCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex indexes videoDevices directly, relying on both being in the same
                // order.
                DsDevice device = videoDevices[toolStripComboBoxCamera.SelectedIndex];
                m_Previewer.SelectDevice(device);
                m_dev = device;
                // Frame size is read from the previewer after SelectDevice, so the picture matches
                // the camera.
                videoWidth = m_Previewer.frameWidth;
                videoHeight = m_Previewer.frameHeight;
                updateGUI();
                exposureForm.getCameraType();
                exposureForm.setupCameraBoxes();
                // The designer sets the interval to 60000 ms, so a screenshot is taken once a
                // minute.
                timerScreenShot.Start();
                statusMessage("Camera: " + device.Name);
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Save a numbered screenshot of the video into the capture folder.
        /// </summary>
        private void timerScreenShot_Tick(object sender, EventArgs e)
        {
            try
            {
                if (m_dev == null)
                {
                    return;
                }
                // Skips numbers whose files exist; e.g. with Screenshot 0001 and 0002 present,
                // 0003 is saved. "0000" pads to four digits and widens past 9999.
                while (File.Exists(Path.Combine(topFolderCapture, "Screenshot " + screenshot.ToString("0000") + ".png")))
                {
                    screenshot++;
                }
                using (Image shot = sc.CaptureWindow(pictureBoxVideo.Handle))
                {
                    shot.Save(Path.Combine(topFolderCapture, "Screenshot " + screenshot.ToString("0000") + ".png"), ImageFormat.Png);
                }
                // Advances after saving, so the next tick starts at the following number.
                screenshot++;
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        private void showTool(Form form)
        {
            try
            {
                form.Show();
                // BringToFront raises a window that was already open behind others.
                form.BringToFront();
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        private void toolStripButtonScope_Click(object sender, EventArgs e) { showTool(scopeForm); }

        private void toolStripButtonGuide_Click(object sender, EventArgs e)
        {
            // A value of 1 picks the first guider; any other value picks guideForm2.
            if (settingsForm.numericUpDownGuider.Value == 1)
            {
                showTool(guideForm);
            }
            else
            {
                showTool(guideForm2);
            }
        }

        private void toolStripButtonGraph_Click(object sender, EventArgs e) { showTool(graphForm); }

        private void toolStripButtonEzyTrak_Click(object sender, EventArgs e) { showTool(ezyTrakForm); }

        private void toolStripButtonExposure_Click(object sender, EventArgs e) { showTool(exposureForm); }

        private void toolStripButtonVideo_Click(object sender, EventArgs e) { showTool(videoSettings); }

        private void toolStripButtonHDR_Click(object sender, EventArgs e) { showTool(HDRForm); }

        private void toolStripButtonHDRSettings_Click(object sender, EventArgs e) { showTool(HDRSettingsForm); }

        private void toolStripButtonMosaic_Click(object sender, EventArgs e) { showTool(mosaicSettings); }

        private void toolStripButtonMosaic2_Click(object sender, EventArgs e) { showTool(mosaic2); }

        private void toolStripButtonHistogram_Click(object sender, EventArgs e) { showTool(histogram); }

        private void toolStripButtonSettings_Click(object sender, EventArgs e) { showTool(settingsForm); }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            allStop();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The preview is stopped first, and then the log is closed under the lock so no
                // line is written after Close.
                m_Previewer.StopCapture();
                lock (logLock)
                {
                    if (logging)
                    {
                        logging = false;
                        logFile.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here go only to the status bar and standard error, because the log may
                // already be closed.
                errorMessage(ex.Message);
            }
        }
    }
}
