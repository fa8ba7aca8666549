// Stand-in for AForge.NET: AForge.Imaging.Filters.ContrastCorrection, which stretches (factor > 0)
// or squeezes (factor < 0) R, G and B of a 24/32 bpp image around the middle grey 128, in place.

using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class ContrastCorrection
    {
        private readonly int factor;

        /// <summary>Contrast factor, clamped to −127..127; 0 leaves the image unchanged.</summary>
        public ContrastCorrection(int factor)
        {
            this.factor = factor < -127 ? -127 : factor > 127 ? 127 : factor;
        }

        /// <summary>
        /// In place on a 24 or 32 bpp image: v → 128 + (v − 128)·k, rounded and clipped to 0..255, with
        /// k = 128 / (128 − factor) for factor > 0 (values move away from 128; at 127 almost a threshold)
        /// and k = (128 + factor) / 128 for factor &lt; 0 (values move towards 128; at −127 almost flat grey).
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            double k = factor >= 0 ? 128.0 / (128 - factor) : (128.0 + factor) / 128.0;
            byte[] lut = new byte[256];
            for (int i = 0; i < 256; i++)
                lut[i] = ImageSupport.ClampToByte(128 + (i - 128) * k);
            ImageSupport.ApplyLookupTable(image, lut, "ContrastCorrection");
        }
    }
}
