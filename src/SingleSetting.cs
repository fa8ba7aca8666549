using System.Windows.Forms;

namespace ALVILIO
{
    /// <summary>
    /// A single-setting window; the settings manager keeps only its place and visibility.
    /// </summary>
    public class SingleSetting : Form
    {
        public SingleSetting()
        {
            Text = "Single setting";
        }
    }
}
