// Stand-in for AForge.NET: AForge.Imaging.Filters.GaussianSharpen, a Gaussian-kernel sharpen of a
// 24/32 bpp image in place. The kernel is 2·identity − (normalised size×size Gaussian of the given
// sigma), i.e. result = 2·image − Gaussian blur of the image (an unsharp mask of amount 1).

using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class GaussianSharpen
    {
        private readonly double sigma;
        private readonly int size;

        /// <summary>
        /// sigma: standard deviation of the Gaussian in pixels, clamped to 0.5..5.0.
        /// size: kernel width and height in pixels, clamped to 3..21 and made odd (an even size is
        /// increased by one; 21 stays the maximum).
        /// </summary>
        public GaussianSharpen(double sigma, int size)
        {
            if (double.IsNaN(sigma)) sigma = 1.4;
            this.sigma = System.Math.Max(0.5, System.Math.Min(5.0, sigma));
            size = System.Math.Max(3, System.Math.Min(21, size));
            if (size % 2 == 0) size++;
            this.size = size;
        }

        /// <summary>
        /// In place on a 24 or 32 bpp image: each of R, G, B becomes 2·v − (Gaussian-weighted mean of
        /// the size×size neighbourhood), rounded and clipped to 0..255; alpha is kept. The Gaussian is
        /// separable, so it is applied as a horizontal and a vertical pass of the normalised 1-D kernel;
        /// beyond the image border the nearest edge pixel is repeated.
        /// </summary>
        public unsafe void ApplyInPlace(Bitmap image)
        {
            int bpp = ImageSupport.CheckColour(image, "GaussianSharpen");
            int width = image.Width, height = image.Height;
            int r = size / 2;

            // normalised 1-D Gaussian; the 2-D kernel g(x)·g(y) is then normalised too
            double[] g = new double[size];
            double sum = 0;
            for (int i = -r; i <= r; i++)
                sum += g[i + r] = System.Math.Exp(-(i * i) / (2 * sigma * sigma));
            for (int i = 0; i < size; i++)
                g[i] /= sum;

            // clamped coordinates for the neighbourhoods that cross a border
            int[] xIndex = new int[width + 2 * r];
            for (int i = 0; i < xIndex.Length; i++)
                xIndex[i] = System.Math.Max(0, System.Math.Min(width - 1, i - r));
            int[] yIndex = new int[height + 2 * r];
            for (int i = 0; i < yIndex.Length; i++)
                yIndex[i] = System.Math.Max(0, System.Math.Min(height - 1, i - r));

            double[] horizontal = new double[width * height];   // one channel, blurred along rows
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, ImageSupport.LockFormatForColour(image.PixelFormat));
            try
            {
                byte* scan0 = (byte*)data.Scan0;
                int stride = data.Stride;
                for (int c = 0; c < 3; c++)
                {
                    // horizontal pass: original bytes → horizontal[]
                    for (int y = 0; y < height; y++)
                    {
                        byte* row = scan0 + (long)y * stride + c;
                        int o = y * width;
                        for (int x = 0; x < width; x++)
                        {
                            double s = 0;
                            for (int k = 0; k < size; k++)
                                s += g[k] * row[xIndex[x + k] * bpp];
                            horizontal[o + x] = s;
                        }
                    }
                    // vertical pass of horizontal[] = the 2-D blur; write 2·original − blur.
                    // Pixel (x, y) is written only after its own original value was read, and
                    // horizontal[] no longer depends on the bytes, so working in place is safe.
                    for (int y = 0; y < height; y++)
                    {
                        byte* row = scan0 + (long)y * stride + c;
                        for (int x = 0; x < width; x++)
                        {
                            double blur = 0;
                            for (int k = 0; k < size; k++)
                                blur += g[k] * horizontal[yIndex[y + k] * width + x];
                            byte* p = row + x * bpp;
                            *p = ImageSupport.ClampToByte(2.0 * *p - blur);
                        }
                    }
                }
            }
            finally
            {
                image.UnlockBits(data);
            }
        }
    }
}
