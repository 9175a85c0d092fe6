using System;
using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// Eklenemeyen kayıtları listeleyen pencere.
    /// </summary>
    public partial class ListForm : Form
    {
        public ListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show aktarım iş parçacığından çağrılır. Pencere orada açılırsa mesaj döngüsü olmadığı için
        /// kaybolur; bu yüzden açılış ana pencerenin iş parçacığına aktarılır.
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
