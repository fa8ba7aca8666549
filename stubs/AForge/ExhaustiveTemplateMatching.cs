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
    ///
    /// Threads: an instance holds nothing but the threshold, so it may be used from several threads
    /// at once, but not on the same Bitmap objects: ProcessImage locks the image and the template
    /// (Bitmap.LockBits), and a Bitmap that is already locked cannot be locked again (GDI+ and
    /// libgdiplus both refuse: "WrongState"/"already locked"). For a parallel search, cut the bands
    /// out beforehand on one thread (image.Clone(band clipped to the image, image.PixelFormat), and a
    /// template copy per band), search each clone over its whole area, and add the band's X, Y to each
    /// match's Rectangle (new TemplateMatch(shifted rectangle, Similarity)): this gives the same
    /// positions and Similarity values as the bands above.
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
            // The whole image is locked and the zone addressed through the stride: when only a
            // sub-rectangle of an 8 bpp indexed bitmap is locked, libgdiplus (Mono) returns the wrong
            // pixels and, on unlocking, even writes them back into the bitmap (seen with ReadOnly).
            BitmapData imageData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),
                ImageLockMode.ReadOnly, format);
            try
            {
                byte* zoneStart = (byte*)imageData.Scan0 + (long)zone.Y * imageData.Stride + zone.X * channels;
                BitmapData templateData = template.LockBits(new Rectangle(0, 0, tWidth, tHeight),
                    ImageLockMode.ReadOnly, format);
                try
                {
                    Search(zoneStart, imageData.Stride, zone,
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
            fixed (int* absBase = AbsTable)
            {
                int* abs = absBase + 255;
                for (int y = 0; y <= lastY; y++)
                {
                    byte* zoneRow = zonePixels + (long)y * zoneStride;
                    for (int x = 0; x <= lastX; x++)
                    {
                        byte* start = zoneRow + x * channels;
                        long sad = 0;
                        for (int ty = 0; ty < tHeight; ty++)
                        {
                            sad += RowSad(start + (long)ty * zoneStride, templatePixels + (long)ty * templateStride, rowBytes, abs);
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
        }

        /// <summary>|d| for d = −255..255, stored at index d + 255 (a table look-up is faster than
        /// computing the absolute value under Mono's JIT).</summary>
        private static readonly int[] AbsTable = MakeAbsTable();

        private static int[] MakeAbsTable()
        {
            int[] table = new int[511];
            for (int i = 0; i < table.Length; i++)
                table[i] = i < 255 ? 255 - i : i - 255;
            return table;
        }

        /// <summary>Sum of absolute differences of two rows of n bytes; abs points at |0| of AbsTable.</summary>
        private static unsafe int RowSad(byte* a, byte* b, int n, int* abs)
        {
            int sum = 0;
            byte* end4 = a + (n & ~3), end = a + n;
            while (a < end4)
            {
                sum += abs[a[0] - b[0]] + abs[a[1] - b[1]] + abs[a[2] - b[2]] + abs[a[3] - b[3]];
                a += 4;
                b += 4;
            }
            while (a < end)
                sum += abs[*a++ - *b++];
            return sum;
        }
    }
}
