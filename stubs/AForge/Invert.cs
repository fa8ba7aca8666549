// Stand-in for AForge.NET: AForge.Imaging.Filters.Invert, the photographic negative of a
// 24/32 bpp image in place (each of R, G, B becomes 255 − value; alpha is kept).

using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Invert
    {
        /// <summary>In place on a 24 or 32 bpp image: R, G, B → 255 − value.</summary>
        public void ApplyInPlace(Bitmap image)
        {
            byte[] lut = new byte[256];
            for (int i = 0; i < 256; i++)
                lut[i] = (byte)(255 - i);
            ImageSupport.ApplyLookupTable(image, lut, "Invert");
        }
    }
}
