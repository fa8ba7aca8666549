// Stand-in for AForge.NET: AForge.Imaging.Drawing, drawing of rectangles (1-pixel outline or filled)
// straight into locked bitmap data (8 bpp grayscale, 24 bpp RGB, 32 bpp RGB/ARGB), clipped to the image.

using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    public static class Drawing
    {
        /// <summary>
        /// Draws the 1-pixel outline of the rectangle (the pixels of its first and last row and
        /// column: x = Left..Right−1, y = Top..Bottom−1) in the given colour; parts outside the image
        /// are skipped. In 8 bpp data the colour's BT709 luminance (0.2125 R + 0.7154 G + 0.0721 B,
        /// rounded) is written; in 32 bpp data B, G, R and the colour's alpha.
        /// </summary>
        public static void Rectangle(BitmapData imageData, Rectangle rectangle, Color color)
        {
            CheckData(imageData);
            if (rectangle.Width <= 0 || rectangle.Height <= 0)
                return;
            int left = rectangle.Left, top = rectangle.Top;
            int right = rectangle.Right - 1, bottom = rectangle.Bottom - 1;
            Fill(imageData, new Rectangle(left, top, rectangle.Width, 1), color);            // top edge
            Fill(imageData, new Rectangle(left, bottom, rectangle.Width, 1), color);         // bottom edge
            Fill(imageData, new Rectangle(left, top, 1, rectangle.Height), color);           // left edge
            Fill(imageData, new Rectangle(right, top, 1, rectangle.Height), color);          // right edge
        }

        /// <summary>
        /// Fills the rectangle with the given colour (clipped to the image); the colour is written
        /// as in <see cref="Rectangle(BitmapData, System.Drawing.Rectangle, Color)"/>.
        /// </summary>
        public static void FillRectangle(BitmapData imageData, Rectangle rectangle, Color color)
        {
            CheckData(imageData);
            Fill(imageData, rectangle, color);
        }

        private static void CheckData(BitmapData imageData)
        {
            if (imageData == null) throw new ArgumentNullException("imageData");
            if (ImageSupport.BytesPerPixel(imageData.PixelFormat) == 0)
                throw new ArgumentException("Drawing: unsupported pixel format " + imageData.PixelFormat +
                    " (8 bpp grayscale, 24 bpp or 32 bpp images only).");
        }

        private static unsafe void Fill(BitmapData data, Rectangle rectangle, Color color)
        {
            Rectangle r = System.Drawing.Rectangle.Intersect(rectangle,
                new Rectangle(0, 0, data.Width, data.Height));
            if (r.Width <= 0 || r.Height <= 0)
                return;

            int bpp = ImageSupport.BytesPerPixel(data.PixelFormat);
            byte red = color.R, green = color.G, blue = color.B, alpha = color.A;
            if (data.PixelFormat == PixelFormat.Format32bppPArgb)
            {
                red = (byte)((red * alpha + 127) / 255);
                green = (byte)((green * alpha + 127) / 255);
                blue = (byte)((blue * alpha + 127) / 255);
            }
            byte grey = ImageSupport.ClampToByte(0.2125 * color.R + 0.7154 * color.G + 0.0721 * color.B);

            for (int y = r.Top; y < r.Bottom; y++)
            {
                byte* p = (byte*)data.Scan0 + (long)y * data.Stride + r.Left * bpp;
                switch (bpp)
                {
                    case 1:
                        for (int x = 0; x < r.Width; x++)
                            p[x] = grey;
                        break;
                    case 3:
                        for (int x = 0; x < r.Width; x++, p += 3)
                        {
                            p[0] = blue;
                            p[1] = green;
                            p[2] = red;
                        }
                        break;
                    default:
                        for (int x = 0; x < r.Width; x++, p += 4)
                        {
                            p[0] = blue;
                            p[1] = green;
                            p[2] = red;
                            p[3] = alpha;
                        }
                        break;
                }
            }
        }
    }
}
