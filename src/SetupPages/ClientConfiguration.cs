using System;
using System.Windows.Forms;

namespace TalreTo.SetupPages
{
    /// <summary>
    /// Terminal setup page: the name of the main machine the terminal connects to is written to SetupVariables.MainPcName.
    /// </summary>
    public partial class ClientConfiguration : MyUserControl, ISetupPage
    {
        public ClientConfiguration()
        {
            InitializeComponent();
        }

        public void Calistir()
        {
            if (txtAnaMakineAdi.Text == "")
            {
                txtAnaMakineAdi.Text = Tools.AnaMakineAdi;
            }
        }

        public bool Next()
        {
            if (txtAnaMakineAdi.Text.Trim() == "")
            {
                MessageBox.Show("Ana makinenin adını giriniz.", "Eksik Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            SetupVariables.MainPcName = txtAnaMakineAdi.Text.Trim();
            return true;
        }

        public bool Previous()
        {
            return true;
        }
    }
}
