using System;
using System.Windows.Forms;

namespace ALVILIO
{
    static class Program
    {
        /// <summary>
        /// The main entry point of ALVILIO.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
