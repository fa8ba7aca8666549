using System;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// Target chooser of GuideForm2.
    /// </summary>
    public class Loupe2 : Form
    {
        private GuideForm2 guideForm;

        public Loupe2(GuideForm2 owner)
        {
            guideForm = owner;
        }

        public void reSize()
        {
            Invalidate();
        }
    }
}
