using System;
using System.Windows.Forms;

namespace TalreTo
{
    static class Program
    {
        /// <summary>
        /// Entry point of the setup wizard.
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
