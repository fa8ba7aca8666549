using System;
using System.Drawing;
using System.Windows.Forms;
using DirectShowLib;

namespace ALVILIO
{
    /// <summary>
    /// Previews the chosen camera in the main window and records clips of it to AVI files.
    /// </summary>
    public class Previewer
    {
        private const double framesPerSecond = 10;
        private Form1 owner;
        private SimulatedCamera camera;
        private Timer timerFrame;
        private AviWriter writer;
        private string nextFilename;
        private DateTime captureStart;
        private int framesWritten;

        public object pfDevice;
        public bool Selected;
        public bool Capturing;
        public int frameWidth;
        public int frameHeight;

        public Previewer(Form1 Form1)
        {
            owner = Form1;
            timerFrame = new Timer();
            timerFrame.Interval = (int)(1000 / framesPerSecond);
            timerFrame.Tick += new EventHandler(timerFrame_Tick);
            owner.Disposed += new EventHandler(owner_Disposed);
        }

        /// <summary>
        /// The main window is gone: stop the video and close any clip.
        /// </summary>
        private void owner_Disposed(object sender, EventArgs e)
        {
            timerFrame.Stop();
            timerFrame.Dispose();
            StopCapture();
            Selected = false;
        }

        /// <summary>
        /// Start the preview of a video input device.
        /// </summary>
        public void SelectDevice(DsDevice device)
        {
            StopCapture();
            camera = (SimulatedCamera)device.Mon;
            pfDevice = camera;
            using (Bitmap frame = camera.GetFrame())
            {
                frameWidth = frame.Width;
                frameHeight = frame.Height;
            }
            Selected = true;
            timerFrame.Start();
        }

        public void SetNextFilename(string fileName)
        {
            nextFilename = fileName;
        }

        /// <summary>
        /// Start writing the video to the file last given to SetNextFilename.
        /// </summary>
        public void StartCapture()
        {
            StopCapture();
            writer = new AviWriter(nextFilename, frameWidth, frameHeight, framesPerSecond);
            captureStart = DateTime.Now;
            framesWritten = 0;
            Capturing = true;
        }

        public void StopCapture()
        {
            if (!Capturing)
            {
                return;
            }
            Capturing = false;
            writer.Close();
            writer = null;
        }

        private void timerFrame_Tick(object sender, EventArgs e)
        {
            showFrame();
        }

        /// <summary>
        /// Show the camera's current frame, hand it to the histogram and, while capturing, to the AVI file
        /// (repeating or dropping frames so that the file keeps its stated frame rate).
        /// </summary>
        public void showFrame()
        {
            try
            {
                Bitmap frame = camera.GetFrame();
                // shown as 32 bpp: libgdiplus draws 24 bpp bitmaps on the X11 screen as black
                Bitmap shown = new Bitmap(frame);
                Image old = owner.pictureBoxVideo.Image;
                owner.pictureBoxVideo.Image = shown;
                if (old != null)
                {
                    old.Dispose();
                }
                owner.histogram.showFrame(shown);
                if (Capturing)
                {
                    int due = (int)Math.Round((DateTime.Now - captureStart).TotalSeconds * framesPerSecond) + 1;
                    while (framesWritten < due)
                    {
                        writer.AddFrame(frame);
                        framesWritten++;
                    }
                }
                frame.Dispose();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }
    }
}
