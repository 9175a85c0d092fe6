/*
 * Copies a pharmacy's records from the source database named in txtAlinanConnection into the
 * target database named in txtSelravikConnection. btnAktar_Click disables the wizard buttons and
 * runs EczanemAktarimProcess on a new thread. That method runs each ticked step in a fixed order:
 * reset, own pharmacy, patients, debts, doctors, depots, pharmacies, stock, prescriptions,
 * prescription drugs, cash sales, cash-sale drugs, invoices with their QR codes, prescription QR
 * linking, deposits and clean-up. Later steps find rows written by earlier ones through old source
 * ids kept in the target: MusteriMerkezId, DoktorMerkezId, RxYanCariId, EldenAna.RxDoktorId and
 * the "x{id}x" marker in DepoAdresi. lblToplam and lblSayi show progress, and each step appends
 * its counts to mesajlar and calls DurumKaydet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Globalization;
using System.ComponentModel;
using System.Threading;
using TalreTo.Models;

namespace TalreTo.SetupPages.AktarimPage
{
    /// <summary>
    /// The Eczanem transfer: the steps of the old Eczanem tab on the controls of AktarimBase. Its own
    /// nmrParcala sets how many windows the invoice and QR-code steps cut their date range into.
    /// </summary>
    public class EczanemAktar : AktarimBase
    {
        /// <summary>
        /// The designer gives this control a range of 1 to 1000 and a starting value of 120. The
        /// invoice step can write a new value into it when the invoice date range has fewer days
        /// than the control's value.
        /// </summary>
        private NumericUpDown nmrParcala;
        private Label label17;
        /// <summary>
        /// Nothing in this class assigns this field, so it stays null and the Dispose override
        /// skips it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Builds the designer controls, sets the source label, and attaches a two-item right-click
        /// menu to the deposits checkbox.
        /// </summary>
        public EczanemAktar()
        {
            // Must run before the lines below, because it adds nmrParcala and label17 to the
            // inherited groupBox2 and wires btnAktar to btnAktar_Click.
            InitializeComponent();
            lblAlinan.Text = "Eczanem";
            ToolStripMenuItem[] mnuitm = new ToolStripMenuItem[] {
                new ToolStripMenuItem() { Text = "Tiklileri Al" },
                new ToolStripMenuItem() { Text = "Tiklileri Alma" }
            };
            // The menu items only set the static flag Sorgu.EczanemEmanetTiklileriAl to true or
            // false. They do not tick or untick chkEmanetleriAl itself.
            mnuitm[0].Click += (x, y) => { Sorgu.EczanemEmanetTiklileriAl = true; };
            mnuitm[1].Click += (x, y) => { Sorgu.EczanemEmanetTiklileriAl = false; };
            ContextMenuStrip mnu = new ContextMenuStrip();

            mnu.Items.Add(mnuitm[0]);
            mnu.Items.Add(mnuitm[1]);
            chkEmanetleriAl.ContextMenuStrip = mnu;
        }

        /// <summary>
        /// Click handler for the transfer button. A Thread created this way is a foreground thread,
        /// so the process keeps running until EczanemAktarimProcess returns, even if the window is
        /// closed.
        /// </summary>
        private void btnAktar_Click(object sender, EventArgs e)
        {
            // The transfer runs on its own thread. The wizard buttons stay disabled until the end of
            // EczanemAktarimProcess enables them again.
            Thread t = new Thread(EczanemAktarimProcess);
            // The buttons are disabled before the thread starts, so the user cannot change wizard
            // pages during the first moments of the run. Visible stays true, so the buttons remain
            // on screen but greyed out.
            changeButtonState?.Invoke(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
            t.Start();
        }

        #region Eczanem Aktarımı
        /// <summary>
        /// Runs every ticked step one after another on the worker thread and reads the source
        /// through eEczanemCon. Writes go to the target through connection. A step whose checkbox
        /// is clear is skipped, but its inputs stay in the target if an earlier run left them
        /// there. The lookups keyed by old ids are rebuilt from the target at the start of each
        /// step that needs them. Some failures return from the whole method; each such point is
        /// marked where it happens.
        /// </summary>
        internal void EczanemAktarimProcess()
        {
            // The button is disabled from the worker thread as the run begins.
            btnAktar.Enabled = false;
            // mesajlar collects ';'-terminated log entries such as "Hastaları Al:OK(10/2);".
            // DurumKaydet is called with "Başladı" at the start, "Devam" around each step and
            // "Bitti" at the end.
            mesajlar.Append(String.Format("Eczanem Başlangıç:{0};", DateTime.Now));
            DurumKaydet("Başladı");
            // connection is the target database and eEczanemCon is the source. Both objects are
            // only passed to the Tools helpers; neither is opened or closed in this method.
            SqlConnection connection = new SqlConnection(txtSelravikConnection.Text);
            SqlConnection eEczanemCon = new SqlConnection(txtAlinanConnection.Text);
            // This product and barcode join is read before any reset. A product with several
            // barcodes appears once for each barcode, and a product with no barcode appears once
            // with a null BarkodAdi.
            var urunbarklar = Tools.Select<UrunIdBarkodAdi>(connection, "select * from Urun left join Barkod on BarkodUrunId = UrunId").Data;
            // Indexed by BarkodAdi. The indexer returns a list of every entry with that key, and
            // the code takes the first one. The invoice-line step and the deposit step both look
            // up products here.
            AList<UrunIdBarkodAdi, string> urunAdiList = new AList<UrunIdBarkodAdi, string>("BarkodAdi");
            foreach (var item in urunbarklar)
            {
                urunAdiList.Add(item);
            }
            // The reset runs after urunAdiList is filled, so the list still holds the products
            // that existed before the reset.
            if (chkVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(connection);
                chkVeritabaniSifirlansin.ForeColor = Color.Green;
            }
            #region Kendimi AL
            // Own-pharmacy step: reads one row describing the source pharmacy and its login data
            // and stores it as the target's Eczanem record.
            if (chkKendimiAl.Checked)
            {
                // The query drops "ECZANESİ" from the pharmacy name. The first name is the text
                // before the first space, and the surname is the text after the last space, found
                // by using REVERSE. For example, eczaci_adi "Ali Veli Kaya" gives first name "Ali"
                // and surname "Kaya". A name with no space gives an empty string for both parts.
                // The cross join returns one row for every pair of its and eczane rows.
                StringBuilder builder = new StringBuilder();
                builder.AppendFormat(@"
select
RTRIM(replace(eczane_adi,'ECZANESİ','')) as EczanemAdi,
SUBSTRING(eczaci_adi,0,CHARINDEX(' ',eczaci_adi)) as EczanemEczaciAdi,
REVERSE(SUBSTRING(REVERSE(eczaci_adi),0,CHARINDEX(' ',REVERSE(eczaci_adi)))) as  EczanemEczaciSoyadi,
ecz_kodu as EczanemGLN,
password as EczanemITSSifre,
user_name as EczanemITSKullaniciAdi,
replace(tc_kimlik,' ','') as EczanemTCKN,
sgk_kul as EczanemSgkSicil,
sgk_sifre1 as EczanemSgkSifre,
ltrim(rtrim(adres_1+' '+adres_2)) as EczanemAdres,
ltrim(rtrim(ilce)) as EczanemIlcesi,
ltrim(rtrim(sehir)) as EczanemIli,
case 
when len(telefon_1)>0 then ltrim(rtrim(telefon_1))
when len(telefon_2)>0 then ltrim(rtrim(telefon_2))
end as EczanemTelIs,
ltrim(rtrim(cep_tel)) as EczanemTelCep,
ltrim(rtrim(faks)) as EczanemTelFax,
ltrim(rtrim(replace(tc_kimlik,' ',''))) as EczanemTCKN,
ltrim(rtrim(replace(sicil_no,' ',''))) as EczanemOdaSicil,
vergi_Daire as ECzanemVD,
REPLACE(vergi_no,' ','') as EczanemVN
from its
cross join
eczane
");
                try
                {
                    // Columns map to Eczanem properties by their aliases. EczanemTCKN is selected
                    // twice, and both selections come from tc_kimlik with its spaces removed.
                    var res = Tools.Select<Eczanem>(eEczanemCon, builder.ToString(), null, CommandType.Text);
                    // With no row the whole method returns, so the later steps don't run; the
                    // clock stops and the buttons come back first.
                    if (res.Data.Count == 0)
                    {
                        DugmeleriGeriVer();
                        return;
                    }

                    // When the cross join returns several rows, only the first one is used.
                    var eczanem = res.Data[0];
                    Result kayitSonucu = Tools.Insert<Eczanem>(connection, eczanem);
                    // Tools.Eczanem is set to the source row even when the insert fails.
                    Tools.Eczanem = eczanem;

                    if (kayitSonucu.State == ResultState.Success)
                    {
                        mesajlar.Append("KendimiAl:Başarılı;");
                        chkKendimiAl.ForeColor = Color.Green;
                    }
                    else
                    {
                        mesajlar.Append("\nKendimiAl:Hata Oluştu:" + kayitSonucu.Message + ";");
                        chkKendimiAl.ForeColor = Color.Red;
                    }
                }
                catch (Exception er)
                {
                    // An exception here shows a message and marks the checkbox red, but, unlike
                    // the empty-result case, the later steps still run.
                    chkKendimiAl.ForeColor = Color.Red;
                    MessageBox.Show("Kendimi Aktaramadım " + er.Message);
                }
            }
            #endregion

            #region hastalar
            // Patient step: each source hasta row becomes a Musteri row that keeps its old id in
            // MusteriMerkezId.
            if (chkHastalariAl.Checked)
            {
                mesajlar.Append(String.Format("Hastalar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Rows come in hasta.id order. grup_id is written to MusteriPersonelId without
                // translation, and the balance and coupon count start at 0; the debt step fills in
                // balances.
                var selectSQl = @"select hasta.id as id,tc_kimlik_no as TCKN,
                 hasta.hasta_adi as adi,
                 hasta.hasta_soyadi as soyadi,
                 rtrim(ltrim(adres_1)) + ' ' + rtrim(ltrim(adres_2))  as adres,ev_tel as evtel,
                 is_tel as istel,
                 0 as MusteriNakitBorc,
                 0 as MusteriKupurAdedi,
                 cep_tel_1 as ceptel,
                 dogum_tarihi as MusteriDogumTarihi,
                 grup_id as MusteriPersonelId
                  from hasta
                 order by id";
                // When the read fails and the user chooses Yes, dt stays null, and hata makes the
                // code skip the row loop below.
                DataTable dt = null;
                bool hata = false;
                try
                {
                    dt = Tools.Select(eEczanemCon, selectSQl);
                }
                catch (Exception er)
                {
                    hata = true;
                    chkHastalariAl.ForeColor = Color.Red;
                    // Answering No returns from the whole method, so none of the later steps
                    // run; the clock stops and the buttons come back first.
                    if (MessageBox.Show("Hastalar Aktarılamadı Devam edilsin mi? \n\n" + er.Message, "Hata Oluştu", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                    {
                        DugmeleriGeriVer();
                        return;
                    }
                }
                if (!hata)
                {

                    int iOk = 0;
                    int iNok = 0;
                    lblToplam.Text = "Toplam Hasta :" + dt.Rows.Count;
                    foreach (DataRow dr in dt.Rows)
                    {
                        Musteri musteri = new Musteri();
                        string tel1 = "";
                        string tel2 = "";
                        string tel3 = "";
                        // Each phone number loses its spaces and dashes and keeps only its last 10
                        // characters. For example, "0 532-123 45 67" becomes "05321234567", which
                        // has 11 characters, and then "5321234567".
                        tel1 = RowToString(dr, "evtel").Replace(" ", "").Replace("-", "").Trim();
                        tel2 = RowToString(dr, "istel").Replace(" ", "").Replace("-", "").Trim();
                        tel3 = RowToString(dr, "ceptel").Replace(" ", "").Replace("-", "").Trim();
                        if (tel1.Length > 10) tel1 = tel1.Substring(tel1.Length - 10);
                        if (tel2.Length > 10) tel2 = tel2.Substring(tel2.Length - 10);
                        if (tel3.Length > 10) tel3 = tel3.Substring(tel3.Length - 10);
                        // The TCKN is cleaned the same way but keeps its first 11 characters
                        // instead.
                        musteri.MusteriTCKN = RowToString(dr, "TCKN").Replace(" ", "").Replace("-", "").Trim();
                        if (musteri.MusteriTCKN.Length > 11) musteri.MusteriTCKN = musteri.MusteriTCKN.Substring(0, 11);
                        musteri.MusteriAdi = RowToString(dr, "adi");
                        musteri.MusteriSoyadi = RowToString(dr, "soyadi");
                        musteri.MusteriTelEv = tel1;
                        musteri.MusteriTelIs = tel2;
                        musteri.MusteriTelCep = tel3;
                        musteri.MusteriAdresi = RowToString(dr, "adres").Trim();
                        // The old hasta.id becomes MusteriMerkezId, with a null id stored as 0.
                        // The debt, prescription, cash-sale and deposit steps all find the
                        // customer through this value.
                        musteri.MusteriMerkezId = RowToInt(dr, "id") ?? 0;
                        musteri.MusteriNakitBorc = 0;
                        musteri.MusteriKupurAdedi = 0;
                        musteri.MusteriBorcaKitle = false;
                        // MusteriYanCariId is written as 0, so the debt step adds each balance to
                        // the customer's own row.
                        musteri.MusteriYanCariId = 0;
                        musteri.MusteriDogumTarihi = RowToDatetime(dr, "MusteriDogumTarihi");
                        musteri.MusteriPersonelId = RowToInt(dr, "MusteriPersonelId");
                        // kaydedilenHasta stays null when Insert throws. If the user then chooses
                        // Yes, the row is counted in iNok along with rows whose insert reported a
                        // failure.
                        Result kaydedilenHasta = null;
                        try
                        {
                            kaydedilenHasta = Tools.Insert<Musteri>(connection, musteri);

                        }
                        catch (Exception er)
                        {
                            hata = true;
                            chkHastalariAl.ForeColor = Color.Red;
                            if (MessageBox.Show("Hasta Kaydedilemedi Devam edilsin mi? \n\n" + er.Message, "Hata Oluştu", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                            {
                                // Choosing No logs the failure, saves "Bitti", gives the buttons
                                // back and returns, so every later step is skipped.
                                mesajlar.Append("Hastalar:Hasta Kaydedilemedi;");
                                DurumKaydet("Bitti");
                                DugmeleriGeriVer();
                                return;
                            }

                        }
                        if (kaydedilenHasta != null && kaydedilenHasta.State == ResultState.Success)
                        {
                            iOk++;
                        }
                        else
                        {
                            iNok++;
                        }
                        lblSayi.Text = iOk + " / " + iNok;
                    }
                    // The counts are appended to the checkbox text, so running the step again adds
                    // a second pair of counts.
                    chkHastalariAl.Text += " " + iOk.ToString() + " / " + iNok.ToString();
                    chkHastalariAl.ForeColor = Color.Green;
                    mesajlar.Append(string.Format("Hastaları Al:OK({0}/{1});", iOk, iNok));
                    DurumKaydet("Devam");
                }
            }
            #endregion

            #region borçlar
            // Debt step: turns each source patient's balance into a ParaYazma row and adds the
            // same amount to the customer's MusteriNakitBorc.
            if (chkBorclariAl.Checked)
            {
                mesajlar.Append(string.Format("Borçlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int oK = 0;
                int nOk = 0;
                // The whole ParaYazma table is emptied and every customer's debt is set to 0
                // before anything is added. Running the step again therefore rebuilds the balances
                // instead of doubling them.
                Tools.Execute(connection, "truncate table ParaYazma");
                Tools.Execute(connection, "Update Musteri set MusteriNakitBorc=0");
                // The query sums borc minus alacak for each patient account (cari_turu 'H') and
                // leaves out deposit transactions. The result is rounded to 2 decimals; for
                // example, borc 150.50 with alacak 100 gives 50.50. A negative value means the
                // patient is in credit.
                var sorgu = @"
                 select cari_id,
                 CAST(ROUND(sum(borc)-sum(alacak),2) AS DECIMAL(9,2)) as toplamborc,
                 (select hasta.hasta_adi_soyadi from hasta where hasta.id=cari_id) as adi
                 from hareket
                 where
                 cari_turu='H'
                 and
                 islem_turu not like('%Emanet%')
                 group by cari_id
                 order by adi";
                System.Data.DataTable dataTable = Tools.Select(eEczanemCon, sorgu);
                lblToplam.Text = "Toplam Borç : " + dataTable.Rows.Count;
                foreach (System.Data.DataRow dr in dataTable.Rows)
                {
                    // The text form of the sum may use a comma as the decimal mark, so the comma
                    // becomes a point before an invariant parse. For example, "50,50" becomes
                    // "50.50", which parses to 50.50m and is written back as "50.50" for the SQL
                    // text. Empty or unparseable amounts skip the row.
                    string tutar = RowToString(dr, "toplamborc");
                    if (string.IsNullOrEmpty(tutar)) continue;
                    tutar = tutar.Replace(",", ".");
                    decimal tutarDeger;
                    if (!decimal.TryParse(tutar, NumberStyles.Number, CultureInfo.InvariantCulture, out tutarDeger)) continue;
                    string tutarSql = tutarDeger.ToString(CultureInfo.InvariantCulture);
                    int? cariId = RowToInt(dr, "cari_id");
                    if (!cariId.HasValue) continue;
                    // The customer is found by the old id. Patients that were not imported are
                    // skipped without being counted.
                    DataTable dtMusteri = Tools.Select(connection, "select * from Musteri where MusteriMerkezId =" + cariId.Value.ToString(CultureInfo.InvariantCulture));
                    if (dtMusteri.Rows.Count > 0)
                    {
                        int iMusteriId = 0;
                        var lstMusteri = dtMusteri.ToList<Musteri>();
                        Musteri Musteri = lstMusteri[0];
                        // The debt goes to the linked customer when MusteriYanCariId is set. The
                        // patient step writes 0 there, so this branch applies only to customers
                        // where a different value was stored.
                        if (Musteri.MusteriYanCariId > 0)
                        {
                            Tools.Execute(connection, string.Format("update Musteri set MusteriNakitBorc += {0} where MusteriId ={1}", tutarSql,
                                Musteri.MusteriYanCariId));
                            iMusteriId = (int)Musteri.MusteriYanCariId;
                        }
                        else
                        {
                            Tools.Execute(connection, string.Format("update Musteri set MusteriNakitBorc += {0} where MusteriId ={1}", tutarSql,
                                Musteri.MusteriId));
                            iMusteriId = Musteri.MusteriId;
                        }
                        // The ParaYazma row points at the customer that received the amount
                        // (ParaIlgiliTipi 1) and is dated at the moment of the transfer, not at
                        // the source transaction.
                        ParaYazma paraYazma = new ParaYazma();
                        paraYazma.ParaTutar = tutarDeger;
                        paraYazma.ParaSilme = false;
                        paraYazma.ParaIlgiliTipi = 1;
                        paraYazma.ParaIlgiliId = iMusteriId;
                        paraYazma.ParaAciklama = String.Format("{0} {1} DİĞER PROGRAMDAN GEÇEN", Musteri.MusteriAdi, Musteri.MusteriSoyadi);
                        paraYazma.ParaIslemTarihi = DateTime.Now;

                        Result kaydedilen = Tools.Insert<ParaYazma>(connection, paraYazma);
                        if (kaydedilen.State == ResultState.Success)
                        {
                            oK++;
                        }
                        else
                        {
                            nOk++;
                        }
                        lblSayi.Text = oK + " / " + nOk;
                    }
                }
                chkBorclariAl.Text += " " + oK.ToString() + " / " + nOk.ToString();
                chkBorclariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Borçlar Alındı:({0}/{1});", oK, nOk));
                DurumKaydet("Devam");
            }
            #endregion

            #region doktorlar
            // Doctor step: copies the source doctors that have appeared on recent sales.
            if (chkDoktorAl.Checked)
            {
                mesajlar.Append(string.Format("Doktorlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Only doctors with a sale dated after ReceteBaslangic are imported. The old id
                // is kept in DoktorMerkezId for the prescription step.
                StringBuilder sqlDoktorSelect = new StringBuilder();
                sqlDoktorSelect.Append(" select");
                sqlDoktorSelect.Append(" id as DoktorMerkezId,");
                sqlDoktorSelect.Append(" doktor_adi  as DoktorAdi,");
                sqlDoktorSelect.Append(" doktor_soyadi as DoktorSoyadi,");
                sqlDoktorSelect.Append(" diploma_no as DoktorDipNo,");
                sqlDoktorSelect.Append(" tescil_no as DoktorDipTesNo");
                sqlDoktorSelect.Append(" from doktor where id");
                sqlDoktorSelect.Append(" in");
                sqlDoktorSelect.Append(" (");
                sqlDoktorSelect.Append(" select");
                sqlDoktorSelect.Append(" satis.doktor_id");
                sqlDoktorSelect.Append(" from");
                sqlDoktorSelect.Append(" satis_detay as sd");
                sqlDoktorSelect.Append(" left join satis on satis.satis_sira = sd.satis_sira");
                sqlDoktorSelect.Append(" where");
                // The cut-off is ReceteBaslangic formatted as yyyy.MM.dd, and the comparison is
                // strict, so sales on exactly that date do not qualify a doctor.
                sqlDoktorSelect.AppendFormat(" satis.satis_tarihi > '{0}'", ReceteBaslangic.ToString("yyyy.MM.dd"));
                sqlDoktorSelect.Append(" group by satis.doktor_id");
                sqlDoktorSelect.Append(" ) order by doktor_adi_soyadi");
                DataTable dtDoktor = Tools.Select(eEczanemCon, sqlDoktorSelect.ToString());

                List<Doktor> doktorList = dtDoktor.ToList<Doktor>();
                // If ToList returns null, the whole method returns at this point.
                if (doktorList == null) return;

                int kaydedilenDoktor = 0;
                int kaydedilemeyenDoktor = 0;
                lblToplam.Text = "Toplam Doktor :" + doktorList.Count;
                foreach (Doktor doktor in doktorList)
                {
                    // Each doctor is inserted without checking for an existing row with the same
                    // DoktorMerkezId.
                    var insertRes = Tools.Insert<Doktor>(connection, doktor);
                    if (insertRes.State == ResultState.Success)
                    {
                        kaydedilenDoktor += 1;
                    }
                    else
                    {
                        kaydedilemeyenDoktor += 1;
                    }
                    lblSayi.Text = kaydedilenDoktor + " / " + kaydedilemeyenDoktor;
                }
                chkDoktorAl.Text += " " + kaydedilenDoktor + " / " + kaydedilemeyenDoktor;
                chkDoktorAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Doktor Alındı:({0}/{1});", kaydedilenDoktor, kaydedilemeyenDoktor));
                DurumKaydet("Devam");
            }
            #endregion

            #region depolar
            // Depot step: copies source accounts of type DEPO and tags each one with its old id so
            // invoices can be matched to it later.
            if (chkDepolariAl.Checked)
            {
                mesajlar.Append(string.Format("Depolar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int iOK = 0;
                int iNOK = 0;
                string selectSQl = string.Format(@"
                select
                id,
                kurum_adi,
                gln,
                fatura_kullanici,
                fatura_sifre,
                etickod,
                etickul,
                eticsif
                from cari where tipi = 'DEPO'");
                DataTable dt = Tools.Select(eEczanemCon, selectSQl);
                lblToplam.Text = "Toplam Depo : " + dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    string gln = RowToString(dr, "gln");
                    int? DepoId = RowToInt(dr, "id");
                    // Only a GLN longer than 5 characters is checked against existing depots. An
                    // empty or short GLN always produces a new depot row.
                    if (gln.Length > 5)
                    {
                        DataTable dataTable = Tools.Select(connection, string.Format("select * from Depo where DepoGLN ='{0}'", gln.Replace("'", "''")));
                        if (dataTable.Rows.Count > 0)
                        {
                            // When the GLN already exists, the old id is appended to that depot's
                            // address as " x{id}x" and no new row is made. One depot can therefore
                            // carry several markers, for example "x12x x40x".
                            Tools.Execute(connection, string.Format("update Depo set DepoAdresi += ' x{0}x' where DepoGLN='{1}'", DepoId, gln.Replace("'", "''")));
                            continue;
                        }
                    }
                    Depo depo = new Depo();
                    string DepoAdi = RowToString(dr, "kurum_adi");
                    // The depot name is cut to 30 characters.
                    if (DepoAdi.Length > 30) DepoAdi = DepoAdi.Substring(0, 30);
                    depo.DepoAdi = DepoAdi;
                    depo.DepoGLN = gln;
                    // The "x{id}x" marker is the only link from the old kurum id to this depot.
                    // The invoice step searches DepoAdresi for it, and the clean-up step erases
                    // it.
                    depo.DepoAdresi = string.Format("x{0}x", DepoId);
                    // When eticsif is non-empty, the etic user name and password are used.
                    // Otherwise the fatura user name and password are used. etickod supplies the
                    // pharmacy code in both cases.
                    string DepoSifre = RowToString(dr, "eticsif");
                    if (!string.IsNullOrEmpty(DepoSifre) && DepoSifre.Length > 0)
                    {
                        depo.DepoKullaniciKodu = RowToString(dr, "etickul");
                        depo.DepoSifre = DepoSifre;
                        depo.DepoEczaneKodu = RowToString(dr, "etickod");

                    }
                    else
                    {
                        depo.DepoKullaniciKodu = RowToString(dr, "fatura_kullanici");
                        depo.DepoSifre = RowToString(dr, "fatura_sifre");
                        depo.DepoEczaneKodu = RowToString(dr, "etickod");
                    }

                    // A depot with an empty name is neither inserted nor counted.
                    if (depo.DepoAdi.Length > 0)
                    {
                        Result result = Tools.Insert<Depo>(connection, depo);

                        if (result.State == ResultState.Success)
                        {
                            iOK += 1;
                        }
                        else
                        {
                            iNOK += 1;
                        }
                        lblSayi.Text = iOK + " / " + iNOK;
                    }
                }
                chkDepolariAl.Text += " " + lblSayi.Text;
                chkDepolariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Depolar Alındı:({0}/{1});", iOK, iNOK));
                DurumKaydet("Devam");
            }
            #endregion

            // Pharmacy step: copies source accounts of type ECZANE into Eczaneler.
            if (chkEczaneleriAl.Checked)
            {
                mesajlar.Append(string.Format("Eczaneler Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int nOk = 0;
                int iOk = 0;
                // ISNULL turns missing phone and address parts into empty text before they are
                // joined with a space. A row with only telefon_1 therefore ends with a trailing
                // space.
                string selectSQl = String.Format(@"
select
kurum_adi as EczaneAdi,
gln as EczaneGLN,
 ISnull(telefon_1,'')+' '+ISNULL(telefon_2,'') as EczaneTelefon,
 ISNULL(adres_1,'')+' '+ISNULL(adres_2,'') as EczaneAdres,
 sehir as EczaneIli,
 ilce as ECzaneIlcesi,
 ISNULL(cep_tel_1,'')+' '+ISNULL(cep_tel_2,'') as EczaneCep,
 e_mail as EczaneEmail,
 vergi_dairesi as EczaneVD,
 vergi_no as eczaneVN,
 ilgili as EczaneEczaciAdi
from cari where tipi = 'ECZANE'");
                // When the read fails, a message is shown and the step carries on with a count of
                // 0.
                List<Eczaneler> eczaneler = null;
                try
                {
                    eczaneler = Tools.Select<Eczaneler>(eEczanemCon, selectSQl, null, CommandType.Text).Data;
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
                lblToplam.Text = "Toplam Eczane : " + (eczaneler != null ? eczaneler.Count : 0);
                if (eczaneler != null)
                {
                    foreach (var eczane in eczaneler)
                    {
                        // The last word of ilgili becomes the surname and is cut off the end of
                        // the name, so "A B C" gives "A B" and "C". An empty ilgili stays as it is.
                        string[] soyisim = (eczane.EczaneEczaciAdi ?? "").Split(' ');
                        if (soyisim.Length > 1)
                        {
                            eczane.EczaneEczaciSoyadi = soyisim[soyisim.Length - 1];
                            eczane.EczaneEczaciAdi = eczane.EczaneEczaciAdi.Substring(0, eczane.EczaneEczaciAdi.Length - eczane.EczaneEczaciSoyadi.Length).Trim();
                        }
                        // Rows are inserted without checking for existing pharmacies.
                        var insertRes = Tools.Insert<Eczaneler>(connection, eczane);
                        if (insertRes.State == ResultState.Success)
                        {
                            iOk += 1;
                        }
                        else
                        {
                            nOk += 1;
                        }
                        lblSayi.Text = iOk + " / " + nOk;
                    }
                }
                chkEczaneleriAl.Text += " " + lblSayi.Text;
                chkEczaneleriAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Eczaneler Alındı:({0}/{1});", iOk, nOk));
                DurumKaydet("Devam");
            }
            // Stock step: copies shelf stock counts onto target products that are matched by
            // barcode.
            if (chkStoklariAl.Checked)
            {
                mesajlar.Append(string.Format("Stoklar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int iOk = 0;
                int nOk = 0;
                // Every product's shelf, depot and open stock is set to 0 first, so products
                // without positive source stock end the step at 0.
                Tools.Execute(connection, "update Urun set UrunStokRaf=0,UrunStokDepo=0, UrunStokAcik=0");
                StringBuilder builder = new StringBuilder();
                // Only source products with positive stock and at least one barcode are read. A
                // product with several barcodes appears once per barcode, so the same target
                // product can be updated several times with the same count.
                builder.Append(" select");
                builder.Append(" barkod,");
                builder.Append(" urun_adi as UrunAdi,");
                builder.Append(" fiyati,");
                builder.Append(" stok_miktar as UrunStokRaf");
                builder.Append(" from urun");
                builder.Append(" left join urun_barkod on id = urun_id");
                builder.Append(" where stok_miktar>0 and barkod is not null");
                DataTable dt = Tools.Select(eEczanemCon, builder.ToString());
                // Builds a quoted list for the SQL IN clause, doubling single quotes inside each
                // barcode, then removes the trailing comma. Barcodes 869A and 869B give
                // '869A','869B'.
                StringBuilder builderBarkod = new StringBuilder();
                foreach (DataRow dr in dt.Rows)
                {
                    builderBarkod.Append("'");
                    builderBarkod.Append(RowToString(dr, "Barkod").Replace("'", "''"));
                    builderBarkod.Append("',");
                }
                if (builderBarkod.Length > 0) builderBarkod.Remove(builderBarkod.Length - 1, 1);
                var urunbarklarStok = Tools.Select<UrunIdBarkodAdi>(connection, string.Format("select * from Urun left join Barkod on BarkodUrunId = UrunId where BarkodAdi in({0}) ", builderBarkod.ToString()), null, CommandType.Text);
                // This second lookup holds only the target products whose barcodes appear in the
                // source list, and it is keyed by BarkodAdi.
                AList<UrunIdBarkodAdi, string> urunAdiListStok = new AList<UrunIdBarkodAdi, string>("BarkodAdi");
                foreach (var item in urunbarklarStok.Data)
                {
                    urunAdiListStok.Add(item);
                }
                lblToplam.Text = "Toplam Stok : " + dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    string sBarkod = RowToString(dr, "Barkod");
                    if (!string.IsNullOrEmpty(sBarkod))
                    {
                        // When several target products share the barcode, only the first one is
                        // updated.
                        var urunler = urunAdiListStok[sBarkod];
                        if (urunler.Count > 0)
                        {

                            UrunIdBarkodAdi urun = urunler[0];
                            int? stok = RowToInt(dr, "UrunStokRaf");
                            // A null count or a count below 1 skips the row without counting it.
                            if (!stok.HasValue || stok.Value < 1)
                            {
                                continue;
                            }
                            urun.UrunStokRaf = RowToInt(dr, "UrunStokRaf");
                            // The matched UrunIdBarkodAdi object is written back as an Urun with
                            // its new UrunStokRaf.
                            Result result = Tools.Update<Urun>(connection, urun);
                            if (result.State == ResultState.Success)
                            {
                                iOk += 1;
                            }
                            else
                            {
                                nOk += 1;
                            }
                            lblSayi.Text = iOk + " / " + nOk;
                        }
                    }
                }
                chkStoklariAl.Text += " " + lblSayi.Text;
                chkStoklariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Stoklar Alındı:({0}/{1});", iOk, nOk));
                DurumKaydet("Devam");
            }
            #region RÇT
            // Prescription step: copies source prescriptions in date windows. Each one becomes a
            // ReceteAna header and a ReceteHesap totals row.
            if (chkReceteleriAl.Checked)
            {
                mesajlar.Append(string.Format("Reçeteler Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                mesajlar.Append(string.Format("Reçeteler Aktarımı Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int RxOk = 0;
                int RxNok = 0;
                int RHOk = 0;
                int RHNOk = 0;
                int ToplamRX = 0;
                // Doctors are looked up by DoktorMerkezId and customers by MusteriMerkezId. Both
                // lookups read whatever the target holds, so doctors and patients must already be
                // imported, in this run or an earlier one.
                var doktorlar = Tools.Select<Doktor>(connection, "select * from Doktor").Data;
                AList<Doktor, int> doktoPoint = new AList<Doktor, int>("DoktorMerkezId");
                foreach (var item in doktorlar)
                {
                    doktoPoint.Add(item);
                }
                var musteriler = Tools.Select<Musteri>(connection, "select * from Musteri").Data;
                AList<Musteri, int> musteriPoint = new AList<Musteri, int>("MusteriMerkezId");
                foreach (var item in musteriler)
                {
                    musteriPoint.Add(item);
                }
                TimeSpan Fark = ReceteBitis - ReceteBaslangic;

                // fr is the window length. Both ends are inclusive, so each window covers fr+1
                // days and the span is cut into about 12 windows. Example: 365 days gives fr 30,
                // windows of days 1–31, 32–62 and so on, with the last one clamped to
                // ReceteBitis. Under 12 days fr is 0 and every window is a single day.
                int fr = (int)Fark.TotalDays / 12;

                DateTime FBas;
                DateTime FBit = ReceteBaslangic.AddDays(-1);

                // Each pass starts the day after the previous window. Once the start passes
                // ReceteBitis, FBit is clamped to the end date, becomes smaller than FBas, and
                // the check below ends the loop. When FBas+fr lands exactly on the end date, that
                // window ends there and the next pass stops.
                while (true)
                {

                    FBas = FBit.AddDays(1);
                    if ((FBas.AddDays(fr)) != ReceteBitis)
                    {
                        FBit = FBas.AddDays(fr);

                        if (FBit > ReceteBitis)
                        {
                            FBit = ReceteBitis;
                        }
                        else
                        {
                            if (ReceteBitis == FBit)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        FBit = FBas.AddDays(fr);
                    }
                    if (FBit < FBas)
                    {
                        break;
                    }
                    // Each window selects non-deleted prescriptions whose recete_tarihi falls
                    // between FBas and FBit, both formatted as yyyy-MM-dd. recete.satis_sira is
                    // kept in RxYanCariId for the prescription-drug and QR-link steps.
                    // hastanin_borcu fills both RHHastaReceteOdemesi and RHNakitOdenen, and the
                    // fields for amounts the source lacks are 0.
                    StringBuilder sqlReceteSelect = new StringBuilder();
                    sqlReceteSelect.Append(" select");
                    sqlReceteSelect.Append(" recete.satis_sira as RxYanCariId,");
                    sqlReceteSelect.Append(" recete_tarihi as RxReceteTarihi,");
                    sqlReceteSelect.Append(" hasta_id as RxReceteyiAlanId,");
                    sqlReceteSelect.Append(" kayit_tarihi as RxIslemTarihi,");
                    sqlReceteSelect.Append(" alinis_tarihi as RxKayitTarihi  ,");
                    sqlReceteSelect.Append(" protokol_no as RxProtokolNo,");
                    sqlReceteSelect.Append(" islem_no as RxSgkIslemNo,");
                    sqlReceteSelect.Append(" EReceteNo as RxEReceteNo,");
                    sqlReceteSelect.Append(" cast(onceki_toplam as numeric(18,2)) as RHEtiketToplam,");
                    sqlReceteSelect.Append(" cast(toplam_1 as numeric(18,2)) as RHReceteToplam,");
                    sqlReceteSelect.Append(" cast(hastanin_borcu as numeric(18,2)) as RHHastaReceteOdemesi,");
                    sqlReceteSelect.Append(" cast(ilac_fark as numeric(18,2)) as RHFiyatFarki,");
                    sqlReceteSelect.Append(" cast(toplam_5 as numeric(18,2)) as RHKurumOdemesi,");
                    sqlReceteSelect.Append(" cast(kamu_indirimi as numeric(18,2)) as RHKurumIsk,");
                    sqlReceteSelect.Append(" cast(toplam_2 as numeric(18,2)) as RHEczaciIsk,");
                    sqlReceteSelect.Append(" cast(kdv_2 as  numeric(18,2))  RHKDV8,");
                    sqlReceteSelect.Append(" cast(kdv_1 as  numeric(18,2)) RHKDV18,");
                    sqlReceteSelect.Append(" cast(hkp_1 as  numeric(18,2)) RHHastaKatEl,");
                    sqlReceteSelect.Append(" cast(ReceteKP as numeric(18,2)) as RHKatPayEl,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHIskontoToplam,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHHastaEldenOdemesi,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHHastaKatMaas,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHKatPayMaas,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHMuayeneEl,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHMuayeneMaas,");
                    sqlReceteSelect.Append(" cast(hastanin_borcu as numeric(18,2)) as RHNakitOdenen,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHPosOdenen,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHYuvarlama,");
                    sqlReceteSelect.Append(" cast(0 as numeric(18,2)) as RHIadeTutari,");
                    sqlReceteSelect.Append(" ( doktor_id) as RxDoktorId");
                    sqlReceteSelect.Append(" from recete");
                    sqlReceteSelect.Append(" where ");
                    sqlReceteSelect.AppendFormat("recete_tarihi between '{0}' and '{1}' ", FBas.ToString("yyyy-MM-dd"), FBit.ToString("yyyy-MM-dd"));
                    sqlReceteSelect.Append(" and silindi =0 order by recete_tarihi");
                    bool hata = false;
                    // If the read fails and the user chooses Yes, the window is skipped and the
                    // checkbox turns red. Choosing No gives the buttons back and returns from the
                    // whole method.
                    DataTable dtReceteler = new DataTable();
                    try
                    {
                        dtReceteler = Tools.Select(eEczanemCon, sqlReceteSelect.ToString());
                    }
                    catch (Exception er)
                    {
                        hata = true;
                        if (MessageBox.Show("Reçeteleri Eczanemden Okuyamadım. Diğer işlemlere devam edilsin mi? \n\n" + er.Message,
                            "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                        {
                            DugmeleriGeriVer();
                            return;
                        }
                    }
                    if (!hata)
                    {
                        #region Reçete kaydı
                        // Both lists come from the same DataTable in the same row order, so
                        // receteHesap[i] holds the totals for receteAna[i].
                        var receteAna = dtReceteler.ToList<ReceteAna>();
                        var receteHesap = dtReceteler.ToList<ReceteHesap>();
                        ToplamRX = ToplamRX + receteAna.Count;
                        lblToplam.Text = "Toplam Rçt(" + FBit.ToString("dd/MM/yy") + ") : " + ToplamRX;
                        for (int i = 0; i < receteAna.Count; i++)
                        {
                            Musteri musteri = null;
                            // RxReceteyiAlanId holds the old hasta_id. RxMusteriId becomes the new
                            // MusteriId, or 0 when the patient is missing.
                            if (receteAna[i].RxReceteyiAlanId != null)
                            {
                                var musterilers = musteriPoint[(int)receteAna[i].RxReceteyiAlanId];
                                musteri = musterilers.Count > 0 ? musterilers[0] : null;
                            }
                            receteAna[i].RxMusteriId = musteri != null ? musteri.MusteriId : 0;
                            // RxDoktorId arrives holding the old doctor id. It is replaced by the
                            // new DoktorId, or by null when no imported doctor has that
                            // DoktorMerkezId.
                            var docs = receteAna[i].RxDoktorId == null ? null : doktoPoint[(int)receteAna[i].RxDoktorId];
                            receteAna[i].RxDoktorId = docs == null || docs.Count <= 0 ? (int?)null : docs[0].DoktorId;
                            Result resultRX = Tools.Insert<ReceteAna>(connection, receteAna[i]);
                            if (resultRX.State == ResultState.Success)
                            {
                                RxOk += 1;
                            }
                            else
                            {
                                RxNok += 1;
                            }
                            // The totals row is linked through receteAna[i].RxId as it stands
                            // after the insert. The totals row is inserted even when the header
                            // insert failed.
                            receteHesap[i].RHRxId = receteAna[i].RxId;
                            Result resultRh = Tools.Insert<ReceteHesap>(connection, receteHesap[i]);
                            if (resultRh.State == ResultState.Success)
                            {
                                RHOk += 1;
                            }
                            else
                            {
                                RHNOk += 1;
                            }
                            lblSayi.Text = "R(" + RxOk + "/" + RxNok + ") H(" + RHOk + "/" + RHNOk + ")";
                        }
                        #endregion
                    }
                    else
                    {
                        chkReceteleriAl.ForeColor = Color.Red;
                    }
                }

                // Unlike the earlier steps, this step replaces the checkbox text instead of
                // appending to it, and it turns the checkbox green even if a window failed.
                chkReceteleriAl.Text = "Rçt  " + lblSayi.Text;
                chkReceteleriAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Reçeteler Alındı:(R({1}/{2}) H({3}/{4})){0};", DateTime.Now, RxOk, RxNok, RHOk, RHNOk));
                DurumKaydet("Devam");
            }
            #endregion

            #region Reçete İlaçları
            // Prescription-drug step: copies the sale lines of each window's prescriptions as
            // ReceteIlaclari rows linked to the imported ReceteAna rows.
            if (chkReceteIlaclariAl.Checked)
            {
                mesajlar.Append(string.Format("Reçeteler İlaçları Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // The report codes and barcodes are loaded once for the whole step. The report
                // codes are keyed by RaporKodu and the barcodes by BarkodAdi.
                var raporKodlar = Tools.Select<RaporKodlari>(connection, "Select * from RaporKodlari").Data;
                AList<RaporKodlari, string> raporAlist = new AList<RaporKodlari, string>("RaporKodu");
                foreach (var item in raporKodlar)
                {
                    raporAlist.Add(item);
                }
                var barkodlar = Tools.Select<Barkod>(connection, "Select * from Barkod").Data;
                AList<Barkod, string> barkodAlist = new AList<Barkod, string>("BarkodAdi");
                foreach (var item in barkodlar)
                {
                    barkodAlist.Add(item);
                }
                // Every ReceteAna row in the target is loaded once, including rows imported by
                // earlier runs. Each window then matches its lines against all of them.
                var tumRxAnalar = Tools.Select<ReceteAna>(connection, "select * from ReceteAna").Data;
                int rzkOk = 0;
                int rzkNok = 0;
                int TRXSay = 0;
                TimeSpan Fark = ReceteBitis - ReceteBaslangic;

                // The same 12-part split as the prescription step, so the windows line up with the
                // windows that imported the headers.
                int fr = (int)Fark.TotalDays / 12;

                DateTime FBas;
                DateTime FBit = ReceteBaslangic.AddDays(-1);

                while (true)
                {

                    FBas = FBit.AddDays(1);
                    if ((FBas.AddDays(fr)) != ReceteBitis)
                    {
                        FBit = FBas.AddDays(fr);

                        if (FBit > ReceteBitis)
                        {
                            FBit = ReceteBitis;
                        }
                        else
                        {
                            if (ReceteBitis == FBit)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        FBit = FBas.AddDays(fr);
                    }
                    if (FBit < FBas)
                    {
                        break;
                    }
                    // One row per sale line of each non-deleted prescription in the window. RIRxId
                    // holds the old satis_sira, and the barcode is the product's first barcode as
                    // returned by TOP 1. RIPeriyotId is always 3.
                    string sqlSatisDetay = string.Format(@" select
   sd.satis_sira as RIRxId,
  '' as RIOzellik,
  0 as RIMuadilId,
  cast(sd.satis_fiyati as numeric(18, 2)) as RIEtiketFiyati,
  cast(sd.kamu_fiyati as numeric(18, 2)) as RIKurumFiyati,
  cast(0 as numeric(18, 2)) as RIKurumIsk,
  sd.satis_miktar as RIAdet,
  0 as RIKKAdet,
  cast(sd.ilac_fark as numeric(18, 2)) as RIFiyatFarki,
  cast(sd.kamu_tutari as numeric(18, 2)) as RIToplam,
  sd.ilac_bitim_tarihi as RIBitisTarihi,
  cast(sd.dozaj_2 as int) as RITekrar,
  cast(sd.dozaj_3 as numeric(18, 2)) as RIDoz,
  cast(sd.dozaj_1 as int) as RIAralik,
  3 as RIPeriyotId,
  0 as RIIskonto,
  sd.RaporKodu,
   b.barkod,
  cast(0 as bit) as RISilme
  from recete r
  left
  join satis_detay sd on sd.satis_sira = r.satis_sira

left
  join urun u  on u.id = sd.urun_id

left
  join urun_barkod b on barkod = (select top 1  barkod from urun_barkod ub where ub.urun_id = sd.urun_id)      
  
   where recete_tarihi between '{0}' and '{1}'

and r.silindi = 0
  order by RIRxId",FBas.ToString("yyyy-MM-dd"),FBit.ToString("yyyy-MM-dd"));
                    List<ReceteIlaclariEczanem> sdList = null;
                    try
                    {
                        var resultRizet = Tools.Select<ReceteIlaclariEczanem>(eEczanemCon, sqlSatisDetay, null, CommandType.Text);
                        sdList = resultRizet.Data;
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("Reçete ilaçları alınamadı\n\n" + er.Message);
                    }
                    // Lines are indexed by their old satis_sira. Each line gets the first target
                    // product with its barcode and the first matching report-code id, or null when
                    // there is no match.
                    AList<ReceteIlaclariEczanem, int> RIrxId = new AList<ReceteIlaclariEczanem, int>("RIRxId");
                    foreach (var item in sdList)
                    {
                        var eslesenBarkodlar = barkodAlist[item.barkod];
                        item.RIUrunId = eslesenBarkodlar.Count > 0 ? eslesenBarkodlar[0].BarkodUrunId : (int?)null;
                        var rapor = raporAlist[item.RaporKodu];
                        item.RIRaporKodId = rapor.Count > 0 ? (int?)rapor[0].RaporKodId : null;
                        RIrxId.Add(item);
                    }

                    TRXSay = TRXSay + sdList.Count;
                    lblToplam.Text = string.Format("Tp Rçt İlç({1}) : {0}", TRXSay, FBit.ToString("dd.MM"));
                    // Each header's RxYanCariId, which holds the old satis_sira, picks its lines.
                    // Each line's RIRxId is rewritten to the new RxId before the insert.
                    foreach (var rxAna in tumRxAnalar)
                    {
                        var IlacRxList = RIrxId[(int)rxAna.RxYanCariId];
                        foreach (var riUrun in IlacRxList)
                        {
                            riUrun.RIRxId = rxAna.RxId;

                            // The Eczanem line object is inserted as a ReceteIlaclari row.
                            Result RIResult = Tools.Insert<ReceteIlaclari>(connection, riUrun);
                            if (RIResult.State == ResultState.Success)
                            {
                                rzkOk += 1;
                            }
                            else
                            {
                                rzkNok += 1;
                            }
                            lblSayi.Text = rzkOk + " / " + rzkNok;
                        }
                    }
                }
                chkReceteIlaclariAl.Text = "Rct Ilc " + lblSayi.Text;
                chkReceteIlaclariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Reçete İlaçları Alındı:({1}/{2}){0};", DateTime.Now, rzkOk, rzkNok));
                DurumKaydet("Devam");
            }
            #endregion

            #region Eldenler (satış ve satış detay)
            // Cash-sale step: copies non-deleted sales whose satis_turu starts with P as EldenAna
            // headers, each with an EldenHesap totals row.
            if (chkEldenleriAl.Checked)
            {
                mesajlar.Append(string.Format("Eldenler Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Customers are again looked up by MusteriMerkezId, so patients must already be
                // imported.
                var musteriler = Tools.Select<Musteri>(connection, "select * from Musteri").Data;
                AList<Musteri, int> musteriPoint = new AList<Musteri, int>("MusteriMerkezId");
                foreach (var item in musteriler)
                {
                    musteriPoint.Add(item);
                }
                int raOk = 0;
                int raNok = 0;
                int hOk = 0;
                int hNok = 0;
                int toplamRecete = 0;

                // The same 12-part window split as the prescription step. The whole pass sits
                // inside a try, so a failing window shows its message and the loop goes on to the
                // next pass.
                TimeSpan Fark = ReceteBitis - ReceteBaslangic;

                int fr = (int)Fark.TotalDays / 12;

                DateTime FBas;
                DateTime FBit = ReceteBaslangic.AddDays(-1);

                while (true)
                {
                    try
                    {
                        FBas = FBit.AddDays(1);
                        if ((FBas.AddDays(fr)) != ReceteBitis)
                        {
                            FBit = FBas.AddDays(fr);

                            if (FBit > ReceteBitis)
                            {
                                FBit = ReceteBitis;
                            }
                            else
                            {
                                if (ReceteBitis == FBit)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            FBit = FBas.AddDays(fr);
                        }
                        if (FBit < FBas)
                        {
                            break;
                        }
                        // The bounds cover whole days, from 00:00:00 to 23:59:59. FBit carries
                        // 23:59:59 into the next pass, so the next FBas and the checks above it
                        // compare times as well as days until FBas is reset here.
                        FBit = new DateTime(FBit.Year, FBit.Month, FBit.Day, 23, 59, 59);
                        FBas = new DateTime(FBas.Year, FBas.Month, FBas.Day, 0, 0, 0);
                        // satis_sira is stored in RxDoktorId and hasta_id in RxYanCariId; the
                        // cash-sale drug step matches on the former. satis_turu decides the
                        // payment split. For net_tutar 100, PN gives cash 100 and POS 0, PB gives
                        // cash 0 and POS 100, and PV gives 0 for both. Any other P type leaves
                        // both null. The bounds are formatted down to the minute.
                        string sqlSatisSelect = string.Format(@"
                     select
                     0 as RxId,
                     satis_sira as RxDoktorId,
                     0 as RxMusteriId,
                     hasta_id as RxYanCariId,
                     0 as RxPersonelId,
                     0 as RxHastaneId,
                     0 as RxDokumId,
                     satis_tarihi as RxReceteTarihi,
                     satis_tarihi as RxKayitTarihi,
                     satis_tarihi as RxIslemTarihi,
                     cast(0 as bit) as RxCevapKodu,
                     cast(1 as bit) as RxITSBildirim,
                     cast(0 as bit) as RxSilme,
                     cast(0 as smallint) as RxKasaKapamaId,
                     0 as RHRxId,
                     cast(toplam_tutar as numeric(18,2)) as RHEtiketToplam,
                     cast(0 as numeric(18,2)) as RHIadeToplam,
                     cast(iskonto as numeric(18,2)) as RHIskontoToplam,
                     case when satis_turu = 'PN' then cast(net_tutar as numeric(18,2)) when satis_turu = 'PB' then cast(0 as numeric(18,2)) when satis_turu = 'PV'   then cast(0 as numeric(18,2)) end as RHNakitOdenen,
                     case when satis_turu = 'PN' then cast(0 as numeric(18,2)) when satis_turu = 'PB' then cast(net_tutar as numeric(18,2)) when satis_turu = 'PV'   then cast(0 as numeric(18,2)) end as RHPosOdenen,
                     cast(net_tutar as numeric(18,2)) as RHHastaEldenOdemesi,
                     cast(0 as numeric(18,2)) as RHKDV8,
                     cast(0 as numeric(18,2)) as RHKDV18,
                     cast(0 as numeric(18,2)) as RHYuvarlama,
                     cast(0 as bit) as RHSilme
                     from satis                    
                     where satis_tarihi between '{0}' and '{1}' 
                     and silindi =0 and satis_turu like  ('P%') order by RxReceteTarihi",
                     FBas.ToString("yyyy-MM-dd HH:mm"), FBit.ToString("yyyy-MM-dd HH:mm"));
                        DataTable dtEldenler = Tools.Select(eEczanemCon, sqlSatisSelect);
                        var EldenAnaList = dtEldenler.ToList<EldenAna>();
                        var EldenHesapList = dtEldenler.ToList<EldenHesap>();
                        toplamRecete = toplamRecete + EldenAnaList.Count;
                        lblToplam.Text = string.Format("Tpl Eldn({0}) : {1}", FBit.ToString("dd.MM"), toplamRecete);
                        // indexH always equals i, so EldenHesapList[indexH] is the totals row for
                        // the same sale.
                        int indexH = 0;
                        for (int i = 0; i < EldenAnaList.Count; i++)
                        {
                            // RxMusteriId is set only when the old hasta_id is positive and
                            // matches an imported customer. RxYanCariId keeps the old id.
                            if (EldenAnaList[i].RxYanCariId > 0)
                            {
                                var musteriss = musteriPoint[(int)EldenAnaList[i].RxYanCariId];
                                if (musteriss != null && musteriss.Count > 0) EldenAnaList[i].RxMusteriId = musteriss[0].MusteriId;
                            }
                            Result rxInsert = Tools.Insert<EldenAna>(connection, EldenAnaList[i]);
                            if (rxInsert.State == ResultState.Success)
                            {
                                raOk += 1;
                                // The totals row is linked to the id returned in rxInsert.Data.
                                // When the header insert fails, the totals row is not tried and
                                // counts as a failure.
                                EldenHesapList[indexH].RHRxId = Convert.ToInt32(rxInsert.Data);
                                Result rHInsert = Tools.Insert<EldenHesap>(connection, EldenHesapList[indexH]);
                                if (rHInsert.State == ResultState.Success)
                                {
                                    hOk++;
                                }
                                else
                                {
                                    hNok++;
                                }
                            }
                            else
                            {
                                raNok += 1;
                                hNok++;
                            }
                            indexH++;
                            lblSayi.Text = "A(" + raOk + "/" + raNok + ") H(" + hOk + "/" + hNok + ")";
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message + '\n' + err.StackTrace);
                    }
                }
                chkEldenleriAl.Text = "Eldn-" + lblSayi.Text;
                chkEldenleriAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Eldenler Alındı:(A({1}/{2}) H({3}/{4})){0};", DateTime.Now, raOk, raNok, hOk, hNok));
                DurumKaydet("Devam");
            }
            #endregion

            #region Elden İlaçlar
            // Cash-sale drug step: copies the sale lines of each window and links them to the
            // imported EldenAna headers through the old satis_sira held in RxDoktorId.
            if (chkEldenIlaclari.Checked)
            {
                mesajlar.Append(string.Format("Elden İlaçları Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Every EldenAna row and every product-barcode pair is read once for the whole
                // step, and each window matches against all of them.
                var eldenler = Tools.Select<EldenAna>(connection, "select * from EldenAna").Data;
                var urunbarklarElden = Tools.Select<UrunBarkodBilesim>(connection, "select * from Urun left join Barkod on BarkodUrunId = UrunId").Data;
                int eiOk = 0;
                int eiNok = 0;
                int tplEldenSay = 0;
                TimeSpan Fark = ReceteBitis - ReceteBaslangic;

                int fr = (int)Fark.TotalDays / 12;

                DateTime FBas;
                DateTime FBit = ReceteBaslangic.AddDays(-1);

                while (true)
                {

                    FBas = FBit.AddDays(1);
                    if ((FBas.AddDays(fr)) != ReceteBitis)
                    {
                        FBit = FBas.AddDays(fr);

                        if (FBit > ReceteBitis)
                        {
                            FBit = ReceteBitis;
                        }
                        else
                        {
                            if (ReceteBitis == FBit)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        FBit = FBas.AddDays(fr);
                    }
                    if (FBit < FBas)
                    {
                        break;
                    }
                    FBit = new DateTime(FBit.Year, FBit.Month, FBit.Day, 23, 59, 59);
                    FBas = new DateTime(FBas.Year, FBas.Month, FBas.Day, 0, 0, 0);
                    // RIRxId holds the old satis_sira, and RIUrunId starts at 0 until the barcode
                    // pass below sets it. The date filter uses whole-day bounds down to the
                    // second.
                    StringBuilder sqlEldenIlac = new StringBuilder();
                    sqlEldenIlac.Append(" select");
                    sqlEldenIlac.Append(" barkod ,");
                    sqlEldenIlac.Append(" 0 as RIId,");
                    sqlEldenIlac.Append(" s.satis_sira as RIRxId,");
                    sqlEldenIlac.Append(" '' as RIOzellik,");
                    sqlEldenIlac.Append(" 0 as RIUrunId,");
                    sqlEldenIlac.Append(" 0 as RIMuadilId,");
                    sqlEldenIlac.Append(" cast(sd.satis_fiyati as numeric(18,2)) as RIEtiketFiyati,");
                    sqlEldenIlac.Append(" satis_miktar as RIAdet,");
                    sqlEldenIlac.Append(" 0 as RIKKAdet,");
                    sqlEldenIlac.Append(" cast(sd.satis_tutari as numeric(18,2)) as RIToplam,");
                    sqlEldenIlac.Append(" cast(0 as numeric(18,2)) as RIIskonto,");
                    sqlEldenIlac.Append(" cast(0 as tinyint) as RIRecetelenenAdet,");
                    sqlEldenIlac.Append(" cast(0 as bit) as RISilme");
                    sqlEldenIlac.Append(" from satis s");
                    sqlEldenIlac.Append(" left join satis_detay sd  on sd.satis_sira = s.satis_sira");
                    sqlEldenIlac.Append(" left join urun u on u.id = sd.urun_id");
                    sqlEldenIlac.Append(" left join urun_barkod b on b.barkod = (select top 1 barkod from urun_barkod where urun_barkod.urun_id = u.id)");
                    sqlEldenIlac.AppendFormat(" where satis_tarihi between '{0}' and '{1}' and s.silindi =0 and s.satis_turu like  ('P%')", FBas.ToString("yyyy-MM-dd HH:mm:ss"), FBit.ToString("yyyy-MM-dd HH:mm:ss"));
                    sqlEldenIlac.Append(" and s.silindi =0 and s.satis_turu like  ('P%')");
                    DataTable dtEi = null;
                    try
                    {
                        dtEi = Tools.Select(eEczanemCon, sqlEldenIlac.ToString());
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("Elden İlaçları alınırken Hata oldu\n\n" + er.Message);
                    }
                    var eiList = dtEi.ToList<EldenIlaclariEczanem>();
                    // Two indexes over the same line objects: one by barcode for product matching
                    // and one by the old satis_sira for linking to headers.
                    AList<EldenIlaclariEczanem, string> eiBarkod = new AList<EldenIlaclariEczanem, string>("barkod");
                    AList<EldenIlaclariEczanem, int> eiRxId = new AList<EldenIlaclariEczanem, int>("RIRxId");
                    foreach (var eldenIlac in eiList)
                    {
                        eiBarkod.Add(eldenIlac);
                        eiRxId.Add(eldenIlac);
                    }
                    // Each product's BarkodAdi tags every matching drug line. If several products
                    // share a barcode, the last one in urunbarklarElden wins. Lines without a match
                    // keep RIUrunId 0 from the query.
                    foreach (var urun in urunbarklarElden)
                    {
                        var barkodluIlaclar = eiBarkod[urun.BarkodAdi];
                        barkodluIlaclar.ForEach(new Action<EldenIlaclariEczanem>((x) => x.RIUrunId = urun.UrunId));
                    }

                    tplEldenSay = tplEldenSay + eiList.Count;
                    lblToplam.Text = string.Format("Tpl Eldn Ilc({0}): {1}", FBit.ToString("dd.MM"), tplEldenSay);
                    // A header's RxDoktorId, which holds the old satis_sira, selects its lines.
                    // Each line's RIRxId is rewritten to the new RxId and then inserted as
                    // EldenIlaclari. A null RxDoktorId selects no lines.
                    foreach (var satisAna in eldenler)
                    {
                        var eiRxIdList = satisAna.RxDoktorId == null ? new List<EldenIlaclariEczanem>() : eiRxId[(int)satisAna.RxDoktorId];
                        eiRxIdList.ForEach(new Action<EldenIlaclariEczanem>((x) => x.RIRxId = satisAna.RxId));
                        foreach (var sdDetay in eiRxIdList)
                        {
                            Result RIResultEi = Tools.Insert<EldenIlaclari>(connection, sdDetay);
                            if (RIResultEi.State == ResultState.Success)
                            {
                                eiOk += 1;
                            }
                            else
                            {
                                eiNok += 1;
                            }
                            lblSayi.Text = eiOk + " / " + eiNok;
                        }
                    }
                    // These lines are inside the window loop, so the checkbox text, the log entry
                    // and DurumKaydet are updated once per window.
                    chkEldenIlaclari.Text = "Eldn Ilc: " + lblSayi.Text;
                    chkEldenIlaclari.ForeColor = Color.Green;
                    mesajlar.Append(string.Format("Elden İlaçları Alındı:({1}/{2}){0};", DateTime.Now, eiOk, eiNok));
                    DurumKaydet("Devam");
                }
            }
            #endregion

            #region Faturalar Alim ve alim Detay
            // Invoice step: copies purchase invoices in windows set by nmrParcala, together with
            // their lines, the QR codes for each line and an akibet row for each code.
            if (chkFaturalariAl.Checked)
            {
                lblSayi.Text = "Faturalar için Hazırlanıyor.";
                mesajlar.Append(string.Format("Faturalar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                StringBuilder builder = new StringBuilder();
                // The smallest and largest alis_sira in the whole invoice date range bound the
                // line query below. If the query fails, or returns no values, both stay 0.
                int maxAlisSira = 0;
                int minAlisSira = 0;

                try
                {
                    builder = new StringBuilder();
                    builder.Append("select max(alis_sira),min(alis_sira) from alis_fatura where ");
                    builder.AppendFormat(" fatura_tarihi between '{0}' and '{1}' ", FaturaBaslangic.ToString("yyyy-MM-dd"), FaturaBitis.ToString("yyyy-MM-dd"));
                    var maxMinSiraDt = Tools.Select(eEczanemCon, builder.ToString());
                    int? maxSira = Tools.RowToInt(maxMinSiraDt.Rows[0][0]);
                    maxAlisSira = maxSira.HasValue ? maxSira.Value : 0;
                    int? minSira = Tools.RowToInt(maxMinSiraDt.Rows[0][1]);
                    minAlisSira = minSira.HasValue ? minSira.Value : 0;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Max(alis_sira) ve Min(alis_sira) Bulunurken Hata Oldu \n" + err.Message);
                }
                int qpOk = 0;
                int qpNok = 0;

                int sqpOk = 0;
                int sqpNok = 0;

                int kpOk = 0;
                int kpNok = 0;

                int aksOk = 0;
                int aksNok = 0;
                int toplamFatura = 0;
                TimeSpan Fark = FaturaBitis - FaturaBaslangic;

                // bol is the window length in days. Example: 90 days with nmrParcala 3 gives 30.
                // With 10 days and nmrParcala 30 the division gives 0, so bol is forced to 1 and
                // nmrParcala is rewritten to 10 (to its minimum 1 for a range within one day), on
                // the window's thread.
                int bol = (int)Fark.TotalDays / (int)nmrParcala.Value;
                if (bol <= 0)
                {
                    bol = 1;
                    nmrParcala.PencereninIsParcaciginda(() => nmrParcala.Value = Math.Max((int)Fark.TotalDays, 1));
                }
                DateTime FBas;
                DateTime FBit = FaturaBaslangic.AddDays(-1);

                while (true)
                {

                    FBas = FBit.AddDays(1);
                    if ((FBas.AddDays(bol)) != FaturaBitis)
                    {
                        FBit = FBas.AddDays(bol);

                        if (FBit > FaturaBitis)
                        {
                            FBit = FaturaBitis;
                        }
                        else
                        {
                            if (FaturaBitis == FBit)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        FBit = FBas.AddDays(bol);
                    }
                    if (FBit < FBas)
                    {
                        break;
                    }
                    // As in the cash-sale steps, the bounds are set to whole days, and FBit
                    // carries 23:59:59 into the next pass.
                    FBit = new DateTime(FBit.Year, FBit.Month, FBit.Day, 23, 59, 59);
                    FBas = new DateTime(FBas.Year, FBas.Month, FBas.Day, 0, 0, 0);
                    // FGId holds the old alis_sira and FGIlgiliId the old kurum_id. Both are
                    // replaced further down.
                    string fatGirdiSql = string.Format(@"
                     select 
                     fatura_tarihi  as FGFaturaTarihi, fatura_no as FGFaturaNo, cast(0 as bit) as FGBFIskonto, cast(iskonto_tutari  as numeric(18,2)) as FGEczaciIskontosu,
                     cast(perakende_fiyat_d as numeric(18,2)) as FGEtiketTutar,
                     cast(1 as tinyint) as FGFaturaTipi,
                     alis_sira as FGId, kurum_id as FGIlgiliId, 1 as FGIlgiliTipi, cast(1 as bit) as FGITSBildirim,
                     cast(0 as bit) as FGKDVEkle, cast(kdv_tutari as numeric(18,2)) as FGKDVTutar, cast(kurum_iskonto as numeric(18,2)) as FGKurumIskontosu,
                     cast(mal_fazlasi_iskonto as numeric(18,2)) as  FGMFTutar, 0 as FGPersonelId, cast(0 as bit) as FGSilme,
                     cast(1 as bit)  as FGStokIsleme, cast(fatura_tutari as numeric(18,2)) as FGToplamTutar
                     from alis_fatura where 
                     fatura_tarihi between '{0}' and '{1}' 
                     order by FGFaturaTarihi", FBas.ToString("yyyy-MM-dd"), FBit.ToString("yyyy-MM-dd"));
                    Result<List<FaturaGiris>> resultFG = null;
                    List<FaturaGiris> fatGiris = null;
                    try
                    {
                        resultFG = Tools.Select<FaturaGiris>(eEczanemCon, fatGirdiSql, null, CommandType.Text);
                        fatGiris = resultFG.Data;
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show("Faturalar Alınamadı \n\n" + err.Message);
                    }

                    // The line query uses the alis_sira range of the whole period, not of this
                    // window, so each window reloads every line in the period and uses only the
                    // lines whose FSFGId matches one of its invoices. FSIskontoEczane is always
                    // 20, and BarkodAdi is the product's first barcode.
                    fatGirdiSql = string.Format(@"
                     select  cast(0 as int) as FSId , cast(alis_sira as int) as FSFGId , cast(urun_id as int) as FSUrunId ,
                     cast(alis_miktar as int) as FSUrunAdet , cast(mal_fazlasi as int) as FSUrunMf , cast(satis_fiyati as numeric(18,2)) as FSEtiketFiyat ,
                     cast(iskonto_yuzde_1 as numeric(18,2)) as FSIskontoKamu , cast(20 as numeric(18,2)) as FSIskontoEczane , cast(iskonto_yuzde_2 as numeric(18,2)) as FSIskontoTicari ,
                     cast(iskonto_yuzde_3 as numeric(18,2)) as FSIskontoPesin , cast(0 as numeric(18,2)) as FSIskontoYedek , cast(0 as numeric(18,2)) as FSBirimFiyat ,
                     cast(alis_kdv as int) as KDVOran , cast(1 as bit) as FSKDVDus ,
                     (select top 1 barkod from urun_barkod where urun.id = urun_barkod.urun_id) as BarkodAdi, 
                     urun.urun_adi as UrunAdi from alis left join urun on urun.id = urun_id
                     where alis_sira>={0}                    
                     and alis_sira<={1} ", minAlisSira, maxAlisSira);
                    List<FaturaSatirGosterim> faturaSatirGosterims = null;
                    try
                    {
                        var resultFgtirGstrmLst = Tools.Select<FaturaSatirGosterim>(eEczanemCon, fatGirdiSql, null, CommandType.Text);
                        faturaSatirGosterims = resultFgtirGstrmLst.Data;
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show("Fatura Satırları Listelenemedi \n\n" + err.Message);
                    }
                    // Lines are indexed by their old invoice id, FSFGId.
                    AList<FaturaSatirGosterim, int> faturaSatirGosterim = new AList<FaturaSatirGosterim, int>("FSFGId");
                    foreach (var item in faturaSatirGosterims)
                    {
                        faturaSatirGosterim.Add(item);
                    }
                    toplamFatura = toplamFatura + fatGiris.Count;
                    lblToplam.Text = string.Format("Topl Ftr({0} :{1}", FBit.ToString("dd-MM"), toplamFatura);
                    string lblFatura = "";
                    string lblSatir = "";
                    string lblKod = "";
                    string lblAksiyon = "";
                    for (int i = 0; i < fatGiris.Count; i++)
                    {
                        FaturaGiris faturaG = fatGiris[i];
                        // The depot is found by its "x{id}x" marker. The x delimiters stop id 5
                        // from matching "x15x". With no match, FGIlgiliId keeps the old kurum_id.
                        DataTable dtDepo = Tools.Select(connection, string.Format("select * from Depo where DepoAdresi like ('%x{0}x%')", faturaG.FGIlgiliId));
                        if (dtDepo.Rows.Count > 0)
                        {
                            faturaG.FGIlgiliId = RowToInt(dtDepo.Rows[0], "DepoId");
                        }
                        // The lines are fetched by the old FGId before the insert. oldFGId keeps
                        // the source alis_sira for the QR-code query, while faturaG.FGId is read
                        // again after the insert and given to the lines.
                        var faturaGSatir = faturaSatirGosterim[faturaG.FGId];
                        int oldFGId = faturaG.FGId;
                        Result resultFR = Tools.Insert<FaturaGiris>(connection, faturaG);
                        if (resultFR.State == ResultState.Success)
                        {
                            qpOk += 1;
                        }
                        else
                        {
                            qpNok += 1;
                        }
                        lblFatura = "F(" + qpOk + "/" + qpNok + ")";
                        lblSayi.Text = lblFatura + " " + lblSatir + " " + lblKod + " " + lblAksiyon;

                        for (int j = 0; j < faturaGSatir.Count; j++)
                        {

                            FaturaSatirGosterim fatSatirGostr = faturaGSatir[j];
                            // The product is looked up in urunAdiList, the barcode list built at
                            // the start of the method. The old urun_id is kept in uid for the
                            // QR-code query, and FSUrunId becomes the target UrunId, or 0 when no
                            // product matches.
                            List<UrunIdBarkodAdi> urunp = urunAdiList[fatSatirGostr.BarkodAdi];
                            UrunIdBarkodAdi urun = null;
                            if (urunp != null && urunp.Count > 0)
                            {
                                urun = urunp[0];
                            }
                            int uid = (fatSatirGostr.FSUrunId != null ? fatSatirGostr.FSUrunId : 0) ?? 0;
                            fatSatirGostr.FSUrunId = urun != null ? urun.UrunId : 0;
                            fatSatirGostr.FSFGId = faturaG.FGId;
                            var oldSatirId = fatSatirGostr.FSId;
                            // The display object is inserted as a FaturaSatir.
                            Result resultFS = Tools.Insert<FaturaSatir>(connection, fatSatirGostr);
                            if (resultFS.State == ResultState.Success)
                            {
                                sqpOk += 1;
                            }
                            else
                            {
                                sqpNok += 1;
                            }
                            lblSatir = "S(" + sqpOk + "/" + sqpNok + ")";
                            lblSayi.Text = lblFatura + " " + lblSatir + " " + lblKod + " " + lblAksiyon;
                            //Karekodlar Aktarılıyor
                            fatGirdiSql = string.Format(@"
                            select gtin as GTIN, sira_no as SN, substring(miad,9,2)+substring(miad,4,2)+substring(miad,1,2) as XD,
                             parti_no as BN, cast(1 as tinyint) as KKDurum from its_har 
                            where alis_sira = {0}
                             and urun_id ={1} ", oldFGId, uid);
                            // The codes come from its_har rows with the old invoice and product
                            // ids. If miad is dd.MM.yyyy text, the SQL substrings make XD yyMMdd.
                            var karekodlar = Tools.Select<Karekod>(eEczanemCon, fatGirdiSql, null, CommandType.Text).Data;
                            StringBuilder akibetString = new StringBuilder();
                            lblKod = "K(" + kpOk + "/" + kpNok + ")";
                            for (int ki = 0; ki < karekodlar.Count; ki++)
                            {
                                Karekod karekod = karekodlar[ki];
                                // Each code gets the line's new product id before its insert.
                                karekod.KKUrunId = fatSatirGostr.FSUrunId;
                                Result resultKK = Tools.Insert<Karekod>(connection, karekod);
                                if (resultKK.State == ResultState.Success)
                                {
                                    kpOk += 1;
                                }
                                else
                                {
                                    kpNok += 1;
                                }
                                lblKod = "K(" + kpOk + "/" + kpNok + ")";
                                lblSayi.Text = lblFatura + " " + lblSatir + " " + lblKod + " " + lblAksiyon;
                                // One akibet insert is built for each code, using KKId and FSId as
                                // they stand after the inserts and the invoice date formatted
                                // yyyy.MM.dd HH:mm:ss. The statements are joined into one batch.
                                string akibetQRes = string.Format(@" insert into akibet(AkibetKKId,AkibetIlgiliTipi,AkibetIlgiliId,AkibetTipi,AkibetTarihi) values({0},{1},{2},{3},'{4}')",
                                    karekod.KKId, (int)Enums.AkibetIlgiliTipi.FaturaGirisSatir, fatSatirGostr.FSId, (int)Enums.akibettipi.MalAlim, faturaG.FGFaturaTarihi.Value.ToString("yyyy.MM.dd HH:mm:ss"));
                                akibetString.Append(akibetQRes);
                            }
                            if (akibetString.Length > 0)
                            {
                                // The batch runs once for each invoice line. aksOk and aksNok
                                // count batches, not akibet rows.
                                int res = Tools.Execute(connection, akibetString.ToString());
                                if (res > 0)
                                {
                                    aksOk += 1;
                                }
                                else
                                {
                                    aksNok += 1;
                                }
                            }
                            lblAksiyon = "A(" + aksOk + "/" + aksNok + ")";
                            lblSayi.Text = lblFatura + " " + lblSatir + " " + lblKod + " " + lblAksiyon;
                        }
                    }
                }
                // The checkbox shows the final F, S, K and A counts from lblSayi.
                chkFaturalariAl.Text = lblSayi.Text;
                chkFaturalariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Faturalar Alındı:(F({1}/{2}) S({3}/{4}) KK({5}/{6}) AK({7}/{8})){0};", DateTime.Now, qpOk, qpNok, sqpOk, sqpNok, kpOk, kpNok, aksOk, aksNok));
                DurumKaydet("Devam");
            }

            #endregion

            #region Reçete Karekod Bağla (RCT KODLARI)
            // Prescription QR-link step: reads the its_text codes stored on source prescriptions
            // and links each code to the imported ReceteAna row.
            if (chkReceteKarekodBagla.Checked)
            {
                mesajlar.Append(string.Format("Reçete Karekod Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                TimeSpan Fark = FaturaBitis - FaturaBaslangic;
                // There is no guard against zero here, unlike the invoice step. When bol is 0,
                // each window covers one day. The value comes from nmrParcala as it stands,
                // including any change made by the invoice step.
                int bol = (int)Fark.TotalDays / (int)nmrParcala.Value;
                DateTime FBas;
                DateTime FBit = FaturaBaslangic.AddDays(-1);
                int okunanRecete = 0;
                int islenenRecete = 0;
                int baglananKarekod = 0;
                while (true)
                {
                    try
                    {
                        FBas = FBit.AddDays(1);
                        if ((FBas.AddDays(bol)) != FaturaBitis)
                        {
                            FBit = FBas.AddDays(bol);

                            if (FBit > FaturaBitis)
                            {
                                FBit = FaturaBitis;
                            }
                            else
                            {
                                if (FaturaBitis == FBit)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            FBit = FBas.AddDays(bol);
                        }
                        if (FBit < FBas)
                        {
                            break;
                        }
                        FBit = new DateTime(FBit.Year, FBit.Month, FBit.Day, 23, 59, 59);
                        FBas = new DateTime(FBas.Year, FBas.Month, FBas.Day, 0, 0, 0);
                        // Reads only prescriptions whose its_text is not null in the window,
                        // matching recete_tarihi against yyyy-MM-dd bounds.
                        string sqlAna = string.Format(@"
                   select
                   satis_sira,
                   its_text
                   from recete where its_text is not null and
                   recete_tarihi between '{0}' and '{1}' ", FBas.ToString("yyyy-MM-dd"), FBit.ToString("yyyy-MM-dd"));
                        DataTable dataTable = Tools.Select(eEczanemCon, sqlAna);
                        okunanRecete = okunanRecete + dataTable.Rows.Count;
                        lblToplam.Text = string.Format("Tp Rçt ({0}): {1}", FBit.ToString("dd/MM"), okunanRecete);
                        lblSayi.Text = "";
                        foreach (DataRow dr in dataTable.Rows)
                        {
                            islenenRecete = islenenRecete + 1;
                            string itsText = RowToString(dr, "its_text");
                            int? sira = RowToInt(dr, "satis_sira");
                            // The imported prescription is found by RxYanCariId, the old
                            // satis_sira. Prescriptions that were not imported are counted as
                            // processed but skipped.
                            DataTable dataTable1 = Tools.Select(connection, "select * from ReceteAna where RxYanCariId =" + sira);
                            if (dataTable1.Rows.Count <= 0) continue;
                            // Splitting on both CR and LF with empty entries removed gives one
                            // entry per code line whether the text uses "\r\n" or "\n".
                            string[] satirlar = itsText.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            foreach (string satir in satirlar)
                            {
                                // Lines that KarekodCozumle cannot parse are skipped. Each parsed
                                // code is saved first so that KKId is available for the akibet
                                // row.
                                Karekod karekod = Yardimcilar.KarekodCozumle(satir);
                                if (karekod == null) continue;
                                Yardimcilar.KarekodKaydet(connection, karekod);
                                Akibet akibet = new Akibet();
                                int? id = RowToInt(dataTable1.Rows[0], "RxId");
                                akibet.AkibetIlgiliId = id.HasValue ? id.Value : 0;
                                akibet.AkibetIlgiliTipi = (byte)Enums.AkibetIlgiliTipi.ReceteAna;
                                akibet.AkibetKKId = karekod.KKId;
                                akibet.AkibetTarihi = RowToDatetime(dataTable1.Rows[0], "RxReceteTarihi");
                                akibet.AkibetTipi = (byte)Enums.akibettipi.ReceteVerme;
                                Tools.Insert<Akibet>(connection, akibet);
                                // The code's state is set to ReceteyeVerildi only after it is
                                // saved, so it is written a second time through Update.
                                karekod.KKDurum = (byte)Enums.KarekodDurumu.ReceteyeVerildi;
                                Tools.Update<Karekod>(connection, karekod);
                                baglananKarekod++;
                            }
                            lblSayi.Text = string.Format("R({0}) KK({1})", islenenRecete, baglananKarekod + ")");
                        }
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message + "\n\n" + er.StackTrace);
                    }
                }

                chkReceteKarekodBagla.Text = "Rct KK Bağla " + lblSayi.Text;
                chkReceteKarekodBagla.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Reçete İlaçları Alındı:({1}){0};", DateTime.Now, baglananKarekod));
                DurumKaydet("Devam");
            }
            #endregion
            #region Emanetler
            // Deposit step: turns each row from Sorgu.EczanemEmanet into Emanet rows for the
            // matching product and customer. Each row runs in its own try, so a failing row shows
            // a message and the loop moves on.
            if (chkEmanetleriAl.Checked)
            {
                mesajlar.Append(string.Format("Emanetler Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                DataTable eEmanet = Tools.Select(eEczanemCon, Sorgu.EczanemEmanet);
                lblToplam.Text = "Toplam Emanet : " + eEmanet.Rows.Count;
                int nOk = 0;
                int iOk = 0;
                foreach (DataRow dr in eEmanet.Rows)
                {
                    try
                    {
                        Emanet emanet = new Emanet();
                        string gtin = RowToString(dr, "GTIN");
                        int? adet = Tools.RowToInt(dr["adet"]);

                        // A row with a GTIN is handled as a QR-coded pack. Otherwise the row's
                        // plain barcode is used to find the product.
                        if (!string.IsNullOrEmpty(gtin) && gtin.Length > 0)
                        {
                            Karekod karekod = new Karekod();
                            karekod.GTIN = RowToString(dr, "GTIN");
                            karekod.SN = RowToString(dr, "SN");
                            karekod.BN = RowToString(dr, "BN");
                            karekod.KKDurum = (byte)Enums.KarekodDurumu.EmanetVerildi;
                            string miad = RowToString(dr, "XD");
                            // XD is rebuilt as yyMMdd from a dd.MM.yyyy miad. Text shorter than 10
                            // characters makes Substring throw, and the catch below handles it.
                            karekod.XD = miad.Substring(8, 2) + miad.Substring(3, 2) + miad.Substring(0, 2);//ters
                            if (!string.IsNullOrEmpty(karekod.GTIN))
                            {
                                // The first character of the GTIN is dropped before the barcode
                                // lookup, so a 14-character GTIN is looked up by its last 13
                                // characters.
                                var urList = urunAdiList[karekod.GTIN.Substring(1, karekod.GTIN.Length - 1)];
                                if (urList.Count > 0)
                                {
                                    karekod.KKUrunId = urList[0].UrunId;
                                    emanet.EmanetUrunId = urList[0].UrunId;
                                }
                            }
                            Yardimcilar.KarekodKaydet(connection, karekod);
                            emanet.EmanetKKId = karekod.KKId;
                        }
                        else
                        {
                            string barkod = RowToString(dr, "barkod");
                            if (!string.IsNullOrEmpty(barkod))
                            {
                                emanet.EmanetUrunId = Yardimcilar.UrunBul(connection, barkod);

                            }
                        }

                        // A row with no product found is skipped and not counted.
                        if (emanet.EmanetUrunId == 0) continue;
                        int idmusteri = 0;
                        int? emanetMerkezId = RowToInt(dr, "id");
                        // The customer is found by the old id in the row. A missing id looks up 0,
                        // and a missing customer leaves EmanetMusteriId at 0.
                        DataTable dtEmanet = Tools.Select(connection, "select MusteriId from musteri where MusteriMerkezId=" + (emanetMerkezId ?? 0).ToString(CultureInfo.InvariantCulture));
                        if (dtEmanet.Rows.Count > 0) idmusteri = (int)(dtEmanet.Rows[0][0]);
                        emanet.EmanetIslemTarihi = RowToDatetime(dr, "islemtarihi") ?? DateTime.Now;
                        emanet.EmanetIslemId = 0;
                        emanet.EmanetIslemTipi = 0;
                        emanet.EmanetMusteriId = idmusteri;
                        emanet.EmanetSilme = false;
                        emanet.EmanetSonucTarihi = null;
                        emanet.EmanetYanCariId = 0;
                        // A null quantity counts as 1. A row with a GTIN is always 1, because each
                        // code stands for one pack. For example, adet 3 on a barcode row inserts
                        // the same Emanet object three times.
                        adet = adet == null ? 1 : adet;
                        if (adet > 1 && !string.IsNullOrEmpty(gtin)) adet = 1;
                        for (int i = 0; i < adet; i++)
                        {
                            Result resultKK = Tools.Insert<Emanet>(connection, emanet);
                            if (resultKK.State == ResultState.Success)
                            {
                                iOk += 1;
                            }
                            else
                            {
                                nOk += 1;
                            }
                        }
                        // The akibet row is written only for QR-coded deposits and uses
                        // emanet.EmanetId as it stands after the inserts.
                        if (emanet.EmanetKKId > 0)
                        {
                            Akibet ak = new Akibet();
                            ak.AkibetIlgiliTipi = (byte)Enums.AkibetIlgiliTipi.EmanetAna;
                            ak.AkibetTarihi = emanet.EmanetIslemTarihi;
                            ak.AkibetTipi = (byte)Enums.akibettipi.EmanetVerme;
                            ak.AkibetIlgiliId = emanet.EmanetId;
                            ak.AkibetKKId = emanet.EmanetKKId;
                            Tools.Insert<Akibet>(connection, ak);
                        }
                        lblSayi.Text = String.Format("({0} / {1})", iOk, nOk);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("Emanet Aktarımında Hata oldu " + er.Message);
                    }
                }
                chkEmanetleriAl.Text += lblSayi.Text;
                chkEmanetleriAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Emanetler Alındı:({1}/{2}){0};", DateTime.Now, iOk, nOk));
                DurumKaydet("Devam");
            }
            #endregion

            // Clean-up clears every old-id link: RxYanCariId, RxReceteyiAlanId,
            // EldenAna.RxDoktorId, the depot markers and DoktorMerkezId. After it runs, the steps
            // that match on those links find nothing, so it belongs after every step that needs
            // them.
            if (chkTemizle.Checked)
            {
                StringBuilder bld = new StringBuilder();
                bld.Append(" update ReceteAna set RxYanCariId = 0,RxReceteyiAlanId=0;");
                bld.Append(" update EldenAna set RxDoktorId = 0,RxYanCariId=0;");
                bld.Append(" update Depo set DepoAdresi = '';");
                bld.Append(" update Doktor set DoktorMerkezId = null;");
                Tools.Execute(connection, bld.ToString());
                chkTemizle.ForeColor = Color.Green;
            }

            // EmanetAdetDuzelt runs on every completed pass, whether or not deposits were ticked.
            // After it, the buttons come back, a final timestamp entry is logged and the status is
            // saved as "Bitti".
            EmanetAdetDuzelt(connection);
            DugmeleriGeriVer();
            mesajlar.Append(String.Format("{0}", DateTime.Now));
            DurumKaydet("Bitti");
        }
        #endregion

        /// <summary>
        /// Disposes components when it is set, then lets the base class dispose the inherited
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: adds the "Parçala" label and nmrParcala to the inherited groupBox2 and
        /// hooks btnAktar's Click event. Layout is suspended around the changes and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.label17 = new System.Windows.Forms.Label();
            this.nmrParcala = new System.Windows.Forms.NumericUpDown();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrParcala)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAktar
            // 
            this.btnAktar.Click += new System.EventHandler(this.btnAktar_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.nmrParcala);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.label17.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label17.Location = new System.Drawing.Point(6, 72);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 20);
            this.label17.TabIndex = 24;
            this.label17.Text = "Parçala";
            // 
            // nmrParcala
            // 
            this.nmrParcala.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.nmrParcala.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.nmrParcala.Location = new System.Drawing.Point(78, 70);
            this.nmrParcala.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmrParcala.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrParcala.Name = "nmrParcala";
            this.nmrParcala.Size = new System.Drawing.Size(60, 26);
            this.nmrParcala.TabIndex = 25;
            this.nmrParcala.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // EczanemAktar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EczanemAktar";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrParcala)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
