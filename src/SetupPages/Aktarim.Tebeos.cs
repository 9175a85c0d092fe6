/*
 * Copies data from a source SQL Server database into a target database on a worker thread, while
 * the UI thread shows the elapsed time. Clicking the transfer button starts TebeosAktarimProcess
 * on a new thread and a one-second WinForms timer that reads the shared stopwatch sw. The process
 * builds two connections from text boxes and then runs each checked step in a fixed order: reset,
 * own record, Musteri, Depo, Eczaneler, debts, doctors, stock, Emanet, and finally
 * EmanetAdetDuzelt. Later steps rely on earlier ones: the product list loaded first serves the
 * stock and Emanet lookups, the Musteri list built while inserting feeds Emanet, and debt rows are
 * built from Musteri rows already in the target. Each step appends timestamped entries to
 * mesajlar, calls DurumKaydet, and reports counts through lblTBToplam, lblTBSayi and the colour
 * and text of its check box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TalreTo.SetupPages
{
    public partial class Aktarim : MyUserControl, ISetupPage
    {
        #region Tebeos

        #region View



        /// <summary>
        /// Starts a transfer run. The work happens on a separate thread, so this handler returns at
        /// once while the timer keeps the clock label moving on the UI thread.
        /// </summary>
        private void btnTebeosAktar_Click(object sender, EventArgs e)
        {
            bool fark = false;
            string nereden = "";
            if (fark)
            {
                MessageBox.Show(nereden, " Bir Mantıksızlık var ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The thread is only created here; it is started after the timer handler and
                // button states are set up, so the first tick already has a thread to pass along.
                Thread myThread = new Thread(TebeosAktarimProcess);
                // A WinForms timer raises Tick on the UI thread, so the handler can set lblTBZaman
                // directly; 1000 ms gives one update per second.
                var timer = new System.Windows.Forms.Timer();
                timer.Interval = 1000;
                timer.Tick += (snd, earg) =>
                {
                    // Each part is zero-padded by prefixing "0" and keeping the last two
                    // characters: 5 minutes gives "05" → "05", 12 minutes gives "012" → "12", so 1
                    // h 5 m 9 s shows as 01:05:09. Hours is the TimeSpan hours component (0–23),
                    // so whole days are not shown.
                    string h = "0" + sw.Elapsed.Hours.ToString();
                    string m = "0" + sw.Elapsed.Minutes.ToString();
                    string s = "0" + sw.Elapsed.Seconds.ToString();
                    lblTebeosZaman.Text = h.Substring(h.Length - 2, 2) + ":" + m.Substring(m.Length - 2, 2) + ":" + s.Substring(s.Length - 2, 2);
                    // SaatiDurdur gets the thread and the timer on every tick, after the label has
                    // been written, so the last time drawn is the one computed just before it
                    // runs.
                    SaatiDurdur(myThread, timer);
                };
                // All setup buttons are disabled before the thread starts; the last lines of
                // TebeosAktarimProcess enable them again.
                ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
                myThread.Start();
                // Each run times itself from zero; the stopwatch is stopped when the thread ends.
                sw.Restart();
                timer.Start();
                btnTebeosAktar.Enabled = false;
            }


        }

        #endregion

        #region Programic
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil, and null stays null. Every use below wraps the result in '…'.
        /// </summary>
        private static string SqlKacis(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Runs on the worker thread. Each step checks the Select result's State and Data; a failed
        /// step colours its box red but does not stop the later steps, and per-row insert failures
        /// are counted instead of aborting the loop.
        /// </summary>
        private void TebeosAktarimProcess()
        {
            mesajlar.Append(string.Format("Tebeos Başladı:{0};", DateTime.Now));
            DurumKaydet("Devam");
            // The first connection is the source and the second the target; every Select and
            // Insert below is handed one of these two objects, so which database a step touches is
            // decided by the argument it passes.
            var connectionTB = new System.Data.SqlClient.SqlConnection(txtTBConnectionString.Text);
            var connectionSelravik = new System.Data.SqlClient.SqlConnection(txtTBSelravikConnectionString.Text);
            // The reset runs before anything is read from the target, so the product list and all
            // later inserts see the reset database.
            if (chkTBVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(connectionSelravik);
                chkTBVeritabaniSifirlansin.ForeColor = Color.Green;
            }

            #region Urunleri al
            // The product list is read from the target, not the source. The indexer takes a string
            // and returns a list of matches, and the constructor is given "BarkodAdi". The left
            // join keeps products without a barcode as rows with empty barcode columns.
            AList<UrunBarkodBilesim, string> urunler = new AList<UrunBarkodBilesim, string>("BarkodAdi");
            string urunlerSql = @"select * from Urun left join Barkod on BarkodUrunId = UrunId";
            var result0 = Tools.Select<UrunBarkodBilesim>(connectionSelravik, urunlerSql);
            // If the query fails, the list stays empty: stock rows then match no product and
            // Emanet error rows show an empty product name.
            if (result0.State == ResultState.Success && result0.Data != null)
            {
                foreach (var item in result0.Data)
                {
                    urunler.Add(item);
                }
            }
            #endregion

            #region Eczaneyi al
            if (chkTBKendimiAl.Checked)
            {

                // The eczacı name is split at its last space by reversing the string: for "X Y Z"
                // the reversed text is "Z Y X", its first space gives the surname "Z" and the rest
                // "X Y" becomes the first name. With no space NULLIF turns charindex 0 into NULL,
                // so the first name is NULL and the surname is an empty string. The phone is
                // reduced as in the Musteri query below.
                string eczaneSql = string.Format(@"select
 
ECZANE_ADI as EczanemAdi, 
REVERSE(RIGHT(REVERSE (ECZACI_ADI_SOYADI), len(ECZACI_ADI_SOYADI)- NULLIF(charindex(' ', REVERSE(ECZACI_ADI_SOYADI)),0))) as EczanemEczaciAdi,
reverse(rtrim(substring(reverse(ECZACI_ADI_SOYADI), 1, charindex(' ', reverse (ECZACI_ADI_SOYADI))))) as EczanemEczaciSoyadi, 
GLN_NO as EczanemGLN, 
SGK_SIFRE as EczanemSgkSifre, 
KURUM_KOD as EczanemSgkSicil, 
ITS_KULLANICI as EczanemITSKullaniciAdi, 
ITS_SIFRE as EczanemITSSifre, 
TCKIMLIK as EczanemTCKN, 
RIGHT(replace(replace(replace(replace(ECZANE_TELEFONU,' ',''),'(',''),')',''),'+',''),10) as EczanemTelIs 
from ISLETME_TANIMI");

                var resultEczane = Tools.Select<Eczanem>(connectionTB, eczaneSql);
                // At least one row is required, and only the first row is used even when
                // ISLETME_TANIMI holds several.
                if (resultEczane.State == ResultState.Success && resultEczane.Data != null && resultEczane.Data.Count > 0)
                {
                    var yeniEczane = resultEczane.Data[0];
                    // Tools.Eczanem is set before the insert, so it holds the source values even
                    // when the insert into the target fails.
                    Tools.Eczanem = yeniEczane;
                    var result2 = Tools.Insert(connectionSelravik, yeniEczane);
                    if (result2.State == ResultState.Success)
                    {
                        // Success is marked by appending to whatever text the box already has.
                        chkTBKendimiAl.Text += "(1)";
                        chkTBKendimiAl.ForeColor = Color.Green;
                        mesajlar.Append(string.Format("Kemdimi Aldım:{0};", DateTime.Now));
                    }
                    else
                    {
                        // Both failure paths of this step set BackColor, while the other steps
                        // signal failure through ForeColor.
                        chkTBKendimiAl.BackColor = Color.Red;
                        mesajlar.Append(string.Format("Kendimi Alamadım:{0};", DateTime.Now));
                    }
                }
                else
                {
                    chkTBKendimiAl.BackColor = Color.Red;
                    mesajlar.Append(string.Format("Kendimi Alamadım:{0};", DateTime.Now));
                }
            }
            #endregion

            DurumKaydet("Devam");
            #region Hastalar
            // Only rows that were inserted into the target are added, keyed by MusteriMerkezId
            // (the source HASTA_ID), so the Emanet step can only find customers that made it
            // across in this run.
            AList<Musteri, int> musteriler = new AList<Musteri, int>("MusteriMerkezId");
            // Names are cut to 25 characters and the TC number to 11. Each phone has spaces,
            // parentheses and '+' removed and keeps its last 10 characters: "+90 (123) 456 78 90"
            // → "901234567890" → "1234567890". The cash debt is sum(borc) − sum(alacak) from
            // ODEME_PLANI rounded to 2 places, and is NULL when the patient has no rows there.
            // Rows whose HASTA_ADI is empty or NULL are excluded, since a comparison with NULL is
            // not true.
            string musteriSql = string.Format(@"select 
h.HASTA_ID as MusteriMerkezId, 
SUBSTRING(h.HASTA_ADI,1,25) as MusteriAdi,  
SUBSTRING(h.HASTA_SOYADI,1,25) as MusteriSoyadi,  
SUBSTRING(h.HASTA_TCKIMLIK,1,11) as MusteriTCKN,  
RIGHT(replace(replace(replace(replace(h.HASTA_TLF_EV,' ',''),'(',''),')',''),'+',''),10) as MusteriTelEv, 
RIGHT(replace(replace(replace(replace(h.HASTA_TLF_IS,' ',''),'(',''),')',''),'+',''),10) as MusteriTelIs, 
RIGHT(replace(replace(replace(replace(h.HASTA_TLF_CEP,' ',''),'(',''),')',''),'+',''),10) as MusteriTelCep,  
RIGHT(replace(replace(replace(replace(h.HASTA_FAX,' ',''),'(',''),')',''),'+',''),10) as MusteriTelFax,  
h.HASTA_ADRES1 as MusteriAdresi, 
cast(round((select  sum(op.borc)-sum(op.alacak)  from ODEME_PLANI op where op.KIME_ID = h.HASTA_ID  )  ,2) as numeric(18,2)) as MusteriNakitBorc  
from HASTA h 
where h.HASTA_ADI<>'' ");
            // The query text is built whether or not the box is checked; it is only run when it
            // is.
            if (chkTBHastalariAl.Checked)
            {
                mesajlar.Append(string.Format("Hastalar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int count = 0;
                int error = 0;

                var result2 = Tools.Select<Musteri>(connectionTB, musteriSql);
                if (result2.State == ResultState.Success && result2.Data != null)
                {
                    // The total is shown before the loop, and lblTBSayi is rewritten after every
                    // row as (inserted / failed).
                    lblTBToplam.Text = string.Format("Toplam Hasta : {0}", result2.Data.Count);
                    foreach (var item in result2.Data)
                    {
                        var result3 = Tools.Insert(connectionSelravik, item);
                        if (result3.State == ResultState.Success)
                        {
                            musteriler.Add(item);
                            count++;
                        }
                        else
                        {
                            error++;
                        }
                        lblTBSayi.Text = string.Format("({0} / {1})", count, error);
                    }
                    // The box keeps the final counts by copying the label text before it is
                    // cleared at the end of the run.
                    chkTBHastalariAl.Text = "Hst " + lblTBSayi.Text;
                    chkTBHastalariAl.ForeColor = Color.Green;
                }
                else
                {
                    chkTBHastalariAl.ForeColor = Color.Red;
                }
                // The format puts the time in {0} and the counts in {1} and {2}, so the entry
                // reads with counts first, for example "(120/3)" followed by the time.
                mesajlar.Append(string.Format("Hastalar ALındı:({1}/{2}){0};", DateTime.Now, count, error));
                DurumKaydet("Devam");
            }
            #endregion

            #region Depo
            if (chkTBDepolariAl.Checked)
            {
                mesajlar.Append(string.Format("Depolar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");

                // The WHERE on SIFRE tests a column from the left-joined table, so depots without
                // a SERVIS_USERS row carrying a password are dropped, and a depot with two such
                // rows produces two Depo records.
                string sql = string.Format(@"select 
depo.DEPO_ADI as DepoAdi, 
depo.GLN_NO as DepoGLN, 
SERVIS_USERS.ECZANE as DepoEczaneKodu, 
SERVIS_USERS.KULLANICI as DepoKullaniciKodu, 
SERVIS_USERS.SIFRE as DepoSifre  
from DEPO 
left join SERVIS_USERS on depo.DEPO_ID = SERVIS_USERS.DEPO_ID where SIFRE is not null
");
                var result4 = Tools.Select<Depo>(connectionTB, sql);
                int count = 0;
                int error = 0;
                if (result4.State == ResultState.Success && result4.Data != null)
                {
                    // A successful query with zero rows still turns this box green with "(0 / 0)".
                    lblTBToplam.Text = string.Format("Toplam Depo : {0}", result4.Data.Count);
                    foreach (var item in result4.Data)
                    {

                        var result5 = Tools.Insert(connectionSelravik, item);
                        if (result5.State == ResultState.Success)
                        {
                            count++;
                        }
                        else
                        {
                            error++;
                        }
                        lblTBSayi.Text = string.Format("({0} / {1})", count, error);

                    }
                    chkTBDepolariAl.ForeColor = Color.Green;
                    chkTBDepolariAl.Text = "Depo " + lblTBSayi.Text;
                }
                else
                {
                    chkTBDepolariAl.ForeColor = Color.Red;
                }
                mesajlar.Append(string.Format("Depolar Alındı:({1}/{2}){0};", DateTime.Now, count, error));
                DurumKaydet("Devam");
            }
            #endregion

            #region Eczaneler
            if (chkTBEczaneleriAl.Checked)
            {
                mesajlar.Append(string.Format("Hastalar ALındı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Pharmacy and pharmacist names are upper-cased in the query before they reach the
                // target.
                string sql = string.Format(@"select 
upper(ECZANE_ADI) as EczaneAdi, 
upper(ECZACI_ADI) as EczaneEczaciAdi, 
upper(ECZACI_SOYADI) as EczaneEczaciSoyadi, 
GLN_NO  as EczaneGLN 
from ECZANE
");
                int count = 0;
                int error = 0;
                var result4 = Tools.Select<Eczaneler>(connectionTB, sql);
                // Here an empty result counts as failure and turns the box red, unlike the Depo
                // step.
                if (result4.State == ResultState.Success && result4.Data != null && result4.Data.Count > 0)
                {
                    lblTBToplam.Text = string.Format("Toplam : {0}", result4.Data.Count);
                    foreach (var item in result4.Data)
                    {

                        var result5 = Tools.Insert(connectionSelravik, item);
                        if (result5.State == ResultState.Success)
                        {
                            count++;
                        }
                        else
                        {
                            error++;
                        }
                        lblTBSayi.Text = string.Format("({0} / {1})", count, error);

                    }
                    chkTBEczaneleriAl.Text = "Eczane " + lblTBSayi.Text;
                    chkTBEczaneleriAl.ForeColor = Color.Green;
                }
                else
                {
                    chkTBEczaneleriAl.ForeColor = Color.Red;
                }
                mesajlar.Append(string.Format("Hastalar ALındı:({1}/{2}){0};", DateTime.Now, count, error));
                DurumKaydet("Devam");
            }
            #endregion

            #region Borçlar
            if (chkTBBorclariAl.Checked)
            {
                mesajlar.Append(string.Format("Borçlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int count = 0;
                int error = 0;
                // The source of the debts is the target's own Musteri table, so it includes
                // balances written by the Musteri step of this run as well as rows already there.
                // Each customer with a balance above zero becomes one ParaYazma row of type 1,
                // dated by the target server's clock: a balance of 150.00 gives one row of 150.00
                // with the name plus the fixed suffix as description. Zero, negative and NULL
                // balances are skipped.
                string sql = @"
select 
cast(1 as tinyint) as  ParaIlgiliTipi, 
MusteriId as ParaIlgiliId, 
GETDATE() as ParaIslemTarihi , 
MusteriNakitBorc as ParaTutar,
MusteriAdiSoyadi + ' DİĞER PROGRAMDAN GEÇEN' as ParaAciklama, 
cast(0 as bit) as ParaSilme
from Musteri where MusteriNakitBorc > 0 ";
                // Reading and inserting both go through the target connection; the source database
                // is not used in this step.
                var result6 = Tools.Select<ParaYazma>(connectionSelravik, sql);
                if (result6.State == ResultState.Success && result6.Data != null)
                {
                    lblTBToplam.Text = "Toplam Borçlu :" + result6.Data.Count;
                    foreach (var item in result6.Data)
                    {
                        var result7 = Tools.Insert(connectionSelravik, item);
                        if (result7.State == ResultState.Success)
                        {
                            count++;
                        }
                        else
                        {
                            error++;
                        }
                        lblTBSayi.Text = string.Format("({0} / {1})", count, error);

                    }
                    chkTBBorclariAl.ForeColor = Color.Green;
                    chkTBBorclariAl.Text = "Borç " + lblTBSayi.Text;
                }
                else
                {
                    chkTBBorclariAl.ForeColor = Color.Red;
                }

                mesajlar.Append(string.Format("Borçlar ALındı:({1}/{2}){0};", DateTime.Now, count, error));
                DurumKaydet("Devam");
            }
            #endregion

            #region Doktorlar
            if (chkTBDoktorAl.Checked)
            {
                mesajlar.Append(string.Format("Doktorlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int count = 0;
                int error = 0;
                // The address joins three columns with '+'; under SQL Server's default
                // CONCAT_NULL_YIELDS_NULL setting, one NULL part makes the whole address NULL.
                string sql = @"
SELECT 
	   DOKTOR_ID as DoktorMerkezId		      
      ,DOKTOR_DIP_NO as	DoktorDipNo
      ,DOKTOR_ADI as DoktorAdi
      ,DOKTOR_SOYADI as	DoktorSoyadi	      
      ,DOKTOR_TESCIL_NO	as DoktorDipTesNo
      ,DOKTOR_TCKIMLIK_NO as DoktorTCKN
      ,DOKTOR_ADRES1 +' '+DOKTOR_ADRES2	+' '+DOKTOR_ADRES3 as   DoktorAdresi 
  FROM DOKTOR
";
                var result8 = Tools.Select<Doktor>(connectionTB, sql);
                // A failed query has no else branch here, so the box keeps its previous colour and
                // only the log entry records zero counts.
                if (result8.State == ResultState.Success && result8.Data != null)
                {
                    lblTBToplam.Text = "Toplam Doktor:" + result8.Data.Count;
                    foreach (var item in result8.Data)
                    {
                        var result9 = Tools.Insert(connectionSelravik, item);
                        if (result9.State == ResultState.Success)
                        {
                            count++;
                        }
                        else
                        {
                            error++;
                        }
                        lblTBSayi.Text = string.Format("({0} / {1})", count, error);

                    }
                    chkTBDoktorAl.ForeColor = Color.Green;
                    chkTBDoktorAl.Text = "Doktor:" + lblTBSayi.Text;
                }
                mesajlar.Append(string.Format("Doktorlar Alındı:({1}/{2}){0};", DateTime.Now, count, error));
                DurumKaydet("Devam");
            }
            #endregion

            #region Stoklar
            if (chkTBStoklariAl.Checked)
            {
                mesajlar.Append(string.Format("Stoklar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int count = 0;
                int error = 0;
                string sql = string.Format(@"
                                            select 
                                            GTIN, 
                                            SN,
                                            XD,
                                            BN
                                            from KAREKOD_RAF
");
                var result10 = Tools.Select<Karekod>(connectionTB, sql);
                // Everything below, including the update of shelf counts and the barcode-based
                // stock, runs only when KAREKOD_RAF returns at least one row; otherwise the whole
                // stock step is marked red.
                if (result10.State == ResultState.Success && result10.Data.Count > 0)
                {
                    lblTBToplam.Text = "Toplam Karekod:" + result10.Data.Count;
                    foreach (var item in result10.Data)
                    {
                        #region Urunsuz
                        List<UrunBarkodBilesim> temp = null;
                        try
                        {
                            // The first character of the GTIN is dropped before the product
                            // lookup: a 14-character GTIN "0" + 13 digits is looked up by its
                            // 13-digit barcode. A null or empty GTIN throws, the row's values are
                            // shown in a message box, and temp stays null.
                            temp = urunler[item.GTIN.Substring(1, item.GTIN.Length - 1)];
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Üründe bir sıkıntı var \n{0}\nGTIN:{1}\nSN:{2}\nXD:{3}\nBN:{4}", ex.Message, item.GTIN, item.SN, item.XD, item.BN));
                        }
                        // KKUrunId and the Aktif status are set only when a product matches; otherwise
                        // the code is inserted with the defaults of Karekod.
                        if (temp != null && temp.Count > 0)
                        {
                            item.KKUrunId = temp[0].UrunId;
                            item.KKDurum = (byte)Enums.KarekodDurumu.Aktif;
                        }
                        #endregion
                        // The code is inserted whether or not a product matched, so unmatched
                        // codes still count toward the inserted total.
                        var result11 = Tools.Insert(connectionSelravik, item);
                        if (result11.State == ResultState.Success)
                        {
                            count++;
                        }
                        else
                        {
                            error++;
                        }
                        lblTBSayi.Text = string.Format("({0} / {1})", count, error);

                    }

                    mesajlar.Append(string.Format("Stoklar Alındı:({1}/{2}){0};", DateTime.Now, count, error));
                    DurumKaydet("Devam");
                    #region Ürün Rafı Kontrolü Update
                    // Sets shelf stock to the number of Karekod rows per product, counting every
                    // row in the target and not only those added in this run. Tools.Execute returns
                    // -999 on failure, and the stock must then be counted from the QR codes in the
                    // program.
                    var result12 = Tools.Execute(connectionSelravik, "update urun set UrunStokRaf=(select count(*) from Karekod where karekod.KKUrunId=urun.UrunId) where UrunId in(select distinct KKUrunId from Karekod)");
                    if (result12 == -999)
                    {
                        MessageBox.Show("Stok Adetlerini Güncelleyemedim. Programda karekoddan stok say yapılmalıdır.");
                    }
                    #endregion
                    #region Barkodlular
                    mesajlar.Append(string.Format("Barkodlu Stok Başladı:{0};", DateTime.Now));
                    DurumKaydet("Devam");
                    // Selects source products that have no row in KAREKOD_RAF and a positive
                    // stock. The left join keeps products without a barcode as rows with a NULL
                    // BARKOD, which are counted as not found; a product with several barcodes
                    // yields one row per barcode, each carrying the same stock.
                    string barkodlularSql = @"
    select b.BARKOD,u.STOK_MIKTAR from URUN u
    left join BARKOD b on b.URUN_ID=u.URUN_ID
    where u.URUN_ID not in(select URUN_ID from KAREKOD_RAF) and u.STOK_MIKTAR>0
";
                    // A failed query leaves the table null, whether Select throws or returns null;
                    // no stock is then written and the box turns red.
                    DataTable barkodlarTable = null;
                    try
                    {
                        barkodlarTable = Tools.Select(connectionTB, barkodlularSql);
                    }
                    catch (Exception)
                    {
                    }

                    StringBuilder updater = new StringBuilder();
                    lblTBToplam.Text = "Toplam Barkodlu:" + (barkodlarTable != null ? barkodlarTable.Rows.Count : 0);
                    int urunBulunan = 0;
                    int urunBulunmayan = 0;
                    // Substituting an empty table when the query failed makes the loop run zero
                    // times.
                    foreach (DataRow row in (barkodlarTable ?? new DataTable()).Rows)
                    {
                        string barkod = RowToString(row, "BARKOD");
                        int? stokMiktar = RowToInt(row, "STOK_MIKTAR");
                        if (!string.IsNullOrEmpty(barkod))
                        {
                            // Each statement sets the stock of the first target product whose
                            // BarkodAdi equals the barcode: barcode B with STOK_MIKTAR 7 gives
                            // "update Urun set UrunStokRaf=7 where UrunId=(select top 1
                            // BarkodUrunId from Barkod where BarkodAdi='B'); ". A NULL stock
                            // writes 0. When no barcode matches, the subquery is NULL and nothing
                            // is updated, yet the row is still counted as found.
                            updater.Append(string.Format("update Urun set UrunStokRaf={0} where UrunId=(select top 1 BarkodUrunId from Barkod where BarkodAdi='{1}'); ", stokMiktar != null ? stokMiktar.Value : 0, SqlKacis(barkod)));
                            urunBulunan++;
                        }
                        else
                        {
                            urunBulunmayan++;
                        }
                        lblTBSayi.Text = string.Format("({0} / {1})", urunBulunan, urunBulunmayan);
                    }

                    // An empty batch has nothing to run; a failed one returns -999.
                    var barkodUpdateres = updater.Length > 0 ? Tools.Execute(connectionSelravik, updater.ToString()) : 0;

                    chkTBStoklariAl.Text = "Stk:" + lblTBSayi.Text;
                    // Green requires both a table from the source and a batch result other than
                    // -999; an empty batch gives 0 and so still counts as success.
                    chkTBStoklariAl.ForeColor = barkodlarTable != null && barkodUpdateres != -999 ? Color.Green : Color.Red;
                    mesajlar.Append(string.Format("Barkodlular Alındı:({1}/{2}){0};", DateTime.Now, urunBulunan, urunBulunmayan));
                    DurumKaydet("Devam");
                    #endregion
                }
                else
                {
                    chkTBStoklariAl.ForeColor = Color.Red;
                }





            }
            #endregion

            #region Emanetler
            if (chkTBEmanetleriAl.Checked)
            {
                // This outer try catches errors outside the per-row handling, such as a failing
                // query; such an error shows a message box and leaves the box colour unchanged.
                try
                {
                    #region Hastalar alınmadan emanet alınmasın.
                    // The check is on the Musteri box being ticked for this run, not on how many
                    // customers were inserted.
                    if (chkTBHastalariAl.Checked)//Hastalar alınmış
                    {
              
                    #endregion

                    mesajlar.Append(string.Format("Emanetler Başladı:{0};", DateTime.Now));
                    DurumKaydet("Devam");
                    int count = 0;
                    int emanetCount = 0;
                    int nocount = 0;
                    int emanetNocount = 0;
                    // The WHERE on BARKOD_ESKIYENI tests the left-joined BARKOD table, so only
                    // Emanet rows that have a barcode flagged 'Y' remain. Each matching
                    // KAREKOD_ISLEM row gives its own output row, and a record with no match there
                    // has a NULL KAREKOD.
                    string sql = @"
            SELECT 
            e.HASTA_ID as TebeosHastaId,
            b.BARKOD,
            ki.DIMBARKOD as KAREKOD,
            KAYIT_TRH  as TARIH,
h.HASTA_ADI as MusteriAdi,
h.HASTA_SOYADI as MusteriSoyadi,
h.HASTA_TCKIMLIK as MusteriTCKN
            FROM EMANET e
              left join BARKOD b on b.URUN_ID=e.URUN_ID
              left join KAREKOD_ISLEM ki on ki.EMANET_ID = e.EMANET_ID
left join HASTA h on h.Hasta_Id=e.Hasta_Id
              where b.BARKOD_ESKIYENI='Y'";

                        // This overload returns a DataTable rather than a result object; a null
                        // table is the only failure signal checked.
                        var result14 = Tools.Select(connectionTB, sql);
                    if (result14 != null)
                    {
                        lblTBToplam.Text = "Toplam Emanet:" + result14.Rows.Count;

                        // Rows that could not be written are collected here with the customer,
                        // product, barcode, code, date and reason, and are shown in a list window
                        // after the loop.
                        DataTable ErrEmanets = new DataTable();
                        ErrEmanets.Columns.Add("MusteriAdi");
                        ErrEmanets.Columns.Add("EmanetUrunAdi");
                        ErrEmanets.Columns.Add("Barkod");
                        ErrEmanets.Columns.Add("Karekod");
                        ErrEmanets.Columns.Add("Tarih");
                        ErrEmanets.Columns.Add("Message");

                        
                        foreach (DataRow item in result14.Rows)
                        {
                            string KARECODE = RowToString(item, "KAREKOD");

                            int? HASTAMERKEZIID = RowToInt(item, "TebeosHastaId");
                            var hastaTCKN = Tools.RowToString(item["MusteriTCKN"]);
                            var musteriadi = Tools.RowToString(item["MusteriAdi"]);
                            var musterisoyadi = Tools.RowToString(item["MusteriSoyadi"]);
                            string BARKOD = RowToString(item, "BARKOD");

                            DateTime? Tarih = RowToDatetime(item, "TARIH");

                            try
                            {
                                Karekod k = null;
                                bool karekodYazildi = false;
                                if (!string.IsNullOrEmpty(KARECODE))
                                {
                                    // A non-empty QR code is parsed into GTIN, SN, XD and BN. If
                                    // the target already has that code, it is marked SATILDI and
                                    // its record is reused. Otherwise the parsed code is inserted
                                    // as sold. A row with an empty KAREKOD never sets karekodYazildi, so
                                    // it is neither counted nor listed among the failed items.
                                    k = Yardimcilar.KarekodCozumle(KARECODE);

                                    var mevcutKarekod = Tools.Select<Karekod>(connectionSelravik, string.Format("select * from KAREKOD where GTIN='{0}' AND SN='{1}' AND XD='{2}' and BN='{3}'", SqlKacis(k.GTIN), SqlKacis(k.SN), SqlKacis(k.XD), SqlKacis(k.BN)));
                                    k.KKDurum = (int)KKDurumEnum.SATILDI;
                                    if (mevcutKarekod.State == ResultState.Success && mevcutKarekod.Data != null && mevcutKarekod.Data.Count > 0)//İçerde varsa Update et
                                    {

                                        k = mevcutKarekod.Data[0];// aynı karekodun karekod id si kapacak.
                                        k.KKDurum = (int)KKDurumEnum.SATILDI;
                                        karekodYazildi = Tools.Execute(connectionSelravik, string.Format("UPDATE KAREKOD SET KKDurum={1}  WHERE KKID={0} ", k.KKId, k.KKDurum)) != -999;
                                    }
                                    else//içerde karekod yoksa kendi kendine karekodeu satış olarak ekle
                                    {


                                        var eklemeSonucu = Tools.Insert(connectionSelravik, k);
                                        if (eklemeSonucu.State == ResultState.Success)
                                            karekodYazildi = true;

                                    }

                                }



                                // The product is looked up only to fill the name column of error
                                // rows; the Emanet record itself takes its product id from the
                                // Karekod.
                                var result15 = urunler[BARKOD];
                                var urunT = result15 != null && result15.Count > 0 ? result15[0] : null;
                                // The Emanet record is attempted only when its code was written or
                                // marked sold, so rows without a code never produce one.
                                if (karekodYazildi)
                                {
                                    count++;
                                    var emanet = new Emanet();

                                    if (HASTAMERKEZIID != null)
                                    {
                                        List<Musteri> musteri = null;
                                        // While musteriler has any entry, a customer is matched
                                        // only through it, by source id; the target is searched by
                                        // TC number, or by first and last name when the TC number
                                        // is blank, only when the list is empty.
                                        if (musteriler != null && musteriler.Count > 0)
                                        {
                                            musteri = musteriler[HASTAMERKEZIID.Value];
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(hastaTCKN.Trim()))
                                            {
                                                musteri = Tools.Select<Musteri>(connectionSelravik, string.Format("Select * from Musteri where  MusteriTCKN='{0}' ", SqlKacis(hastaTCKN))).Data;
                                            }
                                            else
                                            {
                                                musteri = Tools.Select<Musteri>(connectionSelravik, string.Format("Select * from Musteri where MusteriAdi='{0}' AND MusteriSoyadi='{1}'", SqlKacis(musteriadi), SqlKacis(musterisoyadi))).Data;

                                            }
                                        }


                                        if (musteri != null && musteri.Count > 0)
                                        {
                                            // When several customers match, the first one is used.
                                            var res = musteri[0];
                                            emanet.EmanetMusteriId = res.MusteriId;
                                            emanet.EmanetYanCariId = 0;

                                            // EmanetUrunId is set only when the Karekod carries a
                                            // product id; otherwise the Emanet keeps its default.
                                            if (k.KKUrunId!=null)
                                            {
                                                emanet.EmanetUrunId = k.KKUrunId.Value;

                                            }

                                            // A missing source date falls back to the current time
                                            // of this machine.
                                            emanet.EmanetIslemTarihi = Tarih != null ? Tarih.Value : DateTime.Now;
                                            emanet.EmanetIslemTipi = 0;
                                            emanet.EmanetIslemId = 0;
                                            emanet.EmanetSilme = false;
                                            if (k != null)
                                                emanet.EmanetKKId = k.KKId;

                                            var res2 = Tools.Insert(connectionSelravik, emanet);
                                            if (res2.State == ResultState.Success)
                                            {
                                                emanetCount++;
                                            }
                                            else
                                            {
                                                #region Error
                                                // An insert failure is listed with the customer's
                                                // name and the message returned by Insert.
                                                ErrEmanets.Rows.Add(res != null ? res.MusteriAdi + " " + res.MusteriSoyadi : "",
                                                                                         urunT != null ? urunT.UrunAdi : "",
                                                                                         BARKOD,
                                                                                         KARECODE,
                                                                                         Tarih,
                                                                                         res2.Message);
                                                #endregion
                                                emanetNocount++;
                                            }



                                        }
                                        else
                                        {
                                            #region Error
                                            // A source id with no matching customer is listed with
                                            // that id in place of a name.
                                            ErrEmanets.Rows.Add("Müşteri id:" + HASTAMERKEZIID.ToString(),
                                                                                     urunT != null ? urunT.UrunAdi : "",
                                                                                     BARKOD,
                                                                                     KARECODE,
                                                                                     Tarih,
                                                                                     "Müşteriler Listesinde Böyle bir müşteri yok");
                                            #endregion
                                            emanetNocount++;
                                        }
                                    }
                                    else
                                    {
                                        #region Error
                                        // This branch runs when the source row has no HASTA_ID; a
                                        // null int? prints as an empty string, so the first column
                                        // is just the prefix.
                                        ErrEmanets.Rows.Add("Müşteri id:" + HASTAMERKEZIID.ToString(),
                                                                                 urunT != null ? urunT.UrunAdi : "",
                                                                                 BARKOD,
                                                                                 KARECODE,
                                                                                 Tarih,
                                                                                 "Müşteriler Listesinde Böyle bir müşteri yok");
                                        #endregion
                                        emanetNocount++;
                                    }

                                }
                                else if (k != null)
                                {
                                    // The QR code was neither added nor marked sold, so the item is
                                    // counted and listed as failed.
                                    ErrEmanets.Rows.Add("Müşteri id:" + HASTAMERKEZIID.ToString(), urunT != null ? urunT.UrunAdi : "", BARKOD, KARECODE, Tarih, "Karekod Eklenemedi");
                                    nocount++;
                                }
                                // KK counts codes written against failed ones, EM counts Emanet
                                // records inserted against those that could not be.
                                lblTBSayi.Text = string.Format("KK({0} / {1}) EM({2} / {3})", count, nocount, emanetCount, emanetNocount);
                            }
                            catch (Exception ex)
                            {
                                // A row with a known patient id is listed with the patient's name, a
                                // row without one with an empty name. The message and stack trace
                                // become the reason column.
                                if (HASTAMERKEZIID != null)
                                {
                                    var result16 = musteriler[HASTAMERKEZIID.Value];
                                    Musteri musteri = null;
                                    if (result16 != null && result16.Count > 0)
                                    {
                                        musteri = result16[0];
                                    }
                                    var result17 = urunler[BARKOD];
                                    var urunT = result17 != null && result17.Count > 0 ? result17[0] : null;

                                    ErrEmanets.Rows.Add(musteri != null ? musteri.MusteriAdi + " " + musteri.MusteriSoyadi : "",
                                                                             urunT != null ? urunT.UrunAdi : "",
                                                                             BARKOD,
                                                                             KARECODE,
                                                                             Tarih,
                                                                             ex.Message + ";StackTrace=" + ex.StackTrace);
                                }
                                else
                                {
                                    ErrEmanets.Rows.Add("", "", BARKOD, KARECODE, Tarih, ex.Message + ";StackTrace=" + ex.StackTrace);
                                }

                            }
                        }
                        // The list window opens only when at least one row failed.
                        if (ErrEmanets.Rows.Count > 0)
                        {
                            ListForm lform = new ListForm();
                            lform.Text = "Eklenemeyen Emanetler";
                            lform.dataGridView1.DataSource = ErrEmanets;
                            lform.Show();

                        }

                        // The box turns green whenever the query returned a table, even if some
                        // rows are in the failure list.
                        chkTBEmanetleriAl.ForeColor = Color.Green;
                        chkTBEmanetleriAl.Text = "Emnt:" + lblTBSayi.Text;
                        mesajlar.Append(string.Format("Emanet Alındı:KK({1} / {2}) EM({3} / {4}){0};", DateTime.Now, count, nocount, emanetCount, emanetNocount));
                        DurumKaydet("Devam");

                    }
                    else
                    {
                        chkTBEmanetleriAl.ForeColor = Color.Red;
                    }
                        #region Hastalar alınmadan emanet alınmasın.
                    }
                    else
                    {
                        // Shown when Emanet is ticked without the Musteri step; nothing is read
                        // from the source in that case.
                        MessageBox.Show("Hastaları Almadan Emanetleri Alamazsınız");
                        chkTBEmanetleriAl.ForeColor = Color.Red;
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Emanetler Alınırken Hata Oluştu.\n" + ex.Message);
                }
                




            }
            #endregion

            // Runs after every transfer, whether or not the Emanet step was ticked or succeeded.
            EmanetAdetDuzelt(connectionSelravik);

            // The labels are cleared and the stopwatch stopped, so the clock label stops advancing
            // on the next tick; buttons are enabled again before the final "Tamamlandı" state is
            // saved.
            lblTBSayi.Text = "";
            lblTBToplam.Text = "";
            sw.Stop();
            btnTebeosAktar.Enabled = true;
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = true, Visible = true });
            DurumKaydet("Tamamlandı");
        }



        #endregion

        #endregion

        #region Farmakom
        /// <summary>
        /// Starts the Farmakom transfer, but first refuses a run that asks for Emanet records
        /// without the Hastalar step, since Emanet rows are matched to customers brought over in
        /// the same run.
        /// </summary>
        private void btnFarmakomAktar_Click(object sender, EventArgs e)
        {
            bool fark = false;
            string nereden = "";
            if (chkFMEmanetleriAl.Checked)
            {
                if (!chkFMHastalariAl.Checked)
                {
                    fark = true;
                    nereden = " Hastaları almadan Emanetleri alamam. ";
                }
            }
            if (fark)
            {
                MessageBox.Show(nereden, " Bir Mantıksızlık var ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Same thread-and-timer pattern as the Tebeos button, writing to lblFMZaman. Both
                // buttons restart the same sw field, so the two clocks always show one shared
                // stopwatch.
                Thread myThread = new Thread(FarmakomAktarimProcess);
                var timer = new System.Windows.Forms.Timer();
                timer.Interval = 1000;
                timer.Tick += (snd, earg) =>
                {
                    string h = "0" + sw.Elapsed.Hours.ToString();
                    string m = "0" + sw.Elapsed.Minutes.ToString();
                    string s = "0" + sw.Elapsed.Seconds.ToString();
                    lblFMZaman.Text = h.Substring(h.Length - 2, 2) + ":" + m.Substring(m.Length - 2, 2) + ":" + s.Substring(s.Length - 2, 2);
                    SaatiDurdur(myThread, timer);
                };
                ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
                myThread.Start();
                sw.Restart();
                timer.Start();
                btnFarmakomAktar.Enabled = false;
            }
        }
        #endregion
    }
}
