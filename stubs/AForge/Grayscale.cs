// Stand-in for AForge.NET: AForge.Imaging.Filters.Grayscale, which turns a colour image into a
// new 8 bpp grayscale image (Format8bppIndexed with a grey palette) as a weighted sum of R, G, B.

using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class Grayscale
    {
        private readonly double cr, cg, cb;

        /// <summary>Weights of red, green and blue, e.g. (0.2125, 0.7154, 0.0721) for BT709.</summary>
        public Grayscale(double cr, double cg, double cb)
        {
            this.cr = cr;
            this.cg = cg;
            this.cb = cb;
        }

        /// <summary>
        /// New 8 bpp grayscale image with grey = cr·R + cg·G + cb·B (rounded, clipped to 0..255; alpha
        /// is ignored) from a 24 or 32 bpp image; an 8 bpp image is copied as it is (already grayscale).
        /// </summary>
        public unsafe Bitmap Apply(Bitmap image)
        {
            ImageSupport.CheckNotNull(image, "image");
            int width = image.Width, height = image.Height;
            PixelFormat format = image.PixelFormat;
            int bpp = ImageSupport.BytesPerPixel(format);
            if (bpp == 0)
                throw new ArgumentException("Grayscale: unsupported pixel format " + format +
                    " (24 or 32 bpp colour, or 8 bpp grayscale images only).");

            Bitmap result = ImageSupport.CreateGrayscaleImage(width, height);
            Rectangle all = new Rectangle(0, 0, width, height);
            BitmapData src = image.LockBits(all, ImageLockMode.ReadOnly,
                bpp == 1 ? format : ImageSupport.LockFormatForColour(format));
            try
            {
                BitmapData dst = result.LockBits(all, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                try
                {
                    if (bpp == 1)
                    {
                        for (int y = 0; y < height; y++)
                        {
                            byte* s = (byte*)src.Scan0 + (long)y * src.Stride;
                            byte* d = (byte*)dst.Scan0 + (long)y * dst.Stride;
                            for (int x = 0; x < width; x++)
                                d[x] = s[x];
                        }
                    }
                    else
                    {
                        // per-channel tables: grey = rTable[R] + gTable[G] + bTable[B]
                        double[] rT = new double[256], gT = new double[256], bT = new double[256];
                        for (int i = 0; i < 256; i++)
                        {
                            rT[i] = cr * i;
                            gT[i] = cg * i;
                            bT[i] = cb * i;
                        }
                        for (int y = 0; y < height; y++)
                        {
                            byte* s = (byte*)src.Scan0 + (long)y * src.Stride;
                            byte* d = (byte*)dst.Scan0 + (long)y * dst.Stride;
                            for (int x = 0; x < width; x++, s += bpp)
                                d[x] = ImageSupport.ClampToByte(rT[s[2]] + gT[s[1]] + bT[s[0]]);   // memory order B, G, R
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
