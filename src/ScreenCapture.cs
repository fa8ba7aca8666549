using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// Grabs the screen, or what one window shows now.
    /// </summary>
    public class ScreenCapture
    {
        /// <summary>
        /// The whole primary screen, in screen coordinates.
        /// </summary>
        public Image CaptureScreen()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap image = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return image;
        }

        /// <summary>
        /// What the control with this handle shows now. The live video box first takes the camera's
        /// current frame, as a camera's own video window shows it while the program waits.
        /// </summary>
        public Image CaptureWindow(IntPtr handle)
        {
            Control control = Control.FromHandle(handle);
            Form1 main = control.FindForm() as Form1;
            if (main != null && control == main.pictureBoxVideo && main.m_Previewer.Selected)
            {
                main.m_Previewer.showFrame();
            }
            Bitmap image = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(image, new Rectangle(0, 0, control.Width, control.Height));
            return image;
        }
    }
}
