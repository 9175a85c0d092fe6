using System;
using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// Dialog that lists the records that could not be added.
    /// </summary>
    public partial class ListForm : Form
    {
        public ListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show is called from the transfer thread. A window opened there has no message loop and
        /// disappears, so opening is moved to the main window's thread.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            Form anaForm = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (anaForm != null && anaForm != this && anaForm.InvokeRequired)
            {
                anaForm.BeginInvoke(new Action(() => base.SetVisibleCore(value)));
                return;
            }
            base.SetVisibleCore(value);
        }
    }
}
