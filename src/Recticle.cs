/*
 * Draws a reticle over the main window's video box by hooking its Paint event, so it is painted
 * over whatever image the box holds. Visible, colorLine and display choose what is drawn. The
 * Visible setter and reDraw invalidate the box so a change shows at once; after changing colorLine
 * or display, callers must call reDraw themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// The reticle drawn over the video: a cross-hair (display 1) or a frame inset by the guide edge (display 2).
    /// </summary>
    public class Recticle
    {
        private Form1 owner;
        private bool visible;

        public Color colorLine = Color.Red;
        public int display = 1;

        public Recticle(Form1 Form1)
        {
            owner = Form1;
            owner.pictureBoxVideo.Paint += new PaintEventHandler(pictureBoxVideo_Paint);
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; reDraw(); }
        }

        public void reDraw()
        {
            owner.pictureBoxVideo.Invalidate();
        }

        private void pictureBoxVideo_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (!visible)
                {
                    return;
                }
                int width = owner.pictureBoxVideo.Width;
                int height = owner.pictureBoxVideo.Height;
                using (Pen pen = new Pen(colorLine))
                {
                    if (display == 2)
                    {
                        // The border setting is scaled by the zoom and truncated. Border 10 at
                        // zoom 1.5 gives 15, so on a 640x480 box the frame runs from (15,15) to
                        // (624,464), 15 pixels in from every edge.
                        int edge = (int)((float)owner.settingsForm.numericUpDownBorder.Value * owner.zoom);
                        e.Graphics.DrawRectangle(pen, edge, edge, width - 1 - 2 * edge, height - 1 - 2 * edge);
                    }
                    else
                    {
                        // Any display value other than 2 draws the cross-hair through the box's
                        // centre, found by integer halving.
                        e.Graphics.DrawLine(pen, width / 2, 0, width / 2, height);
                        e.Graphics.DrawLine(pen, 0, height / 2, width, height / 2);
                    }
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }
    }
}
