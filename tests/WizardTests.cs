/*
 * Drives the setup wizard's WinForms controls directly on the test thread: it shows forms, sets
 * text boxes and radio buttons found by name, clicks buttons with PerformClick and asserts which
 * page or state results. Pages are read from the wizard's page panel, so each navigation check
 * sees whichever page control currently sits there. SetupVariables is static state shared by the
 * wizard and these tests, so every test that sets the admin flag clears it again in a finally
 * block to keep the other tests unaffected. Protected or non-public members are reached through
 * reflection to raise key, mouse and thread events that have no public trigger.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalreTo.SetupPages;
using Xunit;

namespace TalreTo.Tests
{
    /// <summary>
    /// The wizard window, the start and setup-type pages, ConnectionForm and the admin password of ToolsForm.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// Searches the whole control tree below the root, not just its direct children, and takes
        /// the first match; a missing name throws an index error rather than returning null.
        /// </summary>
        static T Bul<T>(Control kok, string ad) where T : Control
        {
            return (T)kok.Controls.Find(ad, true)[0];
        }

        /// <summary>
        /// Returns the page currently shown, which is the single child of the panel named pnlSayfa.
        /// </summary>
        static Control Sayfa(Form1 form)
        {
            return Bul<Panel>(form, "pnlSayfa").Controls[0];
        }

        [Fact]
        public void Sihirbaz_BaslangictanTerminalListesininSayfasinaGiderVeGeriDoner()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Button ileri = Bul<Button>(form, "btnIleri");
                Button geri = Bul<Button>(form, "btnGeri");
                Assert.IsType<Baslangic>(Sayfa(form));
                // Back stays disabled on the first page, since there is nowhere to return to.
                Assert.False(geri.Enabled);
                // The pharmacy and pharmacist names are filled in before Next is pressed, because
                // the later tests show that leaving the start page copies these fields onward.
                Bul<TextBox>(Sayfa(form), "txtEczaneAdi").Text = "Hayat Eczanesi";
                Bul<TextBox>(Sayfa(form), "txtEczaciAdi").Text = "Mehmet Demir";

                ileri.PerformClick();
                Assert.IsType<SetupTypeSelect>(Sayfa(form));
                ileri.PerformClick();
                Assert.IsType<ClientConfiguration>(Sayfa(form));
                // Back returns to the previous page of the current list, not to the start page.
                geri.PerformClick();
                Assert.IsType<SetupTypeSelect>(Sayfa(form));
            }
        }

        [Fact]
        public void Sihirbaz_SayfaninIsParcacigindanIstegiIleriyiKapatir()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Button ileri = Bul<Button>(form, "btnIleri");
                // ChangeButtonState is non-public on the page base class, so it is fetched by
                // reflection in order to call it from a worker thread.
                MethodInfo degistir = typeof(MyUserControl).GetMethod("ChangeButtonState", BindingFlags.Instance | BindingFlags.NonPublic);
                Control sayfa = Sayfa(form);
                Thread is_ = new Thread(() => degistir.Invoke(sayfa, new object[] { SetupButtons.NextButton, new ButtonState() { Enable = false } }));
                is_.Start();
                is_.Join();
                // Messages are pumped for at most 100 rounds of 20 ms, about two seconds, because
                // the change reaches the button only once the UI thread handles it; the loop ends
                // early as soon as the button is disabled.
                for (int i = 0; i < 100 && ileri.Enabled; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.False(ileri.Enabled);
                // Disabling the button must not hide it.
                Assert.True(ileri.Visible);
            }
        }

        [Fact]
        public void KurulumTipi_UcListeAnaMakineVeAktarimYoneticiyle()
        {
            // An installed config naming another main machine makes the main-machine choice ask first.
            string config = SetupVariables.SetupDirectory + "SelravikEczane.exe.config";
            // The installed config is moved aside under a .yedek suffix and put back in the
            // finally block, so the machine keeps its file even if an assert fails.
            if (File.Exists(config))
                File.Move(config, config + ".yedek");
            try
            {
                SetupVariables.Yonetici = false;
                using (Form form = new Form())
                {
                    SetupTypeSelect secim = new SetupTypeSelect();
                    List<MyUserControl> liste = null;
                    secim.SelectionChanged += l => liste = l;
                    form.Controls.Add(secim);
                    form.Show();
                    RadioButton anaMakine = Bul<RadioButton>(secim, "rdbAnaMakine");
                    RadioButton data = Bul<RadioButton>(secim, "rdbData");
                    // Without admin rights the main-machine and data-transfer choices start
                    // disabled.
                    Assert.False(anaMakine.Enabled);
                    Assert.False(data.Enabled);

                    // Calistir with the default choice publishes the client page list through
                    // SelectionChanged, which the handler above stores in liste.
                    secim.Calistir();
                    Assert.Equal(new[] { typeof(Baslangic), typeof(SetupTypeSelect), typeof(ClientConfiguration), typeof(SelravikProcess), typeof(Son) }, liste.Select(s => s.GetType()));

                    // Only the flag is changed here, with no call on the page, yet the choices
                    // become enabled, so setting the flag is enough to update them.
                    SetupVariables.Yonetici = true;
                    Assert.True(anaMakine.Enabled);
                    Assert.True(data.Enabled);
                    anaMakine.Checked = true;
                    // Each change of radio button publishes a new list and sets SetupType; the
                    // data choice leaves out the process page and keeps only the transfer and last
                    // pages.
                    Assert.Equal(new[] { typeof(Baslangic), typeof(SetupTypeSelect), typeof(SelravikProcess), typeof(Aktarim), typeof(Son) }, liste.Select(s => s.GetType()));
                    Assert.Equal(0, SetupVariables.SetupType);
                    data.Checked = true;
                    Assert.Equal(new[] { typeof(Baslangic), typeof(SetupTypeSelect), typeof(Aktarim), typeof(Son) }, liste.Select(s => s.GetType()));
                    Assert.Equal(3, SetupVariables.SetupType);
                }
            }
            finally
            {
                SetupVariables.Yonetici = false;
                if (File.Exists(config + ".yedek"))
                    File.Move(config + ".yedek", config);
            }
        }

        [Fact]
        public void Baslangic_IleriKurulumVerisiniVeEczanemiDoldurur()
        {
            // Next on the start page returns true when it accepts the input and copies the fields
            // into both SetupVariables.KurulumData and Tools.Eczanem.
            Baslangic baslangic = new Baslangic();
            Bul<TextBox>(baslangic, "txtEczaneAdi").Text = "Şifa Eczanesi";
            Bul<TextBox>(baslangic, "txtEczaciAdi").Text = "Ayşe Nur Kaya";
            Bul<TextBox>(baslangic, "txtGLN").Text = "8680000000037";
            Bul<TextBox>(baslangic, "txtTelefon").Text = "02321234567";
            Bul<TextBox>(baslangic, "txtSehir").Text = "İzmir";
            Bul<TextBox>(baslangic, "txtIlce").Text = "Konak";

            Assert.True(baslangic.Next());

            KurulumData kd = SetupVariables.KurulumData;
            Assert.Equal("Şifa Eczanesi", kd.EczaneAdi);
            Assert.Equal("8680000000037", kd.GLN);
            Assert.Equal("Konak", kd.Ilce);
            Assert.Equal("Şifa Eczanesi", Tools.Eczanem.EczanemAdi);
            // The pharmacist surname is taken as the last word of the full name, so a three-word
            // name yields only its final word.
            Assert.Equal("Kaya", Tools.Eczanem.EczanemEczaciSoyadi);
            Assert.Equal("8680000000037", Tools.Eczanem.EczanemGLN);
            Assert.Equal("İzmir", Tools.Eczanem.EczanemIli);
            Assert.Equal("02321234567", Tools.Eczanem.EczanemTelIs);
        }

        [Fact]
        public void ConnectionForm_DuzenlenenCumleDigerAnahtarlariKorur()
        {
            using (ConnectionForm form = new ConnectionForm())
            {
                // The string has spaces around one '=' and trailing line breaks, checking that the
                // form parses such input and keeps keys it has no field for, such as the pool
                // sizes.
                form.ConnectionString = "Server=.\\SELRAVIKSQL;Database=Tebeos;Integrated Security=true;Min Pool Size = 0;Max Pool Size=200\r\n\r\n";
                Assert.Equal(".\\SELRAVIKSQL", Bul<TextBox>(form, "txtSunucu").Text);
                Bul<TextBox>(form, "txtSunucu").Text = "127.0.0.1";
                Bul<CheckBox>(form, "chkWindows").Checked = false;
                Bul<TextBox>(form, "txtKullanici").Text = "sa";
                Bul<TextBox>(form, "txtSifre").Text = "gizli";

                // The result is parsed again rather than compared as text, so key order and
                // spacing do not matter.
                SqlConnectionStringBuilder sonuc = new SqlConnectionStringBuilder(form.ConnectionString);
                Assert.Equal("127.0.0.1", sonuc.DataSource);
                Assert.Equal("Tebeos", sonuc.InitialCatalog);
                Assert.False(sonuc.IntegratedSecurity);
                Assert.Equal("sa", sonuc.UserID);
                Assert.Equal("gizli", sonuc.Password);
                Assert.Equal(0, sonuc.MinPoolSize);
                Assert.Equal(200, sonuc.MaxPoolSize);
            }
        }

        [Fact]
        public void ToolsForm_YanlisSifreKapaliBirakirGununSifresiAcarVeYoneticiYapar()
        {
            // The admin flag is cleared first so that the rejected password below is checked from
            // a known state.
            SetupVariables.Yonetici = false;
            try
            {
                using (ToolsForm form = new ToolsForm())
                {
                    form.Show();
                    TextBox sifre = Bul<TextBox>(form, "txtSifre");
                    Button giris = Bul<Button>(form, "btnYoneticiGir");
                    TabControl araclar = Bul<TabControl>(form, "tabControl1");

                    // A wrong password keeps the tools tab control hidden and leaves the flag
                    // false.
                    sifre.Text = "beos0";
                    giris.PerformClick();
                    Assert.False(araclar.Visible);
                    Assert.False(SetupVariables.Yonetici);

                    // The accepted password depends on today's day of the month, so the test
                    // builds it at run time instead of fixing it.
                    sifre.Text = "beos" + (DateTime.Now.Day * 2);
                    giris.PerformClick();
                    Assert.True(araclar.Visible);
                    Assert.True(SetupVariables.Yonetici);
                }
            }
            finally
            {
                SetupVariables.Yonetici = false;
            }
        }

        [Fact]
        public void Sihirbaz_AktarimListesiSonSayfadaBitirIleKapanir()
        {
            SetupVariables.Yonetici = true;
            try
            {
                // No using block here, because Finish is expected to close and dispose the window
                // itself, which the last assert checks.
                Form1 form = new Form1();
                form.Show();
                Button ileri = Bul<Button>(form, "btnIleri");
                Bul<TextBox>(Sayfa(form), "txtEczaneAdi").Text = "Hayat Eczanesi";
                Bul<TextBox>(Sayfa(form), "txtEczaciAdi").Text = "Mehmet Demir";
                ileri.PerformClick();
                // With admin rights the data choice is enabled, so the list runs from the
                // setup-type page straight to the transfer page and then the last page.
                Bul<RadioButton>(Sayfa(form), "rdbData").Checked = true;
                ileri.PerformClick();
                Assert.IsType<Aktarim>(Sayfa(form));
                ileri.PerformClick();
                Assert.IsType<Son>(Sayfa(form));
                // On the last page the Next button is relabelled to finish the wizard.
                Assert.Equal("Bitir", ileri.Text);

                ileri.PerformClick();
                Assert.True(form.IsDisposed);
            }
            finally
            {
                SetupVariables.Yonetici = false;
            }
        }

        [Fact]
        public void TarihSecimi_YalnizYoneticiCtrlIleAcilirVeReceteAraliginiAlir()
        {
            List<string> acilanlar = new List<string>();
            // OnKeyDown and OnMouseDown are protected on Control, so reflection is used to raise a
            // key press and a mouse press without real input.
            MethodInfo tusBasildi = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo fareBasildi = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            using (Form1 form = new Form1())
            using (TalreTo.SetupPages.AktarimPage.TebeosAktar kontrol = new TalreTo.SetupPages.AktarimPage.TebeosAktar())
            using (System.Windows.Forms.Timer zamanlayici = new System.Windows.Forms.Timer() { Interval = 50 })
            {
                // Answers the date dialog while it is shown modally.
                zamanlayici.Tick += (s, e) =>
                {
                    foreach (TarihSecimi pencere in Application.OpenForms.OfType<TarihSecimi>().ToArray())
                    {
                        acilanlar.Add(pencere.Text);
                        pencere.Baslangic.Value = new DateTime(2026, 10, 1);
                        pencere.Bitis.Value = new DateTime(2026, 12, 1);
                        pencere.DialogResult = DialogResult.OK;
                    }
                };
                zamanlayici.Start();
                form.Show();
                CheckBox recete = Bul<CheckBox>(kontrol, "chkReceteleriAl");
                MouseEventArgs tik = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                // The Ctrl press goes to the wizard window, not to the transfer control, and must
                // be in effect before the mouse press for the date dialog to open.
                tusBasildi.Invoke(form, new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) });

                SetupVariables.Yonetici = false;
                fareBasildi.Invoke(recete, new object[] { tik });
                // Without admin rights the same Ctrl and mouse press opens no dialog.
                Assert.Empty(acilanlar);

                SetupVariables.Yonetici = true;
                try
                {
                    fareBasildi.Invoke(recete, new object[] { tik });
                }
                finally
                {
                    // Cleared in finally so that a throwing handler does not leave the shared flag
                    // set for other tests.
                    SetupVariables.Yonetici = false;
                }
                // Exactly one dialog opened, and the recipe range on the control takes the dates
                // set in it.
                Assert.Equal(new[] { "Reçete Aktarım Tarih Seç" }, acilanlar);
                Assert.Equal(new DateTime(2026, 10, 1), kontrol.ReceteBaslangic.Date);
                Assert.Equal(new DateTime(2026, 12, 1), kontrol.ReceteBitis.Date);
            }
        }
    }
}
