using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// The wizard window. Shows the pages in order from the list SetupTypeSelect publishes.
    /// F12 opens the admin tools (ToolsForm).
    /// </summary>
    public partial class Form1 : Form
    {
        private List<MyUserControl> sayfalar;
        private int index;

        /// <summary>
        /// The time shown in the "Zaman" column of the process log.
        /// </summary>
        public static string Time
        {
            get { return DateTime.Now.ToString("HH:mm:ss"); }
        }

        public Form1()
        {
            InitializeComponent();
            SetupTypeSelect setupTypeSelect = new SetupTypeSelect();
            // Calistir publishes the list without a null check, so subscribe first.
            setupTypeSelect.SelectionChanged += SayfaListesiDegisti;
            setupTypeSelect.Calistir();
            SayfaGoster(0);
        }

        private void SayfaListesiDegisti(List<MyUserControl> yeniListe)
        {
            if (sayfalar != null)
            {
                foreach (MyUserControl sayfa in sayfalar)
                {
                    sayfa.ButtonStateChanged -= ButonDurumuDegisti;
                }
            }
            sayfalar = yeniListe;
            foreach (MyUserControl sayfa in sayfalar)
            {
                sayfa.ButtonStateChanged += ButonDurumuDegisti;
            }
        }

        private void SayfaGoster(int yeniIndex)
        {
            index = yeniIndex;
            pnlSayfa.Controls.Clear();
            pnlSayfa.Controls.Add(sayfalar[index]);
            btnGeri.Enabled = index > 0;
            btnIleri.Text = index == sayfalar.Count - 1 ? "Bitir" : "İleri >";
            // SetupTypeSelect listens for the admin change only after its Load; if the admin logged in
            // earlier, it is announced again.
            if (SetupVariables.Yonetici)
            {
                SetupVariables.Yonetici = true;
            }
            ((ISetupPage)sayfalar[index]).Calistir();
        }

        /// <summary>
        /// Pages call this from worker threads too; the buttons are changed on the UI thread.
        /// </summary>
        private void ButonDurumuDegisti(SetupButtons button, ButtonState state)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ChangeButtonStateHandler(ButonDurumuDegisti), button, state);
                return;
            }
            Button[] butonlar = button == SetupButtons.All ? new Button[] { btnIleri, btnGeri, btnIptal }
                : new Button[] { button == SetupButtons.NextButton ? btnIleri : button == SetupButtons.PrevButton ? btnGeri : btnIptal };
            foreach (Button buton in butonlar)
            {
                buton.Enabled = state.Enable;
                buton.Visible = state.Visible;
            }
        }

        private void btnIleri_Click(object sender, EventArgs e)
        {
            if (!((ISetupPage)sayfalar[index]).Next())
            {
                return;
            }
            // The list may have changed during Next; read the current one.
            if (index >= sayfalar.Count - 1)
            {
                Close();
                return;
            }
            SayfaGoster(index + 1);
        }

        private void btnGeri_Click(object sender, EventArgs e)
        {
            if (index > 0 && ((ISetupPage)sayfalar[index]).Previous())
            {
                SayfaGoster(index - 1);
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Kurulumdan çıkmak istediğinize emin misiniz?", "Kurulum", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Close();
            }
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            SetupVariables.CtrlBasili = e.Control;
            if (e.KeyCode == Keys.F12)
            {
                new ToolsForm().ShowDialog(this);
            }
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                SetupVariables.CtrlBasili = false;
            }
        }
    }
}
