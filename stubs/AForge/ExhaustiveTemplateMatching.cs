// Stand-in for AForge.NET: AForge.Imaging.ExhaustiveTemplateMatching, which compares a template
// with an image at every position of a search zone (sum of absolute differences) and returns the
// positions whose similarity reaches a threshold, best first.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    /// <summary>
    /// Exhaustive template matching by the sum of absolute differences (SAD).
    ///
    /// Similarity of a position = 1 − SAD / (255 · template pixels · channels), as a float
    /// (1 = identical, 0 = every byte differs by 255).
    ///
    /// Positions: the search zone is first clipped to the image; a position (x, y) — the template's
    /// top-left corner — is tried when the whole template lies inside the clipped zone, i.e.
    /// zone.Left ≤ x ≤ zone.Right − template width and zone.Top ≤ y ≤ zone.Bottom − template height.
    /// The similarity of a position depends only on the image, the template and (x, y), never on
    /// the zone or on the other positions.
    ///
    /// Order of the result: similarity descending; equal similarities by Top ascending, then by
    /// Left ascending. Every position appears at most once, so the order is fully determined.
    ///
    /// Splitting a search into bands (for a multi-core variant): take the zone Z and a range of
    /// template top rows y0..y1 (Z.Top ≤ y0 ≤ y1 ≤ Z.Bottom − template height). ProcessImage with the
    /// band zone new Rectangle(Z.Left, y0, Z.Width, y1 − y0 + template height) returns exactly the
    /// matches of ProcessImage(Z) whose Rectangle.Top lies in y0..y1, with identical Similarity
    /// values (this holds too when Z sticks out of the image, since each band is clipped the same
    /// way). So cutting the rows y = Z.Top .. Z.Bottom − template height into consecutive ranges,
    /// running ProcessImage on each band (e.g. in Parallel.For), then concatenating the partial
    /// results and sorting them with the order above reproduces ProcessImage(Z) exactly.
    /// Instances hold no state besides the threshold: one instance may run ProcessImage on several
    /// threads at once (the bitmaps are only read, but GDI+ LockBits on one Bitmap from several
    /// threads at once is not safe, so give each thread its own copy of the image and template, or
    /// lock them outside).
    /// </summary>
    public class ExhaustiveTemplateMatching
    {
        private readonly float similarityThreshold;

        /// <summary>Only positions with similarity ≥ similarityThreshold are returned (0..1).</summary>
        public ExhaustiveTemplateMatching(float similarityThreshold)
        {
            this.similarityThreshold = similarityThreshold;
        }

        /// <summary>
        /// Every position of the search zone (clipped to the image) where the whole template fits and
        /// whose similarity ≥ the threshold, best first (see the class remarks). Image and template must
        /// both be 8 bpp grayscale (Format8bppIndexed) or both 24 bpp RGB. An empty array when the
        /// template does not fit in the clipped zone.
        /// </summary>
        public unsafe TemplateMatch[] ProcessImage(Bitmap image, Bitmap template, Rectangle searchZone)
        {
            if (image == null) throw new ArgumentNullException("image");
            if (template == null) throw new ArgumentNullException("template");
            PixelFormat format = image.PixelFormat;
            if (format != PixelFormat.Format8bppIndexed && format != PixelFormat.Format24bppRgb)
                throw new ArgumentException("ExhaustiveTemplateMatching: unsupported pixel format " + format +
                    " (8 bpp grayscale or 24 bpp RGB only).");
            if (template.PixelFormat != format)
                throw new ArgumentException("ExhaustiveTemplateMatching: the template's pixel format (" +
                    template.PixelFormat + ") differs from the image's (" + format + ").");
            int channels = format == PixelFormat.Format8bppIndexed ? 1 : 3;

            Rectangle zone = Rectangle.Intersect(searchZone, new Rectangle(0, 0, image.Width, image.Height));
            int tWidth = template.Width, tHeight = template.Height;
            if (zone.Width < tWidth || zone.Height < tHeight || tWidth <= 0 || tHeight <= 0)
                return new TemplateMatch[0];

            List<TemplateMatch> matches = new List<TemplateMatch>();
            BitmapData imageData = image.LockBits(zone, ImageLockMode.ReadOnly, format);
            try
            {
                BitmapData templateData = template.LockBits(new Rectangle(0, 0, tWidth, tHeight),
                    ImageLockMode.ReadOnly, format);
                try
                {
                    Search((byte*)imageData.Scan0, imageData.Stride, zone,
                        (byte*)templateData.Scan0, templateData.Stride, tWidth, tHeight, channels, matches);
                }
                finally
                {
                    template.UnlockBits(templateData);
                }
            }
            finally
            {
                image.UnlockBits(imageData);
            }

            TemplateMatch[] result = matches.ToArray();
            Array.Sort(result, CompareMatches);
            return result;
        }

        /// <summary>Best first: similarity descending, then Top ascending, then Left ascending.</summary>
        private static int CompareMatches(TemplateMatch a, TemplateMatch b)
        {
            int c = b.Similarity.CompareTo(a.Similarity);
            if (c != 0) return c;
            c = a.Rectangle.Top.CompareTo(b.Rectangle.Top);
            if (c != 0) return c;
            return a.Rectangle.Left.CompareTo(b.Rectangle.Left);
        }

        /// <summary>
        /// The SAD at every position of the zone; zonePixels points at the zone's top-left pixel.
        /// A position is abandoned as soon as its partial SAD is certainly too large for the
        /// threshold (the bound keeps a safety margin, and the final test is on the float similarity
        /// itself, so abandoning never drops a match).
        /// </summary>
        private unsafe void Search(byte* zonePixels, int zoneStride, Rectangle zone,
            byte* templatePixels, int templateStride, int tWidth, int tHeight, int channels,
            List<TemplateMatch> matches)
        {
            int rowBytes = tWidth * channels;
            double maxSad = 255.0 * tWidth * tHeight * channels;
            double limitD = (1.0 - (double)similarityThreshold) * maxSad + maxSad * 1e-6 + 2.0;
            long limit = limitD >= maxSad ? long.MaxValue : (long)limitD;   // no abandoning for thresholds ≤ 0

            int lastX = zone.Width - tWidth, lastY = zone.Height - tHeight;
            for (int y = 0; y <= lastY; y++)
            {
                byte* zoneRow = zonePixels + (long)y * zoneStride;
                for (int x = 0; x <= lastX; x++)
                {
                    byte* start = zoneRow + x * channels;
                    long sad = 0;
                    for (int ty = 0; ty < tHeight; ty++)
                    {
                        sad += RowSad(start + (long)ty * zoneStride, templatePixels + (long)ty * templateStride, rowBytes);
                        if (sad > limit) break;
                    }
                    if (sad > limit) continue;
                    float similarity = 1.0f - (float)(sad / maxSad);
                    if (similarity >= similarityThreshold)
                        matches.Add(new TemplateMatch(
                            new Rectangle(zone.X + x, zone.Y + y, tWidth, tHeight), similarity));
                }
            }
        }

        /// <summary>Sum of absolute differences of two rows of n bytes.</summary>
        private static unsafe int RowSad(byte* a, byte* b, int n)
        {
            int sum = 0, i = 0;
            for (; i <= n - 4; i += 4)
            {
                int d0 = a[i] - b[i], d1 = a[i + 1] - b[i + 1], d2 = a[i + 2] - b[i + 2], d3 = a[i + 3] - b[i + 3];
                sum += ((d0 ^ (d0 >> 31)) - (d0 >> 31)) + ((d1 ^ (d1 >> 31)) - (d1 >> 31))
                     + ((d2 ^ (d2 >> 31)) - (d2 >> 31)) + ((d3 ^ (d3 >> 31)) - (d3 >> 31));
            }
            for (; i < n; i++)
            {
                int d = a[i] - b[i];
                sum += (d ^ (d >> 31)) - (d >> 31);
            }
            return sum;
        }
    }
}
