using System;
using System.Drawing;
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

        public TemplateMatch[] ProcessImage(Bitmap image, Bitmap template, Rectangle searchZone, int cores)
        {
            throw new NotImplementedException();
        }
    }
}
