// Stand-in for AForge.NET: AForge.Imaging.Filters.GrayscaleToRGB, which makes a new 24 bpp
// colour image from an 8 bpp grayscale one (R = G = B = the grey value).

using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class GrayscaleToRGB
    {
        /// <summary>
        /// New 24 bpp image with R = G = B = the 8 bpp pixel value (the value is taken as the grey
        /// level, as in a grayscale image whose palette entry i is grey i).
        /// </summary>
        public unsafe Bitmap Apply(Bitmap image)
        {
            // Other formats throw ArgumentException here; AForge throws
            // UnsupportedImageFormatException, which derives from ArgumentException.
            ImageSupport.CheckGrayscale(image, "GrayscaleToRGB");
            int width = image.Width, height = image.Height;
            Rectangle all = new Rectangle(0, 0, width, height);
            Bitmap result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData src = image.LockBits(all, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            try
            {
                BitmapData dst = result.LockBits(all, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                try
                {
                    for (int y = 0; y < height; y++)
                    {
                        byte* s = (byte*)src.Scan0 + (long)y * src.Stride;
                        byte* d = (byte*)dst.Scan0 + (long)y * dst.Stride;
                        for (int x = 0; x < width; x++, d += 3)
                        {
                            byte v = s[x];
                            d[0] = v;
                            d[1] = v;
                            d[2] = v;
                        }
                    }
                }
                finally
                {
                    result.UnlockBits(dst);
                }
            }
            finally
            {
                image.UnlockBits(src);
            }
            return result;
        }
    }
}
