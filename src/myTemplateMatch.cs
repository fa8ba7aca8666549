using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using AForge.Imaging;

namespace ALVILIO
{
    /// <summary>
    /// Exhaustive template matching with the search zone's rows split over several cores.
    /// </summary>
    public class myTemplateMatch
    {
        private float similarityThreshold;

        public myTemplateMatch(float similarityThreshold)
        {
            this.similarityThreshold = similarityThreshold;
        }

        /// <summary>
        /// The same matches as ExhaustiveTemplateMatching.ProcessImage(image, template, searchZone), best first:
        /// the template's top rows of the zone are cut into one band per core, each band is copied out of the image
        /// (a Bitmap cannot be locked by two threads) and searched whole in parallel.
        /// </summary>
        public TemplateMatch[] ProcessImage(Bitmap image, Bitmap template, Rectangle searchZone, int cores)
        {
            Rectangle zone = Rectangle.Intersect(searchZone, new Rectangle(0, 0, image.Width, image.Height));
            int rows = zone.Height - template.Height + 1;
            if (rows <= 0 || zone.Width < template.Width)
            {
                return new TemplateMatch[0];
            }
            int bands = Math.Min(Math.Max(cores, 1), rows);
            Rectangle[] bandRects = new Rectangle[bands];
            Bitmap[] bandImages = new Bitmap[bands];
            Bitmap[] bandTemplates = new Bitmap[bands];
            for (int i = 0; i < bands; i++)
            {
                int y0 = zone.Top + rows * i / bands;
                int y1 = zone.Top + rows * (i + 1) / bands - 1;
                bandRects[i] = new Rectangle(zone.Left, y0, zone.Width, y1 - y0 + template.Height);
                bandImages[i] = copyRectangle(image, bandRects[i]);
                bandTemplates[i] = copyRectangle(template, new Rectangle(0, 0, template.Width, template.Height));
            }

            TemplateMatch[][] found = new TemplateMatch[bands][];
            ParallelOptions options = new ParallelOptions();
            options.MaxDegreeOfParallelism = Math.Max(cores, 1);
            Parallel.For(0, bands, options, i =>
            {
                ExhaustiveTemplateMatching etm = new ExhaustiveTemplateMatching(similarityThreshold);
                found[i] = etm.ProcessImage(bandImages[i], bandTemplates[i], new Rectangle(0, 0, bandImages[i].Width, bandImages[i].Height));
            });

            List<TemplateMatch> matches = new List<TemplateMatch>();
            for (int i = 0; i < bands; i++)
            {
                foreach (TemplateMatch m in found[i])
                {
                    Rectangle r = m.Rectangle;
                    r.Offset(bandRects[i].X, bandRects[i].Y);
                    matches.Add(new TemplateMatch(r, m.Similarity));
                }
                bandImages[i].Dispose();
                bandTemplates[i].Dispose();
            }
            TemplateMatch[] result = matches.ToArray();
            Array.Sort(result, compareMatches);
            return result;
        }

        /// <summary>
        /// Best first: similarity descending, then Top, then Left (the order of ExhaustiveTemplateMatching).
        /// </summary>
        private static int compareMatches(TemplateMatch a, TemplateMatch b)
        {
            int c = b.Similarity.CompareTo(a.Similarity);
            if (c == 0)
            {
                c = a.Rectangle.Top.CompareTo(b.Rectangle.Top);
            }
            if (c == 0)
            {
                c = a.Rectangle.Left.CompareTo(b.Rectangle.Left);
            }
            return c;
        }

        /// <summary>
        /// A new bitmap of the same format (and palette) holding the rectangle of the image. The whole image is
        /// locked: libgdiplus returns wrong pixels for sub-rectangle locks of 8 bpp indexed bitmaps.
        /// </summary>
        private static unsafe Bitmap copyRectangle(Bitmap image, Rectangle r)
        {
            PixelFormat format = image.PixelFormat;
            int bytesPerPixel = Image.GetPixelFormatSize(format) / 8;
            Bitmap copy = new Bitmap(r.Width, r.Height, format);
            if (format == PixelFormat.Format8bppIndexed)
            {
                copy.Palette = image.Palette;
            }
            BitmapData source = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, format);
            BitmapData target = copy.LockBits(new Rectangle(0, 0, r.Width, r.Height), ImageLockMode.WriteOnly, format);
            try
            {
                for (int y = 0; y < r.Height; y++)
                {
                    byte* s = (byte*)source.Scan0 + (long)(r.Y + y) * source.Stride + r.X * bytesPerPixel;
                    byte* d = (byte*)target.Scan0 + (long)y * target.Stride;
                    Buffer.MemoryCopy(s, d, target.Stride, r.Width * bytesPerPixel);
                }
            }
            finally
            {
                copy.UnlockBits(target);
                image.UnlockBits(source);
            }
            return copy;
        }
    }
}
