/*
 * Provides a setup wizard page that moves data from other programs' databases into a target
 * database, working through several tab pages that host transfer controls. The constructor
 * forwards each transfer control's button requests to the wizard and keeps only the first four
 * tabs. The Eczanem button runs its control's process on a worker thread, while a one-second
 * WinForms timer shows the shared stopwatch's time and stops once that thread ends. Helper methods
 * turn DataRow fields into nullable typed values and log a status record carrying the accumulated
 * messages. VeritabanıSıfırla, after confirmation, truncates every base table outside a keep list.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using TalreTo.Entity;
using TalreTo.SetupPages.AktarimPage;

namespace TalreTo.SetupPages
{
    public partial class Aktarim : MyUserControl, ISetupPage
    {
        /// <summary>
        /// Holds the program tabs; the constructor trims it to its first four pages, so only those
        /// remain visible.
        /// </summary>
        private TabControl tbAktarim;
        private TabPage tabEczanem_ex;
        private Button btnAktar;
        private GroupBox groupBox3;
        private CheckBox chkVeritabaniSifirlansin;
        private CheckBox chkKendimiAl;
        private CheckBox chkHastalariAl;
        private CheckBox chkBorclariAl;
        private CheckBox chkStoklariAl;
        private CheckBox chkDoktorAl;
        private CheckBox chkDepolariAl;
        private CheckBox chkEczaneleriAl;
        private GroupBox groupBox2;
        private DateTimePicker dtpFaturaBitis;
        private DateTimePicker dtpFaturaBaslangic;
        private CheckBox chkEmanetleriAl;
        private Label label3;
        private CheckBox chkReceteKarekodBagla;
        private Label label4;
        private CheckBox chkFaturalariAl;
        private GroupBox groupBox1;
        private DateTimePicker dtpReceteBitis;
        private CheckBox chkEldenIlaclari;
        private DateTimePicker dtpReceteBaslangic;
        private CheckBox chkEldenleriAl;
        private Label label2;
        private CheckBox chkReceteIlaclariAl;
        private Label label1;
        private CheckBox chkReceteleriAl;
        private TabPage tabTebeos_ex;
        private TabPage tabFarmakom_ex;
        private Label lblZaman;
        private Label label6;
        private Label label5;
        private TextBox txtEczanemConnection;
        /// <summary>
        /// Filled on load with the installed connection string when one is configured.
        /// </summary>
        private TextBox txtSelravikConnection;
        /// <summary>
        /// Read by VeritabanıSıfırla: when checked, the customer tables survive the reset and only
        /// their balance fields are zeroed.
        /// </summary>
        private CheckBox chkHastalarKalsin;
        private Label lblSayi;
        private GroupBox groupBox4;
        private CheckBox chkTBVeritabaniSifirlansin;
        private CheckBox chkTBKendimiAl;
        private CheckBox chkTBHastalariAl;
        private CheckBox chkTBDepolariAl;
        private CheckBox chkTBEczaneleriAl;
        private Label lblToplam;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tümünüSeçToolStripMenuItem;
        private ToolStripMenuItem tümünüKaldırToolStripMenuItem;
        private Label lblTebeosZaman;
        private Button btnTebeosAktar;
        private Label label9;
        private Label label10;
        private TextBox txtTBConnectionString;
        private TextBox txtTBSelravikConnectionString;
        private CheckBox chkTemizle;
        private CheckBox chkTBTemizle;
        private CheckBox chkTBHastalariSilme;
        private GroupBox groupBox5;
        private DateTimePicker dtpTBFaturaBitis;
        private DateTimePicker dtpTBFaturaBaslangic;
        private CheckBox chkTBEmanetleriAl;
        private Label label7;
        private CheckBox chkTBRctKarekodBagla;
        private Label label8;
        private CheckBox chkTBFaturalariAl;
        private GroupBox groupBox6;
        private DateTimePicker dtpTBReceteBitis;
        private CheckBox chkTBEldenIlacAl;
        private DateTimePicker dtpTBReceteBaslangic;
        private CheckBox chkTBEldenleriAl;
        private Label label11;
        private CheckBox chkTBReceteIlacAl;
        private Label label12;
        private CheckBox chkTBReceteleriAl;
        private Label lblTBToplam;
        private Label lblTBSayi;
        private CheckBox chkTBBorclariAl;
        private CheckBox chkTBDoktorAl;
        private CheckBox chkTBStoklariAl;
        private CheckBox chkFMKKsizStokAl;
        private Label label13;
        private Label label14;
        private TextBox txtFarmakomConnectionString;
        private TextBox txtFMSelravikConnectionString;
        private Label lblFMToplam;
        private Label lblFMSayi;
        private CheckBox chkFMHastalariSilme;
        private Button btnFarmakomAktar;
        private GroupBox groupBox7;
        private CheckBox chkFMVeritabaniSifirlansin;
        private CheckBox chkFMKendimiAl;
        private CheckBox chkFMHastalariAl;
        private CheckBox chkFMBorclariAl;
        private CheckBox chkFMKarekodlariAl;
        private CheckBox chkFMDoktorAl;
        private CheckBox chkFMDepolariAL;
        private CheckBox chkFMEczaneleriAl;
        private GroupBox groupBox8;
        private DateTimePicker dtpFMFaturaBitis;
        private DateTimePicker dtpFMFaturaBaslangic;
        private CheckBox chkFMEmanetleriAl;
        private Label label18;
        private CheckBox chkFMReceteKarekodBagla;
        private Label label19;
        private CheckBox chkFMFaturalariAl;
        private GroupBox groupBox9;
        private DateTimePicker dtpFMReceteBitis;
        private CheckBox chkFMEldenIlaclariniAl;
        private DateTimePicker dtpFMReceteBaslangic;
        private CheckBox chkFMEldenleriAl;
        private Label label20;
        private CheckBox chkFMReceteIlaclariniAl;
        private Label label21;
        private CheckBox chkFMReceteleriAl;
        private Label lblFMZaman;
        private CheckBox chkFMFiyatlariAl;
        private Label label17;
        private NumericUpDown nmrParcala;
        private TabPage tabEbilgi_ex;
        private Label lblEBToplam;
        private Label lblEBSayi;
        private CheckBox chkEBTemizle;
        private CheckBox chkEBHastalariSilme;
        private GroupBox groupBox11;
        private DateTimePicker dtpEBFaturaBitis;
        private DateTimePicker dtpEBFaturaBaslangic;
        private CheckBox chkEBEmanetleriAl;
        private Label label22;
        private CheckBox chkEBRctKarekodBagla;
        private Label label23;
        private CheckBox chkEBFaturalariAl;
        private GroupBox groupBox12;
        private DateTimePicker dtpEBReceteBitis;
        private CheckBox chkEBEldenIlaclariniAl;
        private DateTimePicker dtpEBReceteBaslangic;
        private CheckBox chkEBEldenleriAl;
        private Label label24;
        private CheckBox chkEBReceteIlaclariniAl;
        private Label label25;
        private CheckBox chkEBReceteleriAl;
        private Label lblEBSure;
        private Button btnEBAktar;
        private Label label27;
        private Label label28;
        private TextBox textBox1;
        private TextBox textBox2;
        private GroupBox groupBox10;
        private CheckBox chkEBStoklariAl;
        private CheckBox chkEBDoktorlariAl;
        private CheckBox chkEBBorclariAl;
        private CheckBox chkEBVeritabaniSifirlansin;
        private CheckBox chkEBKendimiAl;
        private CheckBox chkEBHastalariAl;
        private CheckBox chkEBDepolariAl;
        private CheckBox chkEBEczaneleriAl;
        private TabPage tabHavan_ex;
        private Label label15;
        private Label label16;
        private TextBox txtHvHavanConnection;
        private TextBox txtHvSelravikConnection;
        private Label lblHVToplam;
        private Label lblHVSayi;
        private Label lblHVZaman;
        private Button btnHVAktar;
        private GroupBox groupBox13;
        private CheckBox chkHvVeritabaniSifirlansin;
        private CheckBox chkHvKendimiAl;
        private CheckBox chkHvHastalariAl;
        private CheckBox chkHvBorclariAl;
        private CheckBox chkHvStoklariAl;
        private CheckBox chkHvDoktorAl;
        private CheckBox chkHvDepolariAl;
        private CheckBox chkHvEczaneleriAl;
        private GroupBox groupBox14;
        private DateTimePicker dtpHvFaturaBitis;
        private DateTimePicker dtpHvFaturaBaslangic;
        private CheckBox chkHVEmanetleriAl;
        private Label label31;
        private CheckBox chkHVRctKarekodBagla;
        private Label label32;
        private CheckBox chkHVFaturalariAl;
        private GroupBox groupBox15;
        private DateTimePicker dtpHvReceteBitis;
        private CheckBox chkHVEldenIlaclariAl;
        private DateTimePicker dtpHvReceteBaslangic;
        private CheckBox chkHVEldenleriAl;
        private Label label33;
        private CheckBox chkHVReceteIlaclariniAl;
        private Label label34;
        private CheckBox chkHVReceteleriAl;
        private TabPage tabEczanem;
        /// <summary>
        /// These four transfer controls carry out the actual transfers; the constructor forwards
        /// each one's ChangeButtonState to this page.
        /// </summary>
        private EczanemAktar eczanemAktar1;
        private TabPage tabTebeos;
        private TabPage tabFarmakom;
        private TabPage tabHavan;
        private FarmakomAktar farmakomAktar1;
        private HavanAktar havanAktar1;
        private TebeosAktar tebeosAktar1;

        /// <summary>
        /// Tables that VeritabanıSıfırla never truncates; a name matches only if it is spelled
        /// exactly as INFORMATION_SCHEMA returns it, because Array.IndexOf compares strings
        /// case-sensitively.
        /// </summary>
        private string[] kalacaktablolar = new string[] { "ATC", "Ayar", "Ayarlar", "Barkod", "Bilgi", "Birim", "Birlestirme", "Brans", "DepoEFatura", "EtkenMadde", "EtkenMaddeBirimleri", "Etkin", "EtkinMadde",
                "FaturaYazdirmaOlculeri", "Firma", "Guncelleme", "GuncellemeKontrol", "Hastane", "ICD", "Kapsam", "KDV", "Kullanim", "MajistralAmbalajTuru", "MajistralBoyut", "MajistralHammaddeListesi","MajistralPreparatAltTuru","MajistralPreparatTuru",
                "Mesajlar", "Pros", "ProsBaslik", "ProvizyonTipi", "RaporKodlari",  "RaporTuru","ReceteAltTuru","ReceteRenk", "Resimler", "Sehir", "Sertifika",  "SinonimUrun", "SMSSirket","SUT","Teshis", "Ulke", "Urun", "UrunTip", "vrsnlr", "YakinlikTuru", "YaziParametreleri"};

        /// <summary>
        /// Customer-related tables, spared by the reset only while chkHastalarKalsin is checked;
        /// otherwise they are truncated like any other table outside kalacaktablolar.
        /// </summary>
        private string[] ParametrikTablolar = new string[] { "Musteri", "MusteriKimlik", "Kurum" };
        /// <summary>
        /// One stopwatch serves every tab, so the timer label of any running transfer reads the
        /// same elapsed time.
        /// </summary>
        private Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Collects result text across the page's operations; DurumKaydet copies it into the log
        /// record and nothing here clears it, so later records repeat earlier messages.
        /// </summary>
        private StringBuilder mesajlar = new StringBuilder();
        /// <summary>
        /// Written into each log record by DurumKaydet; it starts as "Eczanem" and nothing here
        /// changes it.
        /// </summary>
        string AktarilanProgram = "Eczanem";
        /// <summary>
        /// Designer container for components; it stays null unless InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Aktarim()
        {
            InitializeComponent();
            // The transfers run on worker threads. Their writes go to the window's thread through the
            // Aktarim* controls; they still read check boxes and connection texts from there, and
            // this flag stops WinForms from throwing InvalidOperationException on those reads.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The transfer controls ask for the wizard buttons through their own event; the page
            // passes each request on to the wizard.
            eczanemAktar1.ChangeButtonState += ChangeButtonState;
            tebeosAktar1.ChangeButtonState += ChangeButtonState;
            farmakomAktar1.ChangeButtonState += ChangeButtonState;
            havanAktar1.ChangeButtonState += ChangeButtonState;
            // RemoveAt(4) runs repeatedly because each removal shifts later pages down; with nine
            // pages it runs five times and drops the pages originally at positions 4 to 8.
            while (tbAktarim.TabPages.Count > 4)
            {
                tbAktarim.TabPages.RemoveAt(4);
            }
        }
        /// <summary>
        /// Recounts each customer's open deposit items: MusteriKupurAdedi becomes the number of
        /// Emanet rows for that customer with no EmanetSonucTarihi, and a customer with none gets
        /// 0, because COUNT over no rows yields 0.
        /// </summary>
        private void EmanetAdetDuzelt(SqlConnection bc)
        {
            string sql = "update Musteri set MusteriKupurAdedi = (select COUNT(EmanetMusteriId) from Emanet where EmanetSonucTarihi is null and EmanetMusteriId=MusteriId)";
            Tools.Execute(bc, sql);

        }
         private void EczanemAktarim_Load(object sender, EventArgs e)
        {
            string bc;
            // Only the start pickers are moved, to 365 days before now, on all five tabs; the end
            // pickers keep their designer values.
            dtpEBReceteBaslangic.Value= dtpEBFaturaBaslangic.Value= dtpTBReceteBaslangic.Value=dtpTBFaturaBaslangic.Value=dtpFMReceteBaslangic.Value=dtpFMFaturaBaslangic.Value=dtpFaturaBaslangic.Value=dtpReceteBaslangic.Value=dtpHvReceteBaslangic.Value=dtpHvFaturaBaslangic.Value= System.DateTime.Now.AddDays(-365);
            bc = SetupVariables.KuruluSelravikConnectionString;
            // An empty or missing setting leaves the text box as designed instead of blanking it.
            if (!string.IsNullOrEmpty(bc))
            {
                txtSelravikConnection.Text = bc;
            }
        }

        /// <summary>
        /// Called on each tick of a tab's clock: once the tab's transfer thread has ended, the stopwatch
        /// and the timer stop and the timer is disposed.
        /// </summary>
        private void SaatiDurdur(Thread aktarim, System.Windows.Forms.Timer saat)
        {
            // The timer is a WinForms timer, so this runs on the UI thread, and stopping it from
            // its own Tick handler ends further ticks. Disposing it also releases the handler that
            // captured the thread.
            if (!aktarim.IsAlive)
            {
                sw.Stop();
                saat.Stop();
                saat.Dispose();
            }
        }

        private void btnEczanemAktar_Click(object sender, EventArgs e)
        {
            // The worker thread is started before the stopwatch is restarted, so the displayed
            // time begins a moment after the process does.
            Thread t = new Thread(eczanemAktar1.EczanemAktarimProcess);
            t.Start();
            // Each run times itself from zero.
            sw.Restart();
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
            tmr.Interval = 1000;
            tmr.Tick += (snd, earg) =>
            {
                // Each part gets a leading "0" and keeps its last two characters: 5 minutes gives
                // "05", 12 gives "012" then "12". TimeSpan.Hours drops whole days, so 25 hours
                // shows as "01".
                string h = "0" + sw.Elapsed.Hours.ToString(), m = "0" + sw.Elapsed.Minutes.ToString(), s = "0" + sw.Elapsed.Seconds.ToString();
                lblZaman.Text = h.Substring(h.Length - 2, 2) + ":" + m.Substring(m.Length - 2, 2) + ":" + s.Substring(s.Length - 2, 2);
                // Checked after the label is drawn, so the last tick still shows the final elapsed
                // time before the clock stops.
                SaatiDurdur(t, tmr);
            };
            // Every wizard button is disabled but left visible; nothing in this method enables
            // them again.
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
            tmr.Start();
        }

        /// <summary>
        /// Returns null only if the indexer gives back null, "" for a database NULL, and otherwise
        /// trimmed text: " ABC " becomes "ABC" and the number 12 becomes "12". An unknown column
        /// name makes the DataRow indexer throw ArgumentException.
        /// </summary>
        private string RowToString(DataRow row, string field)
        {
            if (row[field] == null)
            {
                return null;
            }
            else if (row[field] == System.DBNull.Value || row[field] == null)
            {
                return "";
            }
            else if (row[field] is string)
            {
                return ((string)row[field]).Trim();
            }
            else
            {
                return row[field].ToString().Trim();
            }
        }

        /// <summary>
        /// A boxed int is unboxed directly; any other type, including short or long, goes through
        /// Convert.ToInt32, which rounds half to even (2.5 gives 2, 3.5 gives 4), parses numeric
        /// strings and throws on text it cannot parse or values beyond the int range.
        /// </summary>
        private int? RowToInt(DataRow row, string field)
        {
            if (row[field] == System.DBNull.Value || row[field] == null)
            {
                return null;
            }
            else if (row[field] is int)
            {
                return (int)row[field];
            }
            else
            {
                return Convert.ToInt32(row[field]);
            }
        }
        /// <summary>
        /// Like RowToInt, but Convert.ToByte throws OverflowException outside 0 to 255; a stored
        /// 300, for example, fails rather than wrapping.
        /// </summary>
        private byte? RowToByte(DataRow row, string field)
        {
            if (row[field] == System.DBNull.Value || row[field] == null)
            {
                return null;
            }
            else if (row[field] is byte)
            {
                return (byte)row[field];
            }
            else
            {
                return Convert.ToByte(row[field]);
            }
        }

        /// <summary>
        /// A database NULL gives null, a boxed decimal is returned as is, and any other value, such
        /// as a double or a numeric string, goes through Convert.ToDecimal.
        /// </summary>
        private decimal? RowToDec(DataRow row, string field)
        {
            if (row[field] == System.DBNull.Value || row[field] == null)
            {
                return null;
            }
            else if (row[field] is decimal)
            {
                return (decimal)row[field];
            }
            else
            {
                return Convert.ToDecimal(row[field]);
            }
        }

        private double? RowToDouble(DataRow row, string field)
        {
            if (row[field] == System.DBNull.Value || row[field] == null)
            {
                return null;
            }
            else if (row[field] is double)
            {
                return (double)row[field];
            }
            else
            {
                return Convert.ToDouble(row[field]);
            }
        }

        /// <summary>
        /// Non-DateTime values go through Convert.ToDateTime, so a text date is parsed with the
        /// current culture's format rules.
        /// </summary>
        private DateTime? RowToDatetime(DataRow row, string field)
        {
            if (row[field] == System.DBNull.Value || row[field] == null)
            {
                return null;
            }
            else if (row[field] is DateTime)
            {
                return (DateTime)row[field];
            }
            else
            {
                return Convert.ToDateTime(row[field]);
            }
        }

        /// <summary>
        /// Builds a log record holding the given status, the whole message buffer and the program
        /// name, then hands it to Tools.AktarimLogKaydet. Any exception from logging is swallowed,
        /// so the record is returned whether or not it was stored.
        /// </summary>
        private TalreTo.Entity.KurulumAktarim DurumKaydet(string durum)
        {
            TalreTo.Entity.KurulumAktarim kurulumaktarim = new TalreTo.Entity.KurulumAktarim();
            kurulumaktarim.Durum = durum;
            kurulumaktarim.Mesajlar = mesajlar.ToString();
            kurulumaktarim.AktarilanProgram = AktarilanProgram;
            // Without a current pharmacy, the GLN is recorded as the literal "Yok".
            if (Tools.Eczanem != null)
                kurulumaktarim.GLN = Tools.Eczanem.EczanemGLN;
            else
                kurulumaktarim.GLN = "Yok";
            try
            {
                Tools.AktarimLogKaydet(kurulumaktarim);
            }
            catch (Exception)
            {
            }
            return kurulumaktarim;
        }

        /// <summary>
        /// Serves any TextBox wired to it: a ConnectionForm opens with the box's current text, and
        /// only an OK result replaces that text. A sender that is not a TextBox makes the cast
        /// throw.
        /// </summary>
        private void txtConnectionText_MouseDown(object sender, MouseEventArgs e)
        {
            TextBox tbox = (TextBox)sender;

            ConnectionForm conF = new ConnectionForm();
            conF.ConnectionString = tbox.Text;
            if (conF.ShowDialog() == DialogResult.OK)
            {
                tbox.Text = conF.ConnectionString;
            }
        }

        /// <summary>
        /// Reaches check boxes placed directly on the tab and those one level down inside a
        /// GroupBox; boxes nested deeper, or inside a user control such as the transfer controls,
        /// are not touched. Disabled boxes keep their state.
        /// </summary>
        private void SecimleriDegistir(TabPage tabPage, bool durum)
        {
            foreach (Control itm in tabPage.Controls)
            {
                if (itm is GroupBox)
                {
                    GroupBox gp = (GroupBox)itm;
                    foreach (object itm2 in gp.Controls)
                    {
                        if (itm2 is CheckBox)
                        {
                            if (((CheckBox)itm2).Enabled)
                            {
                                CheckBox chk = (CheckBox)itm2;
                                chk.Checked = durum;

                            }
                        }
                    }
                }
                if (itm is CheckBox)
                {
                    if (((CheckBox)itm).Enabled)
                    {
                        CheckBox chk = (CheckBox)itm;
                        chk.Checked = durum;
                    }
                }
            }
        }

        /// <summary>
        /// Acts on whichever tab is selected when the context menu is used.
        /// </summary>
        private void tümünüSeçToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SecimleriDegistir(tbAktarim.SelectedTab, true);
        }

        private void tümünüKaldırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SecimleriDegistir(tbAktarim.SelectedTab, false);
        }


        /// <summary>
        /// Enables and shows only the previous button; the state of the other wizard buttons is
        /// left unchanged.
        /// </summary>
        public void Calistir()
        {
            ChangeButtonState(SetupButtons.PrevButton, new ButtonState() { Enable = true, Visible = true });
        }


        /// <summary>
        /// Returns true without checking anything on the page.
        /// </summary>
        public bool Next()
        {
            return true;
        }

        /// <summary>
        /// Returns true without checking anything, as Next does.
        /// </summary>
        public bool Previous()
        {

            return true;
        }

        /// <summary>
        /// Asks for confirmation first; on "No" nothing runs and nothing is added to mesajlar.
        /// </summary>
        private void VeritabanıSıfırla(SqlConnection bc)
        {
            DialogResult res = MessageBox.Show("SIFIRLAYAYIM MI?", "DİKKAT", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {

                // Urun is a kept table, so its stock quantities and shelf placement are cleared
                // here instead of by truncation.
                Tools.Execute(bc, "update Urun set UrunStokRaf=0, UrunStokDepo=0, UrunStokAcik=0, UrunRafSirasi=NULL, UrunRafID=null");
                // Only base tables are listed, sorted by name, and the designer's sysdiagrams
                // table is excluded by name.
                DataTable dt = Tools.Select(bc, "select TABLE_NAME from INFORMATION_SCHEMA.TABLES where TABLE_TYPE = 'BASE TABLE' and TABLE_NAME <> 'sysdiagrams'  order by TABLE_NAME ");
                // An empty list shows a message and skips all of the remaining steps, but the Urun
                // update above has already run.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Tablolara ulaşamadım");

                }
                else
                {
                    foreach (DataRow item in dt.Rows)
                    {
                        // A kept table is skipped. Every other table falls through to TRUNCATE;
                        // views are not listed, as they cannot be truncated.
                        if (Array.IndexOf(kalacaktablolar, item[0].ToString()) >= 0)
                        {

                        }
                        else
                        {
                            // Musteri, MusteriKimlik and Kurum are kept only when
                            // chkHastalarKalsin is checked; otherwise they are truncated like the
                            // rest.
                            if (chkHastalarKalsin.Checked && Array.IndexOf(ParametrikTablolar, item[0].ToString()) >= 0)
                            {
                                continue;
                            }
                            // The table name is inserted without a schema prefix, so it resolves
                            // against the connection's default schema.
                            Tools.Execute(bc, string.Format("truncate table {0}", item[0]));
                        }
                    }
                    // SMSSirket and YaziParametreleri are kept tables, so their credential fields
                    // and description text are reset here instead.
                    Tools.Execute(bc, "update SMSSirket set SMSSirketPassword='',SMSSirketUserName='',SMSSirketEczaneKodu=''");
                    Tools.Execute(bc, "update YaziParametreleri set YPAciklama = 'Tercihinizi yazınız.'");
                    if (chkHastalarKalsin.Checked)
                    {
                        // With customers kept, their debt, deposit count, tracking, lock and group
                        // fields are zeroed, and MusteriGrupId is set to 0.
                        Tools.Execute(bc, "update Musteri set MusteriNakitBorc=0,MusteriKupurAdedi=0,MusteriTakipli=0,MusteriBorcaKitle=0,MusteriGrupId=0,MusteriEmanetKitle=0");
                    }
                    // Added only after every step has run; the text carries no separator, so a
                    // following message joins it directly.
                    mesajlar.Append("Kendimi Sıfırla:Başarılı");

                }
            }


        }

    }
}
