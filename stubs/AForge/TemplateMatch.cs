// Stand-in for AForge.NET: AForge.Imaging.TemplateMatch, one result of template matching:
// where the template was found (its rectangle in the image) and how similar it was there.

using System.Drawing;

namespace AForge.Imaging
{
    public class TemplateMatch
    {
        private readonly Rectangle rectangle;
        private readonly float similarity;

        /// <summary>rect: the template's position and size in the image; similarity: 1 = identical.</summary>
        public TemplateMatch(Rectangle rect, float similarity)
        {
            rectangle = rect;
            this.similarity = similarity;
        }

        /// <summary>Where the template lies in the image (top-left = match position, size = template size).</summary>
        public Rectangle Rectangle
        {
            get { return rectangle; }
        }

        /// <summary>Similarity in 0..1; 1 means the template and the image are identical there.</summary>
        public float Similarity
        {
            get { return similarity; }
        }
    }
}
