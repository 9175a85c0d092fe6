/*
 * Copies records from a source SQL Server database into the target database, one optional step per
 * checkbox, on a worker thread started by the Aktar button. TebeosAktarimProcess first builds a
 * barcode index of the target's products. It then runs the Eczanem, Musteri, Depo, Eczaneler,
 * ParaYazma, Doktor and Karekod steps in that order, then EmanetleriAl and EmanetAdetDuzelt.
 * Patients inserted in this run are gathered into an index keyed by their source id, which
 * EmanetleriAl uses to link held items to target customers. After each step a line is appended to
 * mesajlar and saved with DurumKaydet; lblToplam and lblSayi show counts, and each checkbox turns
 * green or red.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using System.Linq;
using TalreTo.Complexes;
using Tools = TalreTo.Tools;

namespace TalreTo.SetupPages.AktarimPage
{
    /// <summary>
    /// Controls, mesajlar, DurumKaydet, changeButtonState, DugmeleriGeriVer and the RowTo* helpers
    /// are not declared in this class, so they come from AktarimBase.
    /// </summary>
    public class TebeosAktar : AktarimBase
    {
        /// <summary>
        /// Released in Dispose; nothing in this class assigns it, so it stays null here.
        /// </summary>
        private IContainer components = null;
        public TebeosAktar()
        {
            InitializeComponent();
            lblAlinan.Text = "Tebeos";
            // Default source connection; the text box is read only when the worker starts, so the
            // user can edit it before pressing Aktar.
            txtAlinanConnection.Text = @"Server=.\SELRAVIKSQL;Database=Tebeos;Integrated Security=true;Min Pool Size = 0;Max Pool Size=200";
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; null stays null. Every value interpolated into SQL text in this
        /// class goes through it.
        /// </summary>
        private static string SqlKacis(string deger)
        {
            return deger?.Replace("'", "''");
        }
        private void btnAktar_Click(object sender, EventArgs e)
        {
            bool eksiklik = false;
            string hata = "";
            #region Eksiklik var mı yok mu
            if (eksiklik)
            {
                MessageBox.Show(hata, " Bir Mantıksızlık var ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The whole copy runs on this thread so the click handler returns at once.
                Thread ts = new Thread(new ThreadStart(TebeosAktarimProcess));
                // Every setup button is disabled before the worker starts; DugmeleriGeriVer at the
                // end of the worker gives them back. With no handler attached, nothing is
                // disabled.
                changeButtonState?.Invoke(SetupButtons.All, new ButtonState { Enable = false, Visible = true });
                ts.Start();
                btnAktar.Enabled = false;
            }
            #endregion

        }
        /// <summary>
        /// Step order matters: the barcode index is built before the stock and held-item steps use
        /// it, the patient step fills tumMusteriler before EmanetleriAl reads it, and the stock
        /// step writes Karekod rows that the held-item step then looks up and reuses.
        /// </summary>
        void TebeosAktarimProcess()
        {
            mesajlar.Append($"Tebeos Başladı:{DateTime.Now};");
            DurumKaydet($"Devam");
            SqlConnection AlinanConnection = new SqlConnection(txtAlinanConnection.Text);
            SqlConnection yazilacakConnection = new SqlConnection(txtSelravikConnection.Text);
            // Runs VeritabanıSıfırla on the target before any step writes to it.
            if (chkVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(yazilacakConnection);
                chkVeritabaniSifirlansin.ForeColor = Color.Green;
            }
            // Built once from the target's current products and shared by the stock and held-item
            // steps; no step in this method inserts products, so it stays valid for the whole run.
            AList<UrunBarkodBilesim, string> tumUrunBarkodlari = UrunBarkodIndeksi(yazilacakConnection);


            if (chkKendimiAl.Checked)
            {
                // The pharmacist's full name is split at its last space: for "ALI VELI KAYA" the
                // reversed string has its first space at position 5, so the name is the last
                // 13-5=8 reversed characters, "ALI VELI", and the surname is "KAYA". With no space
                // the name becomes NULL and the surname empty. The phone keeps its last 10
                // characters after spaces, brackets and plus signs are removed.
                string queryEczanem = string.Format(@"select
 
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
                Result<List<Eczanem>> sonucEczanem = Tools.Select<Eczanem>(AlinanConnection, queryEczanem);
                // Only the first source row is used, and Tools.Eczanem is set from it even if the
                // insert below fails.
                if (sonucEczanem.State == ResultState.Success && sonucEczanem.Data != null && sonucEczanem.Data.Count > 0)
                {
                    Eczanem eczanem = sonucEczanem.Data[0];
                    Tools.Eczanem = eczanem;
                    Result sonucKendimiAl = Tools.Insert<Eczanem>(yazilacakConnection, eczanem);
                    if (sonucKendimiAl.State == ResultState.Success)
                    {
                        // The marker is appended on each successful run, so repeated runs add
                        // another "(1)".
                        chkKendimiAl.Text += "(1)";
                        chkKendimiAl.ForeColor = Color.Green;
                        mesajlar.Append($"Kemdimi Aldım:{DateTime.Now};");
                    }
                    else
                    {
                        chkKendimiAl.BackColor = Color.Red;
                        mesajlar.Append($"Kendimi Alamadım:{DateTime.Now};");
                    }
                }
                else
                {
                    chkKendimiAl.BackColor = Color.Red;
                    mesajlar.Append($"Kendimi Alamadım:{DateTime.Now};");
                }
            }
            DurumKaydet("Devam");
            // Keyed by MusteriMerkezId, the source HASTA_ID, and filled only with patients whose
            // insert succeeded. When the patient step is unchecked it stays empty, and
            // EmanetleriAl then fills it from the target's Musteri table.
            AList<Musteri, int> tumMusteriler = new AList<Musteri, int>("MusteriMerkezId");
            // Names are cut to 25 characters and TCKN to 11; each phone is normalised like the
            // pharmacy phone. MusteriNakitBorc is the patient's total borc minus total alacak in
            // ODEME_PLANI rounded to 2 places, e.g. 150.456 - 50 = 100.46, and NULL when the
            // patient has no rows. Rows with an empty or NULL HASTA_ADI are skipped, as a
            // comparison with NULL is not true.
            string queryMusteri = string.Format(@"select 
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
            if (chkHastalariAl.Checked)
            {
                mesajlar.Append($"Hastalar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                int basarili = 0;
                int basarisiz = 0;
                Result<List<Musteri>> sonucHastalar = Tools.Select<Musteri>(AlinanConnection, queryMusteri);
                // An empty result still counts as success here and turns the box green with (0 /
                // 0).
                if (sonucHastalar.State == ResultState.Success && sonucHastalar.Data != null)
                {
                    lblToplam.Text = $"Toplam Hasta : {sonucHastalar.Data.Count}";
                    foreach (var hasta in sonucHastalar.Data)
                    {
                        Result sonucInsert = Tools.Insert<Musteri>(yazilacakConnection, hasta);
                        if (sonucInsert.State == ResultState.Success)
                        {
                            tumMusteriler.Add(hasta);
                            basarili++;
                        }
                        else
                        {
                            basarisiz++;
                        }
                        // Updated after every row so the label shows live counts of inserted and
                        // failed rows.
                        lblSayi.Text = $"({basarili} / {basarisiz})";
                    }
                    chkHastalariAl.Text = "Hst " + lblSayi.Text;
                    chkHastalariAl.ForeColor = Color.Green;
                }
                else
                {
                    chkHastalariAl.ForeColor = Color.Red;
                }
                mesajlar.Append($"Hastalar ALındı:({basarili}/{basarisiz}){DateTime.Now};");
                DurumKaydet("Devam");
            }

            if (chkDepolariAl.Checked)
            {
                mesajlar.Append($"Depolar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                #region Depolar 
                // The WHERE on SIFRE drops depots with no service-user row despite the left join,
                // and a depot with several service users yields one row for each.
                string queryDepo = string.Format(@"select 
depo.DEPO_ADI as DepoAdi, 
depo.GLN_NO as DepoGLN, 
SERVIS_USERS.ECZANE as DepoEczaneKodu, 
SERVIS_USERS.KULLANICI as DepoKullaniciKodu, 
SERVIS_USERS.SIFRE as DepoSifre  
from DEPO 
left join SERVIS_USERS on depo.DEPO_ID = SERVIS_USERS.DEPO_ID where SIFRE is not null
");
                Result<List<Depo>> sonucDepolar = Tools.Select<Depo>(AlinanConnection, queryDepo);
                int basarili = 0;
                int basarisiz = 0;
                if (sonucDepolar.State == ResultState.Success && sonucDepolar.Data != null)
                {
                    lblToplam.Text = $"Toplam Depo : {sonucDepolar.Data.Count}";
                    foreach (var depo in sonucDepolar.Data)
                    {
                        Result sonucInsert = Tools.Insert<Depo>(yazilacakConnection, depo);
                        if (sonucInsert.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            basarisiz++;
                        }
                        lblSayi.Text = $"({basarili} / {basarisiz})";
                    }
                    chkDepolariAl.ForeColor = Color.Green;
                    chkDepolariAl.Text = "Depo " + lblSayi.Text;
                }
                else
                {
                    chkDepolariAl.ForeColor = Color.Red;
                }
                // Overwrites the text set in the success branch, so the counts are shown whatever
                // the result.
                chkDepolariAl.Text = $"Depo ({basarili} / {basarisiz})";
                mesajlar.Append($"Depolar Alındı:({basarili}/{basarisiz}){DateTime.Now};");
                DurumKaydet("Devam");
                #endregion
            }

            if (chkEczaneleriAl.Checked)
            {
                mesajlar.Append($"Hastalar ALındı:{DateTime.Now};");
                DurumKaydet("Devam");
                #region Eczaneler
                // Names are upper-cased as they are read.
                string queryEczaneler = string.Format(@"select 
upper(ECZANE_ADI) as EczaneAdi, 
upper(ECZACI_ADI) as EczaneEczaciAdi, 
upper(ECZACI_SOYADI) as EczaneEczaciSoyadi, 
GLN_NO  as EczaneGLN 
from ECZANE
");
                int basarili = 0;
                int basarisiz = 0;
                Result<List<Eczaneler>> sonucEczaneler = Tools.Select<Eczaneler>(AlinanConnection, queryEczaneler);
                // Unlike the patient and depot steps, an empty result turns this box red.
                if (sonucEczaneler.State == ResultState.Success && sonucEczaneler.Data != null && sonucEczaneler.Data.Count > 0)
                {
                    lblToplam.Text = $"Toplam : {sonucEczaneler.Data.Count}";
                    foreach (var eczane in sonucEczaneler.Data)
                    {
                        Result sonucInsert = Tools.Insert<Eczaneler>(yazilacakConnection, eczane);
                        if (sonucInsert.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            basarisiz++;
                        }
                        lblSayi.Text = $"({basarili} / {basarisiz})";
                    }
                    chkEczaneleriAl.Text = "Eczane " + lblSayi.Text;
                    chkEczaneleriAl.ForeColor = Color.Green;
                }
                else
                {
                    chkEczaneleriAl.ForeColor = Color.Red;
                }
                mesajlar.Append($"Hastalar ALındı:({basarili}/{basarisiz}){DateTime.Now};");
                DurumKaydet("Devam");
                #endregion
            }

            if (chkBorclariAl.Checked)
            {
                mesajlar.Append($"Borçlar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                #region Borçlar 
                int basarili = 0;
                int basarisiz = 0;
                // Reads the target's Musteri table, not the source, so it picks up the
                // MusteriNakitBorc values the patient step wrote along with any customers already
                // there. Each positive balance becomes one ParaYazma row of type 1 dated at the
                // server's current time, e.g. a customer owing 100.46 gets one row for 100.46.
                string selectMusteriler = @"
select 
cast(1 as tinyint) as  ParaIlgiliTipi, 
MusteriId as ParaIlgiliId, 
GETDATE() as ParaIslemTarihi , 
MusteriNakitBorc as ParaTutar,
MusteriAdiSoyadi + ' DİĞER PROGRAMDAN GEÇEN' as ParaAciklama, 
cast(0 as bit) as ParaSilme
from Musteri where MusteriNakitBorc > 0 ";
                Result<List<ParaYazma>> sonucMusteriBorc = Tools.Select<ParaYazma>(yazilacakConnection, selectMusteriler);
                if (sonucMusteriBorc.State == ResultState.Success && sonucMusteriBorc.Data != null)
                {
                    lblToplam.Text = "Toplam Borçlu :" + sonucMusteriBorc.Data.Count.ToString();
                    foreach (var npara in sonucMusteriBorc.Data)
                    {
                        Result sonucNakit = Tools.Insert<ParaYazma>(yazilacakConnection, npara);
                        if (sonucNakit.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            basarisiz++;
                        }
                        lblSayi.Text = $"({basarili} / {basarisiz})";
                    }
                    chkBorclariAl.ForeColor = Color.Green;
                    chkBorclariAl.Text = "Borç " + lblSayi.Text;
                }
                else
                {
                    chkBorclariAl.ForeColor = Color.Red;
                }
                mesajlar.Append($"Borçlar ALındı:({basarili}/{basarisiz}){DateTime.Now};");
                DurumKaydet("Devam");
                #endregion

            }

            if (chkDoktorAl.Checked)
            {
                mesajlar.Append($"Doktorlar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                #region Doktorlar 
                int basarili = 0;
                int basarisiz = 0;
                // Under SQL Server's default null handling, a NULL in any of the three address
                // parts makes the whole DoktorAdresi NULL.
                string queryDoktorTebeos = @"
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
                Result<List<Doktor>> sonucDoktorTeb = Tools.Select<Doktor>(AlinanConnection, queryDoktorTebeos);
                lblToplam.Text = "Toplam Doktor:" + sonucDoktorTeb.Data.Count.ToString();
                if (sonucDoktorTeb.State == ResultState.Success)
                {
                    foreach (var doktor in sonucDoktorTeb.Data)
                    {
                        Result sonucInsert = Tools.Insert<Doktor>(yazilacakConnection, doktor);
                        if (sonucInsert.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            basarisiz++;
                        }
                        lblSayi.Text = $"({basarili} / {basarisiz})";
                    }
                    chkDoktorAl.ForeColor = Color.Green;
                    chkDoktorAl.Text = "Doktor:" + lblSayi.Text;
                }
                else
                {
                    chkDoktorAl.ForeColor = Color.Red;
                }
                mesajlar.Append($"Doktorlar Alındı:({basarili}/{basarisiz}){DateTime.Now};");
                DurumKaydet("Devam");
                #endregion
            }

            if (chkStoklariAl.Checked)
            {
                mesajlar.Append($"Stoklar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                int basarili = 0;
                int basarisiz = 0;
                // Each KAREKOD_RAF row is one pack identified by GTIN, SN, XD and BN, and is
                // inserted as one Karekod row.
                string query = string.Format(@"
                                            select 
                                            GTIN, 
                                            SN,
                                            XD,
                                            BN
                                            from KAREKOD_RAF
");
                Result<List<Karekod>> sonuc = Tools.Select<Karekod>(AlinanConnection, query);
                // With no packs, the shelf-count update and the barcode stock sub-step below are
                // skipped as well and the box turns red.
                if (sonuc.State == ResultState.Success && sonuc.Data.Count > 0)
                {
                    lblToplam.Text = "Toplam Karekod:" + sonuc.Data.Count.ToString();
                    foreach (var kare in sonuc.Data)
                    {
                        List<UrunBarkodBilesim> urunBarkodBilesims = null;
                        try
                        {
                            // The first GTIN character is dropped to form the index key, e.g. a
                            // 14-character GTIN "08690000000001" is looked up as "8690000000001".
                            // A GTIN that throws here shows a message box for that pack, which
                            // blocks the worker until it is closed, and the pack is still inserted
                            // without a product.
                            urunBarkodBilesims = tumUrunBarkodlari[kare.GTIN.Substring(1, kare.GTIN.Length - 1)];
                        }
                        catch (Exception exptn)
                        {
                            MessageBox.Show($"Üründe bir sıkıntı var \n{exptn.Message}\nGTIN:{kare.GTIN}\nSN:{kare.SN}\nXD:{kare.XD}\nBN:{kare.BN}");
                        }
                        // Only packs whose product was found get a product id and the Aktif status.
                        // Unmatched packs are still inserted.
                        if (urunBarkodBilesims != null && urunBarkodBilesims.Count > 0)
                        {
                            kare.KKUrunId = urunBarkodBilesims[0].UrunId;
                            kare.KKDurum = (byte)Enums.KarekodDurumu.Aktif;
                        }
                        Result sonucKarekod = Tools.Insert<Karekod>(yazilacakConnection, kare);
                        if (sonucKarekod.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            basarisiz++;
                        }
                        lblSayi.Text = $"({basarili} / {basarisiz})";
                    }
                    mesajlar.Append($"Stoklar Alındı:({basarili}/{basarisiz}){DateTime.Now};");
                    DurumKaydet("Devam");
                    // Shelf stock of every product that has packs is reset to its pack count in
                    // Karekod. This must run after all packs are inserted. Tools.Execute gives -999
                    // for a failed update.
                    int affrows = Tools.Execute(yazilacakConnection, "update urun set UrunStokRaf=(select count(*) from Karekod where karekod.KKUrunId=urun.UrunId) where UrunId in(select distinct KKUrunId from Karekod)");
                    if (affrows == -999)
                    {
                        MessageBox.Show("Stok Adetlerini Güncelleyemedim. Programda karekoddan stok say yapılmalıdır.");
                    }
                    mesajlar.Append($"Barkodlu Stok Başladı:{DateTime.Now};");
                    DurumKaydet("Devam");
                    #region BarkoduOlanStoklar

                    // Only products with positive stock whose URUN_ID has no KAREKOD_RAF row; the
                    // left join gives one row per barcode, and a product with no barcode yields
                    // one row with a NULL BARKOD, which is counted as failed below.
                    string queryStokGetir = @"
    select b.BARKOD,u.STOK_MIKTAR from URUN u
    left join BARKOD b on b.URUN_ID=u.URUN_ID
    where u.URUN_ID not in(select URUN_ID from KAREKOD_RAF) and u.STOK_MIKTAR>0
";
                    System.Data.DataTable dtstok = Tools.Select(AlinanConnection, queryStokGetir);
                    var sbBarkodlariStokUpdate = new StringBuilder();
                    lblToplam.Text = "Toplam Barkodlu:" + dtstok.Rows.Count.ToString();
                    int basarili2 = 0;
                    int basarisiz2 = 0;
                    foreach (DataRow row in dtstok.Rows)
                    {
                        string barkod = RowToString(row, "BARKOD");
                        int? stok = RowToInt(row, "STOK_MIKTAR");
                        if (!string.IsNullOrEmpty(barkod))
                        {
                            // One UPDATE per barcode, all joined into a single batch run by the
                            // Execute below. For barcode 8690000000001 with stock 5 the statement
                            // sets UrunStokRaf=5 on the first product holding that barcode; a NULL
                            // stock writes 0. A product with two barcodes receives the same value
                            // twice.
                            sbBarkodlariStokUpdate.Append($"update Urun set UrunStokRaf={(stok.HasValue ? stok.Value : 0)} where UrunId=(select top 1 BarkodUrunId from Barkod where BarkodAdi='{SqlKacis(barkod)}'); ");
                            basarili2++;
                        }
                        else
                        {
                            basarisiz2++;
                        }
                        lblSayi.Text = $"({basarili2} / {basarisiz2})";
                    }
                    // A single call for the whole batch, so the result is checked once rather than
                    // per barcode.
                    int aff = Tools.Execute(yazilacakConnection, sbBarkodlariStokUpdate.ToString());
                    #endregion
                    chkStoklariAl.Text = "Stk:" + lblSayi.Text;
                    // The box turns red when the batch of barcode updates fails.
                    chkStoklariAl.ForeColor = aff != -999 || sbBarkodlariStokUpdate.Length == 0 ? Color.Green : Color.Red;
                    mesajlar.Append($"Barkodlular Alındı:({basarili2}/{basarisiz2}){DateTime.Now};");
                    DurumKaydet("Devam");
                }
                else
                {
                    chkStoklariAl.ForeColor = Color.Red;
                }
            }


            // Always called; EmanetleriAl checks its own checkbox and receives this page's labels
            // for its counts.
            EmanetleriAl(AlinanConnection, yazilacakConnection, tumUrunBarkodlari, tumMusteriler, lblSayi, lblToplam);

            // Runs on the target after the held-item step, whether or not that step was checked.
            EmanetAdetDuzelt(yazilacakConnection);
            lblSayi.Text = "";
            lblToplam.Text = "";
            // Buttons come back and the status is saved as Tamamlandı only after every step above
            // has returned.
            DugmeleriGeriVer();
            DurumKaydet($"Tamamlandı");
        }
        /// <summary>
        /// Product/barcode index of the target as it is now. Also used by ToolsForm's "Emanetleri Yeniden Al".
        /// </summary>
        public AList<UrunBarkodBilesim, string> UrunBarkodIndeksi(SqlConnection yazilacakConnection)
        {
            // Keyed by BarkodAdi, and an index lookup returns the list of entries for that key.
            AList<UrunBarkodBilesim, string> tumUrunBarkodlari = new AList<UrunBarkodBilesim, string>("BarkodAdi");
            // The left join gives one row per product-barcode pair, and a product without a
            // barcode gives one row with a NULL BarkodAdi. If the select fails, an empty index is
            // returned.
            string selectUrun = @"select * from Urun left join Barkod on BarkodUrunId = UrunId";
            Result<List<UrunBarkodBilesim>> sonucUrunBarkodlari = Tools.Select<UrunBarkodBilesim>(yazilacakConnection, selectUrun);
            if (sonucUrunBarkodlari.State == ResultState.Success && sonucUrunBarkodlari.Data != null)
            {
                foreach (var urunBarkodBilesim in sonucUrunBarkodlari.Data)
                {
                    tumUrunBarkodlari.Add(urunBarkodBilesim);
                }
            }
            return tumUrunBarkodlari;
        }
        /// <summary>
        /// The held-item step, run while chkEmanetleriAl is checked (as it is on a new TebeosAktar); ToolsForm's
        /// "Emanetleri Yeniden Al" runs it with its own labels for the counts. tumMusteriler must not be
        /// null; an empty one is filled from the target's customers.
        /// </summary>
        public void EmanetleriAl(SqlConnection AlinanConnection, SqlConnection yazilacakConnection, AList<UrunBarkodBilesim, string> tumUrunBarkodlari, AList<Musteri, int> tumMusteriler, Label lblSayi, Label lblToplam)
        {
            if (chkEmanetleriAl.Checked)
            {
                try
                {
                    mesajlar.Append($"Emanetler Başladı:{DateTime.Now};");
                    DurumKaydet("Devam");
                    #region Emanetler
                    // Filling from the target makes the lookup by MusteriMerkezId below work when
                    // the patient step did not run in this session.
                    if (tumMusteriler == null || tumMusteriler.Count == 0)
                    {
                        string selectMusteri = @"Select * from Musteri";
                        Result<List<Musteri>> sonucMusteri = Tools.Select<Musteri>(yazilacakConnection, selectMusteri);
                        if (sonucMusteri.State == ResultState.Success && sonucMusteri.Data != null)
                        {
                            lblSayi.Text = "Hastalar İndexleniyor :" + sonucMusteri.Data.Count.ToString();
                            foreach (var mus in sonucMusteri.Data)
                            {
                                tumMusteriler.Add(mus);
                            }
                        }
                    }

                    int basarili = 0;
                    int basarisiz = 0;
                    int basariliEm = 0;
                    int basarisizEm = 0;
                    // One row per unsettled held item and data matrix: items listed in MAHSUP are
                    // left out. BARKOD is characters 4 to 16 of DIMBARKOD, the right 13 of the
                    // left 16. A held item with no KAREKOD_ISLEM row gets a NULL KAREKOD and fails
                    // below as "Karekod yazılamadı".
                    string queryEm = @"
           SELECT distinct
            e.HASTA_ID as TebeosHastaId,
            right(left(ki.DIMBARKOD,16),13) as BARKOD,
            ki.DIMBARKOD as KAREKOD,
            KAYIT_TRH  as TARIH,
            h.HASTA_ADI as MusteriAdi,
            h.HASTA_SOYADI as MusteriSoyadi,
            h.HASTA_TCKIMLIK as MusteriTCKN
           FROM EMANET e
                left join KAREKOD_ISLEM ki on ki.EMANET_ID = e.EMANET_ID
                left join HASTA h on h.Hasta_Id=e.Hasta_Id
           where  e.EMANET_ID not in(SELECT EMANET_ID from MAHSUP)




";
                    System.Data.DataTable dtEmanetler = Tools.Select(AlinanConnection, queryEm);

                    if (dtEmanetler != null)
                    {
                        lblToplam.Text = "Toplam Emanet:" + dtEmanetler.Rows.Count.ToString();
                        // Collects every row that could not be written, with the reason, and is
                        // shown to the user in a ListForm once the loop ends.
                        System.Data.DataTable dtEklenemeyenEmanet = new System.Data.DataTable();
                        dtEklenemeyenEmanet.Columns.Add("MusteriAdi");
                        dtEklenemeyenEmanet.Columns.Add("EmanetUrunAdi");
                        dtEklenemeyenEmanet.Columns.Add("Barkod");
                        dtEklenemeyenEmanet.Columns.Add("Karekod");
                        dtEklenemeyenEmanet.Columns.Add("Tarih");
                        dtEklenemeyenEmanet.Columns.Add("Message");
                        foreach (DataRow dr in dtEmanetler.Rows)
                        {
                            string karekod = RowToString(dr, "KAREKOD");
                            int? tebeosHastaId = RowToInt(dr, "TebeosHastaId");
                            string mTckn = Tools.RowToString(dr["MusteriTCKN"]);
                            string mAdi = Tools.RowToString(dr["MusteriAdi"]);
                            string mSoyadi = Tools.RowToString(dr["MusteriSoyadi"]);
                            string barkod = RowToString(dr, "BARKOD");
                            DateTime? islemTarihi = RowToDatetime(dr, "TARIH");
                            UrunBarkodBilesim urunBarkod = null;
                            if (!string.IsNullOrEmpty(barkod))
                            {
                                // When several products share the barcode, the first one in the
                                // index is used; a NULL or empty barcode leaves urunBarkod null.
                                var urunBarkodlar = tumUrunBarkodlari[barkod];
                                urunBarkod = urunBarkodlar != null && urunBarkodlar.Count > 0 ? urunBarkodlar[0] : null;
                            }

                            try
                            {
                                Karekod kareKod = null;
                                bool kareKodExists = false;
                                // A held item with no data matrix, or whose pack cannot be written,
                                // is counted as failed and listed.
                                if (!string.IsNullOrEmpty(karekod))
                                {
                                    kareKod = Yardimcilar.KarekodCozumle(karekod);
                                    // Looks the pack up in the target by all four of GTIN, SN, XD
                                    // and BN, so a pack is matched only when every field is equal.
                                    var sonuc = Tools.Select<Karekod>(yazilacakConnection, $"select * from KAREKOD where GTIN='{SqlKacis(kareKod.GTIN)}' AND SN='{SqlKacis(kareKod.SN)}' AND XD='{SqlKacis(kareKod.XD)}' and BN='{SqlKacis(kareKod.BN)}'");

                                    // EmanetVerildi marks the pack as held for a patient; a new row
                                    // gets the product of its barcode.
                                    kareKod.KKDurum = (byte)Enums.KarekodDurumu.EmanetVerildi;
                                    kareKod.KKUrunId = urunBarkod?.UrunId;
                                    // If the pack was already copied by the stock step, the
                                    // existing row is reused and its status is switched to EmanetVerildi
                                    // instead of inserting a duplicate.
                                    if (sonuc.State == ResultState.Success && sonuc.Data != null && sonuc.Data.Count > 0)
                                    {
                                        kareKod = sonuc.Data[0];
                                        kareKod.KKDurum = (byte)Enums.KarekodDurumu.EmanetVerildi;
                                        // Only the status is written back; the product id filled
                                        // below is set on the object alone, so the Emanet row gets
                                        // a product even when the stored pack has none.
                                        Tools.Execute(yazilacakConnection, $"UPDATE KAREKOD SET KKDurum={kareKod.KKDurum}  WHERE KKID={kareKod.KKId} ");
                                        if (!kareKod.KKUrunId.HasValue)
                                        {
                                            kareKod.KKUrunId = urunBarkod?.UrunId;
                                        }
                                        kareKodExists = true;
                                    }
                                    else
                                    {
                                        // On a failed insert kareKodExists stays false and the row
                                        // is counted under the KK failures.
                                        Result sonucKareKodInsert = Tools.Insert<Karekod>(yazilacakConnection, kareKod);
                                        if (sonucKareKodInsert.State == ResultState.Success) kareKodExists = true;
                                    }
                                }
                                // basarili and basarisiz count packs written or reused; basariliEm
                                // and basarisizEm count Emanet rows.
                                if (kareKodExists)
                                {
                                    basarili++;
                                    Emanet emanet = new Emanet();
                                    if (tebeosHastaId.HasValue)
                                    {
                                        List<Musteri> musteriSonuc = null;
                                        // The index was filled at the start if it was empty, so
                                        // matching by TCKN, or else by name and surname, runs only
                                        // when the index is still empty afterwards.
                                        if (tumMusteriler != null && tumMusteriler.Count > 0)
                                        {
                                            musteriSonuc = tumMusteriler[tebeosHastaId.Value];
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(mTckn.Trim()))
                                            {
                                                musteriSonuc = Tools.Select<Musteri>(yazilacakConnection, $"Select * from Musteri where  MusteriTCKN='{SqlKacis(mTckn)}' ").Data;
                                            }
                                            else
                                            {
                                                musteriSonuc = Tools.Select<Musteri>(yazilacakConnection, $"Select * from Musteri where MusteriAdi='{SqlKacis(mAdi)}' AND MusteriSoyadi='{SqlKacis(mSoyadi)}'").Data;
                                            }
                                        }
                                        if (musteriSonuc != null && musteriSonuc.Count > 0)
                                        {
                                            Musteri mus = musteriSonuc[0];
                                            emanet.EmanetMusteriId = mus.MusteriId;
                                            // Side account, operation type and operation id are
                                            // written as 0, and a missing source date falls back
                                            // to the current time.
                                            emanet.EmanetYanCariId = 0;
                                            if (kareKod.KKUrunId.HasValue)
                                            {
                                                emanet.EmanetUrunId = kareKod.KKUrunId.Value;
                                            }
                                            if (kareKod != null) emanet.EmanetKKId = kareKod.KKId;
                                            emanet.EmanetIslemTarihi = islemTarihi.HasValue ? islemTarihi.Value : DateTime.Now;
                                            emanet.EmanetIslemTipi = 0;
                                            emanet.EmanetIslemId = 0;
                                            emanet.EmanetSilme = false;
                                            Result sonucEmanetInsert = Tools.Insert<Emanet>(yazilacakConnection, emanet);
                                            if (sonucEmanetInsert.State == ResultState.Success)
                                            {
                                                basariliEm++;
                                            }
                                            else
                                            {
                                                // The insert's own message is kept as the reason in
                                                // the failure list.
                                                dtEklenemeyenEmanet.Rows.Add(mus != null ? mus.MusteriAdi + " " + mus.MusteriSoyadi : "", urunBarkod != null ? urunBarkod.UrunAdi : "", barkod, karekod, islemTarihi, sonucEmanetInsert.Message);
                                                basarisizEm++;
                                            }
                                        }
                                        else
                                        {
                                            basarisizEm++;
                                            dtEklenemeyenEmanet.Rows.Add("Müşteri id:" + tebeosHastaId.ToString(), urunBarkod != null ? urunBarkod.UrunAdi : "", barkod, karekod, islemTarihi, "Müşteriler Listesinde Böyle bir müşteri yok");
                                        }
                                    }
                                    else
                                    {
                                        basarisizEm++;
                                        dtEklenemeyenEmanet.Rows.Add("Müşteri id:" + tebeosHastaId.ToString(), urunBarkod != null ? urunBarkod.UrunAdi : "", barkod, karekod, islemTarihi, "Müşteriler Listesinde Böyle bir müşteri yok");
                                    }
                                }
                                else
                                {
                                    basarisiz++;
                                    dtEklenemeyenEmanet.Rows.Add("Müşteri id:" + tebeosHastaId.ToString(), urunBarkod != null ? urunBarkod.UrunAdi : "", barkod, karekod, islemTarihi, "Karekod yazılamadı");
                                }
                                // Format is KK(packs ok / failed) EM(held items ok / failed), e.g.
                                // KK(12 / 1) EM(11 / 1).
                                lblSayi.Text = $"KK({basarili} / {basarisiz}) EM({basariliEm} / {basarisizEm})";
                            }
                            catch (Exception exptn)
                            {
                                // A failed row is counted and listed; its customer is named when it
                                // carries a source patient id.
                                basarisizEm++;
                                Musteri mus = null;
                                if (tebeosHastaId.HasValue)
                                {
                                    var musteriSonuc = tumMusteriler[tebeosHastaId.Value];
                                    if (musteriSonuc != null && musteriSonuc.Count > 0)
                                    {
                                        mus = musteriSonuc[0];
                                    }
                                }
                                dtEklenemeyenEmanet.Rows.Add(mus != null ? mus.MusteriAdi + " " + mus.MusteriSoyadi : "", urunBarkod != null ? urunBarkod.UrunAdi : "", barkod, karekod, islemTarihi, exptn.Message + ";StackTrace=" + exptn.StackTrace);
                            }

                        }
                        // The failure list appears only when at least one row failed.
                        if (dtEklenemeyenEmanet.Rows.Count > 0)
                        {
                            ListForm lf = new ListForm();
                            lf.Text = "Eklenemeyen Emanetler";
                            lf.dataGridView1.DataSource = dtEklenemeyenEmanet;
                            lf.Show();
                        }
                        // Green whenever the source select returned a table, even when some rows
                        // failed; the counts in the text show the failures.
                        chkEmanetleriAl.ForeColor = Color.Green;
                        chkEmanetleriAl.Text = "Emnt:" + lblSayi.Text;
                        mesajlar.Append($"Emanet Alındı:KK({basarili} / {basarisiz}) EM({basariliEm} / {basarisizEm}){DateTime.Now};");
                        DurumKaydet("Devam");
                    }
                    else
                    {
                        // A null table from the source select turns the box red and writes no
                        // completion line to mesajlar.
                        chkEmanetleriAl.ForeColor = Color.Red;
                    }
                    #endregion
                }
                catch (Exception exptn)
                {
                    // Any error outside the per-row handling ends the whole step with this
                    // message; rows already written stay in the target.
                    MessageBox.Show("Emanetler Alınırken Hata Oluştu.\n" + exptn.Message);
                }
            }
        }
        /// <summary>
        /// Standard disposal: releases components, if set, before the base control.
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
        /// Only wires the Aktar click handler and font scaling; the group boxes and other controls
        /// it lays out are not declared in this class, so they come from AktarimBase.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAktar
            // 
            this.btnAktar.Click += new System.EventHandler(this.btnAktar_Click);
            // 
            // TebeosAktar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TebeosAktar";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
