using System;
using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// Target chooser of GuideForm (WinTrak).
    /// </summary>
    public class Loupe : Form
    {
        private GuideForm guideForm;

        public Loupe(GuideForm owner)
        {
            guideForm = owner;
        }

        public void reDraw()
        {
            Invalidate();
        }
    }
}
