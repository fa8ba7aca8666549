// Stand-in for AForge.NET: internal helpers shared by the stand-in filters, the template
// matching and the drawing routines (pixel-format checks, the grey palette of 8 bpp images,
// and a per-channel lookup-table pass over 24/32 bpp images). Not part of AForge's API.

using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    internal static class ImageSupport
    {
        /// <summary>Bytes per pixel of the formats the stand-in handles; 0 for any other format.</summary>
        internal static int BytesPerPixel(PixelFormat format)
        {
            switch (format)
            {
                case PixelFormat.Format8bppIndexed: return 1;
                case PixelFormat.Format24bppRgb: return 3;
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb: return 4;
                default: return 0;
            }
        }

        /// <summary>
        /// Format to lock a 24/32 bpp image with for per-channel work: the image's own format,
        /// except premultiplied ARGB, which is locked as plain ARGB so colour values are not premultiplied.
        /// </summary>
        internal static PixelFormat LockFormatForColour(PixelFormat format)
        {
            return format == PixelFormat.Format32bppPArgb ? PixelFormat.Format32bppArgb : format;
        }

        internal static void CheckNotNull(Bitmap image, string name)
        {
            if (image == null) throw new ArgumentNullException(name);
        }

        /// <summary>Throws unless the image is 24 or 32 bpp colour; returns its bytes per pixel.</summary>
        internal static int CheckColour(Bitmap image, string filter)
        {
            CheckNotNull(image, "image");
            int bpp = BytesPerPixel(image.PixelFormat);
            if (bpp != 3 && bpp != 4)
                throw new ArgumentException(filter + ": unsupported pixel format " + image.PixelFormat +
                    " (24 or 32 bpp colour images only).");
            return bpp;
        }

        /// <summary>Throws unless the image is 8 bpp indexed (grayscale).</summary>
        internal static void CheckGrayscale(Bitmap image, string filter)
        {
            CheckNotNull(image, "image");
            if (image.PixelFormat != PixelFormat.Format8bppIndexed)
                throw new ArgumentException(filter + ": unsupported pixel format " + image.PixelFormat +
                    " (8 bpp grayscale images only).");
        }

        /// <summary>New 8 bpp indexed image whose palette entry i is the grey (i, i, i).</summary>
        internal static Bitmap CreateGrayscaleImage(int width, int height)
        {
            Bitmap image = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = image.Palette;   // a copy: change it, then assign it back
            for (int i = 0; i < 256; i++)
                palette.Entries[i] = Color.FromArgb(255, i, i, i);
            image.Palette = palette;
            return image;
        }

        /// <summary>Replaces each of B, G and R (not alpha) of a 24/32 bpp image by lut[value].</summary>
        internal static unsafe void ApplyLookupTable(Bitmap image, byte[] lut, string filter)
        {
            int bpp = CheckColour(image, filter);
            int width = image.Width, height = image.Height;
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, LockFormatForColour(image.PixelFormat));
            try
            {
                fixed (byte* table = lut)
                {
                    for (int y = 0; y < height; y++)
                    {
                        byte* p = (byte*)data.Scan0 + (long)y * data.Stride;
                        for (int x = 0; x < width; x++, p += bpp)
                        {
                            p[0] = table[p[0]];
                            p[1] = table[p[1]];
                            p[2] = table[p[2]];
                        }
                    }
                }
            }
            finally
            {
                image.UnlockBits(data);
            }
        }

        internal static byte ClampToByte(int v)
        {
            return v < 0 ? (byte)0 : v > 255 ? (byte)255 : (byte)v;
        }

        internal static byte ClampToByte(double v)
        {
            // round half up, then clip to 0..255
            double r = System.Math.Floor(v + 0.5);
            return r <= 0 ? (byte)0 : r >= 255 ? (byte)255 : (byte)r;
        }
    }
}
