using System;
using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// Base of the wizard pages. A page asks the wizard window for its buttons through
    /// ChangeButtonState, often from a worker thread; the window handles ButtonStateChanged.
    /// </summary>
    public class MyUserControl : UserControl
    {
        public event ChangeButtonStateHandler ButtonStateChanged;

        protected void ChangeButtonState(SetupButtons button, ButtonState state)
        {
            ButtonStateChanged?.Invoke(button, state);
        }
    }

    public class ButtonState
    {
        public bool Enable { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ProgressChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The install and transfer threads change the window's controls through this: under Mono a write
    /// from another thread races the window's own painting and resizing and can end the program.
    /// </summary>
    public static class KontrolUzantilari
    {
        public static void PencereninIsParcaciginda(this Control kontrol, Action yaz)
        {
            if (kontrol.InvokeRequired)
            {
                kontrol.Invoke(yaz);
            }
            else
            {
                yaz();
            }
        }
    }
}
