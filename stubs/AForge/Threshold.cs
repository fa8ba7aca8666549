// Stand-in for AForge.NET: AForge.Imaging.Filters.Threshold, binarisation of an 8 bpp
// grayscale image in place: pixels at or above the threshold become 255, the others 0.

using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class Threshold
    {
        private readonly int threshold;

        public Threshold(int threshold)
        {
            this.threshold = threshold;
        }

        /// <summary>In place on an 8 bpp grayscale image: value ≥ threshold → 255, else 0.</summary>
        public unsafe void ApplyInPlace(Bitmap image)
        {
            ImageSupport.CheckGrayscale(image, "Threshold");
            int width = image.Width, height = image.Height;
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            try
            {
                for (int y = 0; y < height; y++)
                {
                    byte* p = (byte*)data.Scan0 + (long)y * data.Stride;
                    for (int x = 0; x < width; x++)
                        p[x] = p[x] >= threshold ? (byte)255 : (byte)0;
                }
            }
            finally
            {
                image.UnlockBits(data);
            }
        }
    }
}
