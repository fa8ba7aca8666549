// Stand-in for AForge.NET: AForge.Imaging.Filters.BrightnessCorrection, which adds a value
// (−255..255) to R, G and B of a 24/32 bpp image in place, clipping the results to 0..255.

using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class BrightnessCorrection
    {
        private readonly int adjustValue;

        /// <summary>Value added to each channel; clamped to −255..255.</summary>
        public BrightnessCorrection(int adjustValue)
        {
            this.adjustValue = adjustValue < -255 ? -255 : adjustValue > 255 ? 255 : adjustValue;
        }

        /// <summary>In place on a 24 or 32 bpp image: R, G, B → value + adjustValue, clipped to 0..255.</summary>
        public void ApplyInPlace(Bitmap image)
        {
            byte[] lut = new byte[256];
            for (int i = 0; i < 256; i++)
                lut[i] = ImageSupport.ClampToByte(i + adjustValue);
            ImageSupport.ApplyLookupTable(image, lut, "BrightnessCorrection");
        }
    }
}
