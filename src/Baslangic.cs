using System;
using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// Start page: the pharmacy details are written to SetupVariables.KurulumData and Tools.Eczanem.
    /// </summary>
    public partial class Baslangic : MyUserControl, ISetupPage
    {
        public Baslangic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each page list has its own Baslangic; details entered earlier are restored.
        /// </summary>
        public void Calistir()
        {
            KurulumData kd = SetupVariables.KurulumData;
            if (kd != null)
            {
                txtEczaneAdi.Text = kd.EczaneAdi;
                txtEczaciAdi.Text = kd.EczaciAdi;
                txtGLN.Text = kd.GLN;
                txtTelefon.Text = kd.Telefon;
                txtCepTelefon.Text = kd.CepTelefon;
                txtMail.Text = kd.Mail;
                txtSehir.Text = kd.SehirText;
                txtIlce.Text = kd.Ilce;
                txtAdres.Text = kd.Adres;
            }
        }

        public bool Next()
        {
            if (txtEczaneAdi.Text.Trim() == "" || txtEczaciAdi.Text.Trim() == "")
            {
                MessageBox.Show("Eczane adını ve eczacı adını giriniz.", "Eksik Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            SetupVariables.KurulumData = new KurulumData()
            {
                EczaneAdi = txtEczaneAdi.Text.Trim(),
                EczaciAdi = txtEczaciAdi.Text.Trim(),
                GLN = txtGLN.Text.Trim(),
                Telefon = txtTelefon.Text.Trim(),
                CepTelefon = txtCepTelefon.Text.Trim(),
                Mail = txtMail.Text.Trim(),
                SehirText = txtSehir.Text.Trim(),
                Ilce = txtIlce.Text.Trim(),
                Adres = txtAdres.Text.Trim()
            };
            Tools.Eczanem = SetupVariables.KurulumData.ToEczanem();
            return true;
        }

        public bool Previous()
        {
            return true;
        }

        private void btnGLNAra_Click(object sender, EventArgs e)
        {
            EczaneAramaForm eczaneArama = new EczaneAramaForm();
            if (eczaneArama.ShowDialog() == DialogResult.OK)
            {
                txtGLN.Text = eczaneArama.GLN;
            }
        }
    }
}
