/*
 * Runs the setup wizard's install page for a main machine and for a terminal, reads the rows it
 * writes to its lstP list, and checks the database, files, shortcuts, config and firewall rules it
 * leaves behind; it also drives the pharmacy search form. Kur uses the page's own Calistir and
 * waits for the Next button to be enabled. KurSorularla instead calls the private Calis on a new
 * thread and answers every window with Yes, so that failing steps can be seen. The main and
 * terminal tests fill in and confirm their first page before installing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TalreTo.SetupPages;
using Xunit;

namespace TalreTo.Tests
{
    /// <summary>
    /// The main machine and terminal installs and the pharmacy search, on the stand-ins test.sh starts.
    /// </summary>
    public class KurulumTests
    {
        /// <summary>
        /// Desktop shortcut names the main install must create; each one is checked to point into
        /// the setup directory.
        /// </summary>
        static readonly string[] Kisayollar = { "Selravik Eczane", "Selravik E-Fatura", "Selravik Medula", "Selravik Uzaktan Yardım" };

        static T Bul<T>(Control kok, string ad) where T : Control
        {
            return (T)kok.Controls.Find(ad, true)[0];
        }

        // The page as the wizard runs it: Calistir starts its worker, which enables Next at the end.
        static ListView Kur(bool terminal)
        {
            // Removes any backup left at the temp path by an earlier run before the install
            // starts.
            File.Delete(SetupVariables.TempPath + SetupVariables.BakFileName);
            SelravikProcess sayfa = new SelravikProcess(terminal);
            ManualResetEvent bitti = new ManualResetEvent(false);
            // Only the Next button turning on signals the end; other button changes are ignored.
            sayfa.ButtonStateChanged += (buton, durum) =>
            {
                if (buton == SetupButtons.NextButton && durum.Enable)
                    bitti.Set();
            };
            sayfa.Calistir();
            // Waits up to three minutes; a false result fails the test.
            Assert.True(bitti.WaitOne(TimeSpan.FromMinutes(3)), "the install did not finish");
            return Bul<ListView>(sayfa, "lstP");
        }

        // The page's install run on this thread's own worker until it stops, answering Yes to every question (No
        // ends the process); each window's title and message go into pencereler.
        static ListView KurSorularla(bool terminal, List<string> pencereler)
        {
            SelravikProcess sayfa = new SelravikProcess(terminal);
            // Calis is private, so reflection reaches it; it runs on a new thread so that this
            // thread can answer the windows it opens.
            MethodInfo calis = typeof(SelravikProcess).GetMethod("Calis", BindingFlags.Instance | BindingFlags.NonPublic);
            Thread is_ = new Thread(() => calis.Invoke(sayfa, null));
            is_.Start();
            // Join(100) both waits and checks whether the worker has ended: up to 1800 rounds,
            // about three minutes.
            for (int i = 0; i < 1800 && !is_.Join(100); i++)
            {
                foreach (Form pencere in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Mono's MessageBox window keeps its message in a field.
                    pencereler.Add(pencere.Text + ": " + pencere.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(pencere));
                    // Yes is set as the form's result before Close, on the form's own thread
                    // through Invoke.
                    pencere.Invoke((Action)(() => { pencere.DialogResult = DialogResult.Yes; pencere.Close(); }));
                }
            }
            Assert.False(is_.IsAlive, "the install did not stop");
            return Bul<ListView>(sayfa, "lstP");
        }

        static string Satirlar(ListView liste)
        {
            // Gives one line per item: the sub-item texts after the first, joined by " | ", then
            // the row colour's name in parentheses. This lets a test search for a row such as
            // ".Net v4.6.2 | İndiriliyor | Başlangıç".
            return string.Join("\n", liste.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text)) + " (" + i.BackColor.Name + ")"));
        }

        static object Scalar(string sql, params SqlParameter[] parametreler)
        {
            // Opens a new connection for each query and returns the first column of the first row.
            using (SqlConnection con = new SqlConnection(SetupVariables.SQLConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parametreler);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void AnaMakineKurulumu_VeritabaniDosyalarKisayollarKartVeGuvenlikDuvari()
        {
            // A database left by an earlier run would make the page ask whether to replace it.
            using (SqlConnection con = new SqlConnection(SetupVariables.SQLMasterConnectionString))
            {
                con.Open();
                if ((int)new SqlCommand("select Count(*) from sys.Databases where Name='eczane'", con).ExecuteScalar() > 0)
                    new SqlCommand("DROP Database eczane", con).ExecuteNonQuery();
            }
            // Deleted so that the file read at the end comes from this run.
            File.Delete("netsh-rules.txt");
            Baslangic baslangic = new Baslangic();
            Bul<TextBox>(baslangic, "txtEczaneAdi").Text = "Hayat Eczanesi";
            Bul<TextBox>(baslangic, "txtEczaciAdi").Text = "Mehmet Demir";
            Bul<TextBox>(baslangic, "txtGLN").Text = "8680000000020";
            Bul<TextBox>(baslangic, "txtSehir").Text = "İstanbul";
            // Next must accept the entered details before the install runs; the Eczanem checks
            // below find the same name and GLN.
            Assert.True(baslangic.Next());

            ListView liste = Kur(false);

            string satirlar = Satirlar(liste);
            // No row may be IndianRed; the whole listing goes into the failure message.
            Assert.False(liste.Items.Cast<ListViewItem>().Any(i => i.BackColor == Color.IndianRed), satirlar);
            Assert.Contains("MSSQL Zaten Kurulu", satirlar);
            Assert.Contains("Yedek Yüklemesi Tamamlandı.", satirlar);
            Assert.Contains("Kart Oluşturma", satirlar);
            Assert.Contains("Kurulum Tamamlandı", satirlar);
            string sema = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("TALRETO_KOK"), "src", "Veritabani", "eczane.sql"));
            // Every CREATE TABLE in the schema script, with or without a bracket before the name,
            // must exist exactly once in the installed database; "CREATE TABLE [Musteri" captures
            // Musteri.
            foreach (Match m in Regex.Matches(sema, @"CREATE TABLE \[?(\w+)", RegexOptions.IgnoreCase))
                Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @ad", new SqlParameter("@ad", m.Groups[1].Value))));
            Assert.Equal("Hayat Eczanesi", Scalar("SELECT EczanemAdi FROM Eczanem WHERE EczanemGLN = '8680000000020'"));
            // Only Demir is expected: the surname is split off from "Mehmet Demir".
            Assert.Equal("Demir", Scalar("SELECT EczanemEczaciSoyadi FROM Eczanem WHERE EczanemGLN = '8680000000020'"));
            Assert.True(File.Exists(SetupVariables.SetupDirectory + "SelravikEczane.exe.config"));
            Assert.True(File.Exists(SetupVariables.SetupDirectory + "selravikeczane.exe"));
            string masaustu = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            foreach (string kisayol in Kisayollar)
                Assert.Contains("TargetPath=" + SetupVariables.SetupDirectory, File.ReadAllText(masaustu + @"\" + kisayol + ".lnk"));
            string[] kurallar = File.ReadAllLines("netsh-rules.txt");
            // Exactly nine rule lines, one of which adds a rule named SelravikEczane.
            Assert.Equal(9, kurallar.Length);
            Assert.Contains(kurallar, k => k.StartsWith("advfirewall firewall add rule name=SelravikEczane "));
        }

        [Fact]
        public void TerminalKurulumu_AyarAnaMakineyeBaglanir()
        {
            // Deleted so that the config read below must come from this install.
            File.Delete(SetupVariables.SetupDirectory + "SelravikEczane.exe.config");
            ClientConfiguration ayar = new ClientConfiguration();
            Bul<TextBox>(ayar, "txtAnaMakineAdi").Text = "ANAMAKINE";
            Assert.True(ayar.Next());

            ListView liste = Kur(true);

            string satirlar = Satirlar(liste);
            Assert.Contains("App.Config Ayarları Yapıldı", satirlar);
            Assert.Contains("Kısayollar Oluşturuldu", satirlar);
            Assert.Contains("Kurulum Tamamlandı", satirlar);
            Assert.DoesNotContain("MSSQL", satirlar);
            string config = File.ReadAllText(SetupVariables.SetupDirectory + "SelravikEczane.exe.config");
            // The captured server is the main machine name entered above followed by \SELRAVIKSQL.
            Assert.Equal(@"ANAMAKINE\SELRAVIKSQL", Regex.Match(config, @"name=""eczanes"" connectionString=""Server=([^;]*);").Groups[1].Value);
        }

        [Fact]
        public void TerminalKurulumu_Net4SurumuYazmayanMakineye462yiKurmayaCalisir()
        {
            // A machine with .NET 4.0 only: its v4\Full key has no Release value.
            RegistryKey tam = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", true);
            object surum = tam.GetValue("Release");
            // Removing Release makes the machine look as if it had only .NET 4.0; the old value is
            // put back in finally as a DWord.
            tam.DeleteValue("Release");
            // No pharmacy card: this install has no database to write one to.
            Tools.Eczanem = null;
            try
            {
                string satirlar = Satirlar(Kur(true));

                // The row shows the .NET 4.6.2 download starting.
                Assert.Contains(".Net v4.6.2 | İndiriliyor | Başlangıç", satirlar);
            }
            finally
            {
                tam.SetValue("Release", surum, RegistryValueKind.DWord);
            }
        }

        [Theory]
        // The program's archive cannot be unpacked: the install stops after saying so.
        [InlineData(true, "SetupDirectory", "selravikeczane.exe", "Zip Dosyası Açılamadı", false)]
        // The database backup cannot be saved: the question about it comes up, and Yes goes on.
        [InlineData(false, "TempPath", "Selravik_bak.zip", "Veritabanı İndirilirken", true)]
        // The backup cannot be unpacked, so its restore fails: that is asked about too.
        [InlineData(false, "BakDirectory", "selravik.bak", "Yedek Yüklenirken", true)]
        public void Kurulum_BasarisizAdimHataOlarakGorunur(bool terminal, string klasor, string dosya, string pencere, bool tamamlanir)
        {
            // A folder where the step writes its file makes the step fail.
            string yol = (string)typeof(SetupVariables).GetProperty(klasor).GetValue(null, null) + dosya;
            // Removes any file at that path so a directory can be created in its place.
            File.Delete(yol);
            File.Delete(SetupVariables.TempPath + SetupVariables.BakFileName);
            // A directory sitting at the file's path makes writing that file fail.
            Directory.CreateDirectory(yol);
            List<string> pencereler = new List<string>();
            try
            {
                string satirlar = Satirlar(KurSorularla(terminal, pencereler));

                // A window whose title or message contains the expected text must have appeared.
                Assert.Contains(pencereler, p => p.Contains(pencere));
                // Only the terminal case, where the archive fails, ends without reaching Kurulum
                // Tamamlandı.
                Assert.Equal(tamamlanir, satirlar.Contains("Kurulum Tamamlandı"));
            }
            finally
            {
                // Removes the directory so later installs can write the file again.
                Directory.Delete(yol);
            }
        }

        [Fact]
        public void EczaneArama_AdinEslesenleriniListelerSecilenGlnyiVerir()
        {
            using (EczaneAramaForm form = new EczaneAramaForm())
            {
                form.Show();
                TextBox txtAdi = Bul<TextBox>(form, "txtAdi");
                DataGridView grid = Bul<DataGridView>(form, "dataGridView1");
                // The private key handler is reached through reflection and called as if a key had
                // been released in the name box.
                MethodInfo tusBirakildi = typeof(EczaneAramaForm).GetMethod("textBox1_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic);

                txtAdi.Text = "Şifa";
                tusBirakildi.Invoke(form, new object[] { txtAdi, new KeyEventArgs(Keys.A) });
                // Lets pending messages run so the grid shows the search result before it is read.
                Application.DoEvents();

                // Two pharmacies match "Şifa", in the order Ankara then İzmir.
                Assert.Equal(new[] { "Ankara", "İzmir" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Sehir"].Value.ToString()).ToArray());
                grid.CurrentCell = grid.Rows[1].Cells["GLNNO"];
                // Return on the selected second row hands back its GLN and closes the form with
                // OK.
                typeof(EczaneAramaForm).GetMethod("dataGridView1_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { grid, new KeyEventArgs(Keys.Return) });
                Assert.Equal("8680000000037", form.GLN);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
