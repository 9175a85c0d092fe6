using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// Dialog that edits a connection string. Keys other than server, database and credentials are kept.
    /// </summary>
    public partial class ConnectionForm : Form
    {
        private SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

        public ConnectionForm()
        {
            InitializeComponent();
        }

        public string ConnectionString
        {
            get
            {
                builder.DataSource = txtSunucu.Text.Trim();
                builder.InitialCatalog = txtVeritabani.Text.Trim();
                builder.IntegratedSecurity = chkWindows.Checked;
                if (chkWindows.Checked)
                {
                    builder.Remove("User ID");
                    builder.Remove("Password");
                }
                else
                {
                    builder.UserID = txtKullanici.Text;
                    builder.Password = txtSifre.Text;
                }
                return builder.ConnectionString;
            }
            set
            {
                // Trailing line breaks of the old default strings are dropped.
                builder = new SqlConnectionStringBuilder((value ?? "").Trim());
                txtSunucu.Text = builder.DataSource;
                txtVeritabani.Text = builder.InitialCatalog;
                chkWindows.Checked = builder.IntegratedSecurity;
                txtKullanici.Text = builder.UserID;
                txtSifre.Text = builder.Password;
            }
        }

        private void chkWindows_CheckedChanged(object sender, EventArgs e)
        {
            txtKullanici.Enabled = txtSifre.Enabled = !chkWindows.Checked;
        }
    }
}
