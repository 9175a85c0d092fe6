/*
 * Base page for a data transfer, shared by the pages built on it: it holds the selection check
 * boxes, two connection strings and two date ranges, helpers that turn DataRow cells into nullable
 * values, and a database reset. btnAktar_Click resets and starts a stopwatch whose elapsed time a
 * one-second timer writes into lblZaman. SayaciDurdur or DugmeleriGeriVer stops that clock, and
 * DugmeleriGeriVer also raises ChangeButtonState to give the wizard its buttons back. Text
 * collected in mesajlar during a run is copied by DurumKaydet into a KurulumAktarim record. The
 * nested control classes route their property writes through PencereninIsParcaciginda.
 */
using TalreTo.Entity;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using WinService;

namespace TalreTo.SetupPages.AktarimPage
{
    public partial class AktarimBase : UserControl
    {
        /// <summary>
        /// Backing delegate for the ChangeButtonState event; it is null while nobody is subscribed,
        /// which is why DugmeleriGeriVer invokes it with ?.Invoke.
        /// </summary>
        protected ChangeButtonStateHandler changeButtonState;
        /// <summary>
        /// Tables VeritabanıSıfırla keeps when chkHastalarKalsin is checked; matched
        /// case-sensitively against TABLE_NAME as the server returns it.
        /// </summary>
        string[] ParametrikTablolar = { "Musteri", "MusteriKimlik", "Kurum" };
        /// <summary>
        /// Running log of the run: VeritabanıSıfırla appends to it and DurumKaydet copies whatever
        /// it holds at that moment.
        /// </summary>
        public StringBuilder mesajlar = new StringBuilder();
        public AktarimBase()
        {
            InitializeComponent();
            // Both ranges default to the 365 days up to construction time; ReceteTarihSectir and
            // FaturaTarihSectir are the only places here that change them.
            ReceteBaslangic = FaturaBaslangic = DateTime.Now.AddDays(-365);
            ReceteBitis = FaturaBitis = DateTime.Now;
            AktarilanProgram = "ECZANEM";
            // The click handlers are attached by index, so Items[0] and Items[1] depend on the
            // order of the two Add calls above.
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("Tümünü İşaretle");
            ContextMenuStrip.Items.Add("Tüm İşaretleri Kaldır");
            ContextMenuStrip.Items[0].Click += new EventHandler(tumunuSec_Click);
            ContextMenuStrip.Items[1].Click += new EventHandler(tumunuKaldir_Click);
        }
        /// <summary>
        /// Reaches only direct children and the check boxes one level inside a GroupBox; deeper
        /// nesting is not visited, and disabled boxes keep their state.
        /// </summary>
        private void SecimleriDegistir(UserControl tabPage, bool durum)
        {
            foreach (Control con in tabPage.Controls)
            {
                //GroupControl Olup olmadigi 
                if (con is GroupBox)
                {
                    GroupBox g = (GroupBox)con;
                    foreach (var grpcon in g.Controls)
                    {
                        if (grpcon is CheckBox)
                        {
                            if (((CheckBox)grpcon).Enabled)
                            {
                                CheckBox c = (CheckBox)grpcon;
                                c.Checked = durum;
                            }
                        }
                    }
                }
                //GroupControl disindaki checkboxlar
                if (con is CheckBox)
                {
                    if (((CheckBox)con).Enabled)
                    {
                        CheckBox c = (CheckBox)con;
                        c.Checked = durum;
                    }
                }
            }
        }
        private void tumunuSec_Click(object sender, EventArgs e)
        {
            SecimleriDegistir(this, true);
        }
        private void tumunuKaldir_Click(object sender, EventArgs e)
        {
            SecimleriDegistir(this, false);
        }
        public DateTime FaturaBaslangic { get; set; }
        public DateTime FaturaBitis { get; set; }
        public DateTime ReceteBaslangic { get; set; }
        public DateTime ReceteBitis { get; set; }
        public string AktarilanProgram { get; set; }
        /// <summary>
        /// DBNull gives "" rather than null; any other value is trimmed text, e.g. "  ab " gives
        /// "ab" and 5 gives "5". A missing column makes the DataRow indexer throw.
        /// </summary>
        public string RowToString(DataRow row, string field)
        {
            if (row[field] == null)
            {
                return null;
            }
            else if (!(row[field] is DBNull) && row[field] != null)
            {
                if (row[field] is string)
                {
                    return ((string)row[field]).Trim();
                }
                else
                {
                    return row[field].ToString().Trim();
                }
            }
            return "";
        }
        /// <summary>
        /// DBNull gives null. An int is returned as is; anything else goes through Convert.ToInt32,
        /// which rounds halves to even (2.5m gives 2, 3.5 gives 4), parses strings and throws
        /// OverflowException out of range.
        /// </summary>
        public int? RowToInt(DataRow row, string field)
        {
            if (!(row[field] is DBNull) && row[field] != null)
            {
                if (row[field] is int)
                {
                    return (int)row[field];
                }
                else
                {
                    return Convert.ToInt32(row[field]);
                }
            }
            return null;
        }
        /// <summary>
        /// Same pattern for byte: Convert.ToByte throws OverflowException outside 0–255, e.g. for
        /// 300.
        /// </summary>
        public byte? RowToByte(DataRow row, string field)
        {
            if (!(row[field] is DBNull) && row[field] != null)
            {
                if (row[field] is byte)
                {
                    return (byte)row[field];
                }
                else
                {
                    return Convert.ToByte(row[field]);
                }
            }
            return null;
        }
        /// <summary>
        /// Same pattern for decimal; non-decimal values such as a double or a numeric string go
        /// through Convert.ToDecimal.
        /// </summary>
        public decimal? RowToDec(DataRow row, string field)
        {
            if (!(row[field] is DBNull) && row[field] != null)
            {
                if (row[field] is decimal)
                {
                    return (decimal)row[field];
                }
                else
                {
                    return Convert.ToDecimal(row[field]);
                }
            }
            return null;
        }
        public double? RowToDouble(DataRow row, string field)
        {
            if (!(row[field] is DBNull) && row[field] != null)
            {
                if (row[field] is double)
                {
                    return (double)row[field];
                }
                else
                {
                    return Convert.ToDouble(row[field]);
                }
            }
            return null;
        }
        /// <summary>
        /// Same pattern for DateTime; a string cell is parsed by Convert.ToDateTime using the
        /// current culture.
        /// </summary>
        public DateTime? RowToDatetime(DataRow row, string field)
        {
            if (!(row[field] is DBNull) && row[field] != null)
            {
                if (row[field] is DateTime)
                {
                    return (DateTime)row[field];
                }
                else
                {
                    return Convert.ToDateTime(row[field]);
                }
            }
            return null;
        }
        /// <summary>
        /// Only builds and returns the status record; nothing here persists it. GLN falls back to
        /// "Yok" when Tools.Eczanem is null.
        /// </summary>
        public KurulumAktarim DurumKaydet(string durum)
        {
            var yeni = new KurulumAktarim();
            yeni.Durum = durum;
            yeni.Mesajlar = mesajlar.ToString();
            yeni.AktarilanProgram = AktarilanProgram;
            if (Tools.Eczanem != null)
            {
                yeni.GLN = Tools.Eczanem.EczanemGLN;
            }
            else
            {
                yeni.GLN = "Yok";
            }
            return yeni;
        }
        /// <summary>
        /// Does nothing unless the user answers Yes. The Urun stock update runs before the
        /// truncation loop, so if Urun is one of the kept tables its stock and shelf fields are
        /// still cleared.
        /// </summary>
        public void VeritabanıSıfırla(SqlConnection bc)
        {
            DialogResult dr = MessageBox.Show("SIFIRLAYAYIM MI?", "DİKKAT", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                lblToplam.Text = "Veritabanı Sıfırlanıyor";
                //Önce Urun Tablosunda Stokları 0 yapıyorum
                Tools.Execute(bc, "update Urun set UrunStokRaf=0, UrunStokDepo=0, UrunStokAcik=0, UrunRafSirasi=NULL, UrunRafID=null");
                //tablolarin sadece adlarini cekiyorum; views cannot be truncated, so only base tables are listed
                var dt = Tools.Select(bc, "select TABLE_NAME from INFORMATION_SCHEMA.TABLES where TABLE_TYPE = 'BASE TABLE' and TABLE_NAME <> 'sysdiagrams'  order by TABLE_NAME ");
                //tabloadlarini dolasiyorum
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Tablolara ulaşamadım");
                }
                else
                {
                    int sayi = 0;
                    int hata = 0;
                    foreach (DataRow tablodr in dt.Rows)
                    {
                        // The name is lowercased before the lookup, so entries in
                        // TemizlikteKalacakTablolar only match if written in lower case.
                        if (Array.IndexOf(SetupVariables.TemizlikteKalacakTablolar, tablodr[0].ToString().ToLower()) >= 0)
                        { continue; }
                        if (chkHastalarKalsin.Checked)
                        {
                            //Temel Hastaları silme
                            if (Array.IndexOf(ParametrikTablolar, tablodr[0].ToString()) >= 0) { continue; }
                        }
                        // Any ] in the name is doubled inside the brackets, e.g. a]b becomes
                        // [a]]b]. A return of -999 from Tools.Execute counts as an error; any
                        // other value counts as OK.
                        int r = Tools.Execute(bc, string.Format("truncate table [{0}]", tablodr[0].ToString().Replace("]", "]]")));
                        if (r != -999)
                        {
                            sayi++;
                        }
                        else
                        {
                            hata++;
                        }
                        // Refreshed after every table, so the label shows running totals such as
                        // OK:12 Hata:1.
                        lblSayi.Text = string.Format("OK:{0} Hata:{1}", sayi, hata);
                    }
                    // These credential-clearing updates run after the loop whatever the error
                    // count; the EFaturaEntegrator update touches only rows with EfeId below 1000.
                    Tools.Execute(bc, "update SMSSirket set SMSSirketPassword='',SMSSirketUserName='',SMSSirketEczaneKodu=''");
                    Tools.Execute(bc, "UPDATE [dbo].[MedclaimKart] SET  [MCKartEczaneKodu] = NULL,[MCKartKullaniciAdi] = NULL,[MCKartSifre] = NULL,[MCKartKontrol] = NULL");
                    Tools.Execute(bc, "UPDATE [dbo].[EFaturaEntegrator] SET  [EfeKullaniciAdi] = NULL,[EfeSifre] = NULL,[EfePK] = NULL,[EfeGB] = NULL where EfeId<1000");
                    //hatta yaziparametreleri sifirla
                    Tools.Execute(bc, "update YaziParametreleri set YPAciklama = 'Tercihinizi yazınız.'");
                    // For the customer rows that were kept, balances, counters and group settings
                    // are zeroed.
                    if (chkHastalarKalsin.Checked)
                    {
                        Tools.Execute(bc, "update Musteri set MusteriNakitBorc=0,MusteriKupurAdedi=0,MusteriTakipli=0,MusteriBorcaKitle=0,MusteriGrupId=0,MusteriEmanetKitle=0");
                    }
                    // Appended whenever the table list was not empty, whatever the value of hata.
                    mesajlar.Append("Kendimi Sıfırla:Başarılı");
                }
            }
        }
        /// <summary>
        /// Handles MouseDown on both connection boxes, for any mouse button. The dialog starts from
        /// the current text, and only OK writes the result back; the form is disposed afterwards
        /// because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        public void txtConnectionText_MouseDown(object sender, MouseEventArgs e)
        {
            TextBox con = (TextBox)sender;
            ConnectionForm baglantiFormu = new ConnectionForm();
            baglantiFormu.ConnectionString = con.Text;
            if (baglantiFormu.ShowDialog() == DialogResult.OK)
            {
                con.Text = baglantiFormu.ConnectionString;
            }
            baglantiFormu.Dispose();
        }
        /// <summary>
        /// Sets every customer's MusteriKupurAdedi to the number of their Emanet rows with no
        /// EmanetSonucTarihi; customers with none get 0, because COUNT over no rows is 0.
        /// </summary>
        public void EmanetAdetDuzelt(SqlConnection bc)
        {
            var q = "update Musteri set MusteriKupurAdedi = (select COUNT(EmanetMusteriId) from Emanet where EmanetSonucTarihi is null and EmanetMusteriId=MusteriId)";
            Tools.Execute(bc, q);
        }
        /// <summary>
        /// Clock state shared by btnAktar_Click, ZamaniYaz and SayaciDurdur; this WinForms Timer
        /// raises Tick on the window's thread.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        Timer t1 = new Timer();
        /// <summary>
        /// Only resets the stopwatch to zero and starts the display timer; stopping them is left to
        /// SayaciDurdur or DugmeleriGeriVer.
        /// </summary>
        private void btnAktar_Click(object sender, EventArgs e)
        {
            sw.Restart();
            t1.Interval = 1000;
            // Subscribed once however many times the button is clicked.
            t1.Tick -= ZamaniYaz;
            t1.Tick += ZamaniYaz;
            t1.Start();
        }
        /// <summary>
        /// Each part gets a leading "0" and keeps its last two characters: 5 s gives "05" and 42 s
        /// gives "042", then "42". Hours is the hour component only, so 25 hours shows as 01:00:00.
        /// </summary>
        private void ZamaniYaz(object snd, EventArgs earg)
        {
            string sat = "0" + sw.Elapsed.Hours.ToString();
            string dak = "0" + sw.Elapsed.Minutes.ToString();
            string san = "0" + sw.Elapsed.Seconds.ToString();
            lblZaman.Text = sat.Substring(sat.Length - 2, 2) + ":" + dak.Substring(dak.Length - 2, 2) + ":" + san.Substring(san.Length - 2, 2);
        }
        /// <summary>
        /// The stopwatch keeps its elapsed value; lblZaman keeps the value from the last tick,
        /// which can be up to a second behind.
        /// </summary>
        public void SayaciDurdur()
        {
            sw.Stop();
            t1.Stop();
        }
        /// <summary>
        /// Where a run ends, at its end or early: the clock stops and the Aktar button and the wizard's
        /// buttons come back.
        /// </summary>
        protected void DugmeleriGeriVer()
        {
            SayaciDurdur();
            btnAktar.Enabled = true;
            changeButtonState?.Invoke(SetupButtons.All, new ButtonState { Enable = true, Visible = true });
        }
        /// <summary>
        /// Explicit accessors over the changeButtonState field, so this class and derived pages can
        /// raise the event through that field.
        /// </summary>
        public event ChangeButtonStateHandler ChangeButtonState
        {
            add
            {
                changeButtonState += value;
            }
            remove
            {
                changeButtonState -= value;
            }
        }
        private void AktarimBase_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the date dialog only while both SetupVariables flags are set, and clears
        /// CtrlBasili first, so each later dialog needs the flag set again. Cancel leaves the
        /// previous range in place.
        /// </summary>
        private void ReceteTarihSectir(object sender, MouseEventArgs e)
        {
            if (SetupVariables.CtrlBasili && SetupVariables.Yonetici)
            {
                SetupVariables.CtrlBasili = false;
                TarihSecimi tarihsec = new TarihSecimi();
                tarihsec.Text = "Reçete Aktarım Tarih Seç";
                tarihsec.Baslangic.Value = ReceteBaslangic;
                tarihsec.Bitis.Value = ReceteBitis;
                if (tarihsec.ShowDialog() == DialogResult.OK)
                {
                    ReceteBaslangic = tarihsec.Baslangic.Value;
                    ReceteBitis = tarihsec.Bitis.Value;
                }
                tarihsec.Dispose();
            }
        }

        /// <summary>
        /// Same flow as ReceteTarihSectir, for the invoice range.
        /// </summary>
        private void FaturaTarihSectir(object sender, MouseEventArgs e)
        {
            if (SetupVariables.CtrlBasili && SetupVariables.Yonetici)
            {
                SetupVariables.CtrlBasili = false;
                TarihSecimi tarihsec = new TarihSecimi();
                tarihsec.Text = "Fatura Aktarım Tarih Seç";
                tarihsec.Baslangic.Value = FaturaBaslangic;
                tarihsec.Bitis.Value = FaturaBitis;
                if (tarihsec.ShowDialog() == DialogResult.OK)
                {
                    FaturaBaslangic = tarihsec.Baslangic.Value;
                    FaturaBitis = tarihsec.Bitis.Value;
                }
                tarihsec.Dispose();
            }
        }

        // The transfers run on their own thread and set the boxes' text and colours, the counters and
        // btnAktar from there; these controls make each write on the window's thread and wait for it.
        public class AktarimCheckBox : CheckBox
        {
            public override string Text
            {
                get
                {
                    return base.Text;
                }
                set
                {
                    this.PencereninIsParcaciginda(() => base.Text = value);
                }
            }

            public override System.Drawing.Color ForeColor
            {
                get
                {
                    return base.ForeColor;
                }
                set
                {
                    this.PencereninIsParcaciginda(() => base.ForeColor = value);
                }
            }

            public override System.Drawing.Color BackColor
            {
                get
                {
                    return base.BackColor;
                }
                set
                {
                    this.PencereninIsParcaciginda(() => base.BackColor = value);
                }
            }
        }

        public class AktarimLabel : Label
        {
            public override string Text
            {
                get
                {
                    return base.Text;
                }
                set
                {
                    this.PencereninIsParcaciginda(() => base.Text = value);
                }
            }
        }

        /// <summary>
        /// Only the change notification is routed through PencereninIsParcaciginda; the Enabled
        /// value itself is still set on the calling thread.
        /// </summary>
        public class AktarimButton : Button
        {
            protected override void OnEnabledChanged(EventArgs e)
            {
                this.PencereninIsParcaciginda(() => base.OnEnabledChanged(e));
            }
        }
    }
}
