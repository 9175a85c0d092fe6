using System;
using System.Windows.Forms;

namespace TalreTo
{
    static class Program
    {
        /// <summary>
        /// Kurulum sihirbazının giriş noktası.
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
