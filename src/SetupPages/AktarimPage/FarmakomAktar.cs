/*
 * Copies a pharmacy's records from a source SQL Server database into this system's database. A
 * button click starts a background thread and disables the setup buttons. The thread first builds
 * a product-by-barcode index from the target. It then runs each checked step in a fixed order:
 * reset, own pharmacy, patients, depots, pharmacies, doctors, debts, coded stock, uncoded stock
 * and held items. Two lists carry data between steps: urunGTINList feeds product ids to the stock
 * and held-item steps, and musteris maps source patient numbers to target patients. Each step logs
 * to mesajlar, saves progress through DurumKaydet, and turns its checkbox green or red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TalreTo.SetupPages.AktarimPage
{
    /// <summary>
    /// Builds on AktarimBase, which supplies the shared step checkboxes, connection text boxes,
    /// labels, group boxes, the mesajlar log, DurumKaydet, SayaciDurdur and the changeButtonState
    /// callback used here.
    /// </summary>
    public class FarmakomAktar : AktarimBase
    {
        /// <summary>
        /// Gates the step that copies stock of items that have no ITS records. It is created in
        /// InitializeComponent as an AktarimCheckBox and starts checked.
        /// </summary>
        CheckBox chkKKsizStokAl;
        /// <summary>
        /// Read only inside the uncoded-stock step, where it adds the price to each stock update.
        /// It starts unchecked.
        /// </summary>
        CheckBox chkFiyatlariAl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills in the source label and a default source connection string: a named local SQL
        /// Server instance with Windows authentication. The user can edit the string before
        /// starting.
        /// </summary>
        public FarmakomAktar()
        {

            InitializeComponent();
            lblAlinan.Text = "Farmakom";
            txtAlinanConnection.Text = @"Server=.\FARMASQL;Database=ONLINE17;Integrated Security=true;Min Pool Size = 0;Max Pool Size=200";
        }

        /// <summary>
        /// Runs the copy on its own thread so the form keeps responding. All setup buttons and this
        /// button are disabled until FarmakomAktarimProcess re-enables them at its end. The
        /// callback is invoked only when something is subscribed to it.
        /// </summary>
        private void btnAktar_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thd = new System.Threading.Thread(FarmakomAktarimProcess);
            if (changeButtonState != null)
                changeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
            thd.Start();
            btnAktar.Enabled = false;
        }

        /// <summary>
        /// Runs the steps in this order because later steps read what earlier ones wrote. The debt
        /// step reads MusteriNakitBorc from the target Musteri table, which the patient step fills.
        /// The held-item step needs musteris and urunGTINList.
        /// </summary>
        private void FarmakomAktarimProcess()
        {
            mesajlar.Append(string.Format("Farmakom Başladı:{0};", DateTime.Now));
            DurumKaydet("Devam");
            // conn reads from the source program's database and conn1 writes to this system's
            // database. Every Select in a step uses conn unless the step reads back target data.
            SqlConnection conn = new SqlConnection(txtAlinanConnection.Text);
            SqlConnection conn1 = new SqlConnection(txtSelravikConnection.Text);



            // Indexes target products by BarkodAdi. Indexing by a barcode returns the list of
            // joined rows carrying it, and callers take the first UrunId. The left join also
            // brings in products with no barcode, so those rows carry a null BarkodAdi.
            AList<UrunBarkodBilesim, string> urunGTINList = new AList<UrunBarkodBilesim, string>("BarkodAdi");
            var selectCommand = "select * from Urun left join Barkod on BarkodUrunId = UrunId";
            var urunGTINresult = Tools.Select<UrunBarkodBilesim>(conn1, selectCommand, null, CommandType.Text);
            // On a failed select the index stays empty, and the stock and held-item steps then
            // save their records without a product id.
            if (urunGTINresult.State == ResultState.Success && urunGTINresult.Data != null)
            {
                foreach (var itm in urunGTINresult.Data)
                {
                    urunGTINList.Add(itm);
                }
            }

            // The reset runs after the product index has been read and before any insert of this
            // run.
            if (chkVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(conn1);
                chkVeritabaniSifirlansin.ForeColor = Color.Green;
            }



            //Eczanem Bilgisi
            if (chkKendimiAl.Checked)
            {


                // The License table holds name/value pairs, and each recognised name is mapped to
                // one Eczanem field.
                string licenseCommand = string.Format(@"Select * from License");
                var licTable = Tools.Select(conn, licenseCommand);
                Eczanem eczanem = new Eczanem();
                string olmayanstunlar = "";
                foreach (DataRow itm in licTable.Rows)
                {
                    string key = Tools.RowToString(itm["Name"]);
                    string val = Tools.RowToString(itm["Value"]);
                    // Rows whose name or value is empty are skipped, so the matching Eczanem field
                    // keeps its default.
                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(val))
                    {
                        switch (key)
                        {
                            case "EczaneAdi":
                                eczanem.EczanemAdi = val;
                                break;
                            case "VergiNo":
                                eczanem.EczanemVN = val;
                                break;
                            case "EczaciAdi":
                                {
                                    // Splits the full name on single spaces. The last word becomes
                                    // the surname and the rest the first name. For example, "Ali
                                    // Veli Can" gives "Ali Veli" and "Can", "Ali Veli" gives "Ali"
                                    // and "Veli", and a single word fills only the first name.
                                    string[] useradlari = val.Split(' ');
                                    eczanem.EczanemEczaciAdi = useradlari[0];
                                    if (useradlari.Length == 2)
                                        eczanem.EczanemEczaciSoyadi = useradlari[1];
                                    else if (useradlari.Length > 2)
                                    {
                                        eczanem.EczanemEczaciSoyadi = useradlari[useradlari.Length - 1];
                                        eczanem.EczanemEczaciAdi = string.Join(" ", useradlari, 0, useradlari.Length - 1).Trim();
                                    }
                                    break;
                                }
                            case "KimlikNo":
                                eczanem.EczanemTCKN = val;
                                break;
                            case "Adres":
                                eczanem.EczanemAdres = val;
                                break;
                            case "Ilce":
                                eczanem.EczanemIlcesi = val;
                                break;
                            case "Telefon":
                                eczanem.EczanemTelIs = val;
                                break;
                            case "EPosta":
                                eczanem.EczanemEmail = val;
                                break;
                            case "VergiDaire":
                                eczanem.EczanemVD = val;
                                break;
                            case "GLNNO":
                                eczanem.EczanemGLN = val;
                                break;
                            case "ITSUser":
                                eczanem.EczanemITSKullaniciAdi = val;
                                break;
                            case "ITSPass":
                                eczanem.EczanemITSSifre = val;
                                break;
                            case "OdaSicil":
                                eczanem.EczanemOdaSicil = val;
                                break;
                            case "CepTelefon":
                                eczanem.EczanemTelCep = val;
                                break;
                            // These names are recognised and not copied. Any other name falls to
                            // default, is collected in olmayanstunlar, and is reported in a
                            // message box after the insert.
                            case "Urun":
                            case "PostaKodu":
                            case "PlakaNo":
                            case "LicenseExpirationDate":
                            case "LicenseFeatures":
                            case "TerminalLicenses":
                            case "Key":
                            case "NetworkID":
                            case "Error":
                            case "ErrorData":
                            case "365ExpireData":
                            case "TicaretSicil":
                            case "":
                                break;
                            default:
                                olmayanstunlar += key + ",";
                                break;

                        }
                    }
                }
                // Tools.Eczanem is assigned before the insert and keeps the parsed values even
                // when the insert fails.
                Tools.Eczanem = eczanem;
                var eczInsert = Tools.Insert<Eczanem>(conn1, eczanem);
                if (eczInsert.State == ResultState.Success)
                {
                    chkKendimiAl.ForeColor = Color.Green;
                }
                else
                {
                    chkKendimiAl.ForeColor = Color.Red;
                }
                // The list of unknown names ends with a trailing comma, for example "Faks,Web,".
                if (!string.IsNullOrEmpty(olmayanstunlar))
                {
                    MessageBox.Show(olmayanstunlar + " kolonları vardı ama biz almaya çalışmadık. çok ayıp. bu kolonları da alabilirdik.\nSelim Hocaya bildirirmisin\nTeşekkürler.");
                }
                mesajlar.Append(string.Format("Kendimi Aldım:{0};", DateTime.Now));
                DurumKaydet("Devam");
            }
            // Keyed by MusteriMerkezId, which holds the source HASTANO. It is created even when
            // the patient step is skipped, so the held-item step can fill it from the target.
            AList<Musteri, int> musteris = new AList<Musteri, int>("MusteriMerkezId");

            //Hasta Bilgileri
            if (chkHastalariAl.Checked)
            {

                mesajlar.Append(string.Format("Hastalar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Names are cut to 25 characters and TCKN to 11. Phone fields lose spaces,
                // parentheses and plus signs, and keep their last 10 characters: "+90 (532) 123 45
                // 67" becomes "905321234567" and then "5321234567". The mobile number comes from
                // KURUMSICIL. The debt is BORC minus ALACAK, rounded to 2 decimals. Patients with
                // an empty or null name are excluded.
                var commnd = string.Format(@"
select  h.HASTANO as MusteriMerkezId,  
SUBSTRING(h.HASTAADI,1,25) as MusteriAdi,  
SUBSTRING(h.HASTASOY,1,25) as MusteriSoyadi,  
SUBSTRING(h.KIMLIKNO,1,11) as MusteriTCKN,  
RIGHT(replace(replace(replace(replace(h.EVTEL,' ',''),'(',''),')',''),'+',''),10) as MusteriTelEv, 
RIGHT(replace(replace(replace(replace(h.ISTEL,' ',''),'(',''),')',''),'+',''),10) as MusteriTelIs, 
RIGHT(replace(replace(replace(replace(h.KURUMSICIL,' ',''),'(',''),')',''),'+',''),10) as MusteriTelCep,  
h.ADRES1 as MusteriAdresi, 
cast((h.BORC-h.ALACAK) as numeric(18,2)) as MusteriNakitBorc  from HASTA h where len(h.HASTAADI)>0 
");
                var result = Tools.Select<Musteri>(conn, commnd, null, CommandType.Text);
                int bsay = 0;
                int bhay = 0;
                if (result.State == ResultState.Success && result.Data != null)
                {
                    lblToplam.Text = "Toplam Hasta :" + result.Data.Count.ToString();
                    foreach (var hst in result.Data)
                    {
                        // Each patient is inserted on its own. Only successful inserts join
                        // musteris, so the held items of a failed patient later find no match. The
                        // held-item step reads MusteriId from these objects.
                        var insertRresult = Tools.Insert<Musteri>(conn1, hst);
                        if (insertRresult.State == ResultState.Success)
                        {
                            musteris.Add(hst);
                            bsay++;
                        }
                        else
                        {
                            bhay++;
                        }
                        // Shows "(successes / failures)", updated after every row.
                        lblSayi.Text = string.Format("({0} / {1})", bsay, bhay);
                    }
                    chkHastalariAl.ForeColor = Color.Green;
                    chkHastalariAl.Text = "Hasta: " + lblSayi.Text;
                    mesajlar.Append(string.Format("Hastalar Alındı:({1}/{2}){0};", DateTime.Now, bsay, bhay));
                    DurumKaydet("Devam");
                }
                else
                {
                    chkHastalariAl.ForeColor = Color.Red;
                }
            }





            //Depo GLN
            if (chkDepolariAl.Checked)
            {

                mesajlar.Append(string.Format("Depolar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Copies Kurum rows whose KARTTIP is 'D' as depots, with their GLN and supplier
                // login fields.
                var commnd = string.Format(@"
select 
KURUMADI as DepoAdi, 
ITSGLNNO as DepoGLN, 
ECZANEKODU as DepoEczaneKodu, 
DEPOKULLANICI as DepoKullaniciKodu, 
DEPOSIFRE as DepoSifre  
from Kurum  where KARTTIP = 'D'
");
                int bsay = 0;
                int bhay = 0;
                var result = Tools.Select<Depo>(conn, commnd, null, CommandType.Text);
                if (result.State == ResultState.Success && result.Data != null)
                {
                    foreach (var depo in result.Data)
                    {
                        var insertRresult = Tools.Insert<Depo>(conn1, depo);
                        if (insertRresult.State == ResultState.Success)
                        {
                            bsay++;
                        }
                        else
                        {
                            bhay++;
                        }
                        lblSayi.Text = string.Format("{0} / {1}", bsay, bhay);
                    }
                    chkDepolariAl.Text = "Depo: " + lblSayi.Text;
                    chkDepolariAl.ForeColor = Color.Green;
                }
                else
                {
                    chkDepolariAl.ForeColor = Color.Red;
                }
                // Unlike the patient step, this summary is logged even when the select failed,
                // with both counts at zero.
                mesajlar.Append(string.Format("Depolar Alındı:({1}/{2}){0};", DateTime.Now, bsay, bhay));
                DurumKaydet("Devam");
            }

            //Eczaneler
            if (chkEczaneleriAl.Checked)
            {

                mesajlar.Append(string.Format("Eczaneler Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // DISTINCT applies to the whole row, not only to the GLN. A GLN stored with two
                // different names therefore yields two rows, and both are inserted.
                var commnd = string.Format(@"
                    select DISTINCT(ITSGLNNO) as EczaneGLN, 
                    upper(KURUMADI) as EczaneAdi  
                    from Kurum 
                    where KARTTIP = 'E' and ITSGLNNO is not null");

                int bsay = 0;
                int bhay = 0;
                var result = Tools.Select<Eczaneler>(conn, commnd, null, CommandType.Text);
                if (result.State == ResultState.Success && result.Data != null)
                {
                    lblToplam.Text = "Toplam Eczane: " + result.Data.Count.ToString();
                    foreach (var eczane in result.Data)
                    {
                        var insertRresult = Tools.Insert<Eczaneler>(conn1, eczane);
                        if (insertRresult.State == ResultState.Success)
                        {
                            bsay++;
                        }
                        else
                        {
                            bhay++;
                        }
                        lblSayi.Text = string.Format("({0} / {1})", bsay, bhay);
                    }
                    chkEczaneleriAl.Text = "Ecz: " + lblSayi.Text;
                    chkEczaneleriAl.ForeColor = Color.Green;
                }
                else
                {
                    chkEczaneleriAl.ForeColor = Color.Red;
                }

                mesajlar.Append(string.Format("Eczaneleri Alındı:({1}/{2}){0};", DateTime.Now, bsay, bhay));
                DurumKaydet("Devam");
            }

            //Doktorlar        
            if (chkDoktorAl.Checked)
            {

                mesajlar.Append(string.Format("Doktorlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Splits DOKTORADI at its last space. For "AHMET ALİ YILMAZ" (length 16, last
                // space 7th from the end), SUBSTRING from 0 with length 10 returns the first 9
                // characters, "AHMET ALİ", and the reversed 6-character prefix gives "YILMAZ". A
                // name without a space stays whole in DoktorAdi and gives an empty surname. The
                // three address lines are joined, with nulls treated as empty.
                var commnd = string.Format(@"
select SUBSTRING(DOKTORADI, 0, LEN(DOKTORADI)-CHARINDEX(' ', REVERSE([DOKTORADI])) +1 )  as DoktorAdi, 
REVERSE(SUBSTRING(REVERSE(DOKTORADI), 0, CHARINDEX(' ',REVERSE([DOKTORADI]))))  as DoktorSoyadi, 
DOKTOR.TESCIL as DoktorDipTesNo,
DOKTOR.DIPLOMANO as DoktorDipNo ,
ISNull(ADRES1,'')+ISNull(ADRES2,'')+ISNull(ADRES3,'') as DoktorAdresi

from DOKTOR 
");

                int bsay = 0;
                int bhay = 0;
                var result = Tools.Select<Doktor>(conn, commnd, null, CommandType.Text);
                if (result.State == ResultState.Success && result.Data != null)
                {
                    lblToplam.Text = "Toplam Doktor: " + result.Data.Count.ToString();
                    foreach (var doktor in result.Data)
                    {
                        var insertRresult = Tools.Insert<Doktor>(conn1, doktor);
                        if (insertRresult.State == ResultState.Success)
                        {
                            bsay++;
                        }
                        else
                        {
                            bhay++;
                        }
                        lblSayi.Text = string.Format("({0} / {1})", bsay, bhay);
                    }
                    chkDoktorAl.Text = "Dktr: " + lblSayi.Text;
                    chkDoktorAl.ForeColor = Color.Green;
                }
                else
                {
                    chkDoktorAl.ForeColor = Color.Red;
                }

                mesajlar.Append(string.Format("Doktorlar Alındı:({1}/{2}){0};", DateTime.Now, bsay, bhay));
                DurumKaydet("Devam");
            }


            //Borçlar
            if (chkBorclariAl.Checked)
            {

                mesajlar.Append(string.Format("Borçlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");

                int bsay = 0;
                int bhay = 0;
                // Reads from the target database, so only patients already copied, in this run or
                // an earlier one, with a positive debt produce a record. Rows are ordered by
                // amount, largest first. The transaction date is the target server's current time,
                // and the patient's name is written into the description.
                var commnd = string.Format(@"
select 
 
MusteriId as ParaIlgiliId, 
GETDATE() as ParaIslemTarihi , 
MusteriNakitBorc as ParaTutar,
MusteriAdiSoyadi+' DİĞER PROGRAMDAN GEÇEN'  as ParaAciklama
from Musteri 
where MusteriNakitBorc >0 
order by ParaTutar desc
");

                var result = Tools.Select<ParaYazma>(conn1, commnd, null, CommandType.Text);
                if (result.State == ResultState.Success && result.Data != null)
                {
                    lblToplam.Text = "Toplam Borç :" + result.Data.Count.ToString();
                    foreach (var bor in result.Data)
                    {
                        // Each record gets ParaIlgiliTipi 1 and a not-deleted flag before its
                        // insert.
                        bor.ParaIlgiliTipi = 1;
                        bor.ParaSilme = false;
                        var insertRresult = Tools.Insert<ParaYazma>(conn1, bor);
                        if (insertRresult.State == ResultState.Success)
                        {
                            bsay++;
                        }
                        else
                        {
                            bhay++;
                        }
                        lblSayi.Text = string.Format("({0} / {1})", bsay, bhay);
                    }
                    chkBorclariAl.Text = "Borç: " + lblSayi.Text;
                    chkBorclariAl.ForeColor = Color.Green;
                }
                else
                {
                    chkBorclariAl.ForeColor = Color.Red;
                }

                mesajlar.Append(string.Format("Borçlar Alındı:({1}/{2}){0};", DateTime.Now, bsay, bhay));
                DurumKaydet("Devam");
            }




            //Stoklar
            if (chkStoklariAl.Checked)
            {

                mesajlar.Append(string.Format("Stoklar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Takes ItsData rows with ISLEMTIPI 'G' and an empty Provizyon. The join keeps
                // only ILACSIRA/ITSSIRA pairs that appear exactly once in the whole table. A
                // serial recorded in two or more rows of any type is therefore left out entirely.
                var commnd = string.Format(@"select 
                ITSBARKOD as GTIN,
                ITSSIRA as SN,
                ITSSKT as XD,
                ITSPARTI as BN
                from ItsData 
                join(select ILACSIRA as ILACSIRA1, ITSSIRA as ITSSIRA1 from ItsData  group by ILACSIRA, ITSSIRA having count(*) = 1) as t1  on ILACSIRA = ILACSIRA1 and ITSSIRA = ITSSIRA1 where  ISLEMTIPI = 'G' and Provizyon = ''
                ");

                int bsay = 0;
                int bhay = 0;
                var result = Tools.Select<Karekod>(conn, commnd, null, CommandType.Text);
                if (result.State == ResultState.Success && result.Data != null)
                {
                    lblToplam.Text = "Tp KareKod: " + result.Data.Count.ToString();
                    foreach (var kk in result.Data)
                    {
                        // The lookup uses the GTIN as read from the source, before the prefix is
                        // added. For example, "8690000000001" is looked up and then stored as
                        // "08690000000001".
                        var urList = urunGTINList[kk.GTIN];
                        if (urList != null && urList.Count > 0)
                        {
                            kk.KKUrunId = urList[0].UrunId;
                        }
                        kk.GTIN = "0" + kk.GTIN;
                        kk.KKDurum = (byte)Enums.KarekodDurumu.Aktif;
                        // Saved through Yardimcilar.KarekodKaydet rather than a plain Insert, with
                        // its status set to Aktif.
                        var insertRresult = Yardimcilar.KarekodKaydet(conn1, kk);
                        if (insertRresult.State == ResultState.Success)
                        {
                            bsay++;
                        }
                        else
                        {
                            bhay++;
                        }
                        lblSayi.Text = string.Format("({0} / {1})", bsay, bhay);
                    }
                    // The checkbox text is written twice, and the later format wins. The box turns
                    // red whenever nothing was saved, including when the query returned no rows.
                    chkStoklariAl.Text = "Stk:" + lblSayi.Text;
                    lblSayi.Text = "";
                    if (bsay == 0)
                    {
                        chkStoklariAl.ForeColor = Color.Red;
                    }
                    else
                    {
                        chkStoklariAl.ForeColor = Color.Green;
                    }
                    chkStoklariAl.Text = string.Format("Stk: ({0} / {1})", bsay, bhay);
                }
                else
                {
                    chkStoklariAl.ForeColor = Color.Red;
                }
                mesajlar.Append(string.Format("Stoklar Alındı:({1}/{2}){0};", DateTime.Now, bsay, bhay));
                DurumKaydet("Devam");

            }

            //KK'siz Stoklar
            if (chkKKsizStokAl.Checked)
            {

                mesajlar.Append(string.Format("Karekodsuzlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Selects items whose ILACSIRA never appears in ItsData, with a positive quantity
                // and a non-null code.
                var commnd = string.Format(@"
                select 
                ILACKODU,
                MIKTARI,
                FIYATI 
                from ILAC where ILACSIRA not in(
                select distinct ILACSIRA from ItsData) 
                and MIKTARI>0 and ILACKODU is not null");

                int bsay = 0;
                int bhay = 0;
                DataTable urunhareketi = Tools.Select(conn, commnd);
                // This step checks the DataTable for null rather than a result state.
                if (urunhareketi != null)
                {
                    lblToplam.Text = "Toplam KK'sız:" + urunhareketi.Rows.Count.ToString();
                    StringBuilder defaultCom = new StringBuilder();
                    foreach (DataRow item in urunhareketi.Rows)
                    {
                        // A null quantity is written as 0 in UrunStokRaf.
                        int? hareketadet = Tools.RowToInt(item["MIKTARI"]);
                        string barkod = Tools.RowToString(item["ILACKODU"]);
                        decimal? satisfiyati = Tools.RowToDec(item["FIYATI"]);
                        // bsay is counted for every row read, including rows with an empty barcode
                        // that produce no update, and bhay is never raised. The subquery takes the
                        // first product with that barcode. When no product matches, UrunId = NULL
                        // updates nothing. Single quotes in the barcode are doubled to keep the
                        // SQL literal intact.
                        if (!string.IsNullOrEmpty(barkod))
                        {
                            if (chkFiyatlariAl.Checked)
                            {
                                // When the price is null, UrunFiyatEtiket is assigned to itself,
                                // leaving it unchanged. F2 formatting (no thousands separator) can
                                // produce a comma as decimal separator, which is turned into a dot
                                // for SQL. For example, 1234.5 formatted as "1234,50" becomes "1234.50".
                                defaultCom.Append(
                                    string.Format("update Urun set UrunStokRaf={0},UrunFiyatEtiket={2} where UrunId=(select top 1 BarkodUrunId from Barkod where BarkodAdi='{1}'); ",
                                    (hareketadet.HasValue ? hareketadet.Value : 0),
                                    barkod.Replace("'", "''"), satisfiyati.HasValue ? satisfiyati.Value.ToString("F2").Replace(',', '.') : "UrunFiyatEtiket")
                                    );
                            }
                            else
                            {
                                // Same update without the price: only the shelf stock is set.
                                defaultCom.Append(
                                    string.Format("update Urun set UrunStokRaf={0} where UrunId=(select top 1 BarkodUrunId from Barkod where BarkodAdi='{1}'); ",
                                    (hareketadet.HasValue ? hareketadet.Value : 0),
                                    barkod.Replace("'", "''"))
                                    );
                            }

                        }
                        bsay++;
                    }


                    // All updates go out as one batch. A result of -999 is taken as failure of the
                    // whole step; an empty batch is not sent.
                    var result = defaultCom.Length > 0 ? Tools.Execute(conn1, defaultCom.ToString()) : 0;

                    // On success the text shows the number of rows read, as "Fyt :(n)". On failure
                    // the text is left unchanged.
                    if (result != -999)
                    {
                        chkKKsizStokAl.ForeColor = Color.Green;
                        chkKKsizStokAl.Text = string.Format("Fyt :({0})", bsay);
                    }
                    else
                    {
                        chkKKsizStokAl.ForeColor = Color.Red;
                    }

                }

                // This summary is logged whether or not the table was read, and its failure count
                // is always 0.
                mesajlar.Append(string.Format("Karekodsuzlar ve Fiyatlar Alındı:({1}/{2}){0};", DateTime.Now, bsay, bhay));
                DurumKaydet("Devam");
            }
            //Emanetler
            if (chkEmanetleriAl.Checked)
            {
                // Each held item becomes a Karekod record, an Emanet record and a history row. Its
                // counts are logged after the loop.
                int bsay = 0;
                int bhay = 0;
                // Selects source held items with durum 0. The query already prefixes the GTIN with
                // '0', and HASTANO carries the source patient number used to find the target
                // patient.
                var commnd = string.Format(@"
                  SELECT e.HASTANO as AktarimMusteriId, 
                 '0'+ITSBarkod as GTIN, 
                 ITSSIRA as SN ,
                 ITSSKT as XD,
                 ITSPARTI as BN,  
                 TARIH as EmanetIslemTarihi 
                 FROM EmanetIlac e
                 where durum =0 
");

                // When no patients were copied in this run, the mapping is loaded from patients
                // already in this system that carry a MusteriMerkezId, for example from an earlier
                // run. Patients copied in this run are used as they are; only a null list is reported.
                if (musteris != null && musteris.Count == 0)
                {
                    lblToplam.Text = "Hastalar İndexleniyor";
                    Result<List<Musteri>> musteriSonuc = null;
                    try
                    {
                        musteriSonuc = Tools.Select<Musteri>(conn1, "Select MusteriId,MusteriMerkezId,MusteriAdi from Musteri where MusteriMerkezId is not null", null, CommandType.Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }


                    // Each loaded patient is added to the index. A failing add is shown in a
                    // message box and the loop continues with the next patient.
                    foreach (var item in musteriSonuc.Data)
                    {
                        try
                        {
                            musteris.Add(item);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                else if (musteris == null)
                {
                    MessageBox.Show((musteris == null ? "Müşteriler Null olmamalıdır" : "Müşteri Listesi Boş"));
                }
                // The held items are read only after the patient index is ready. The start message
                // is logged after this select.
                var result = Tools.Select<EmanetAktarim>(conn, commnd, null, CommandType.Text);
                mesajlar.AppendFormat("Emanetler Başladı:{0};", DateTime.Now);
                DurumKaydet("Devam");
                if (result.State == ResultState.Success && result.Data != null)
                {
                    StringBuilder akibetler = new StringBuilder();
                    foreach (var emanet in result.Data)
                    {
                        // KKDurum is set to 1 on every converted record.
                        var karekod = emanet.ToKarekod();
                        karekod.KKDurum = 1;
                        // An item without a GTIN counts as a failure and is skipped before any
                        // insert.
                        if (string.IsNullOrEmpty(karekod.GTIN))
                        {
                            bhay++;
                            continue;
                        }
                        // Drops the first character, the '0' the query prepended, so the lookup
                        // matches the barcode as stored in BarkodAdi. For example,
                        // "08690000000001" is looked up as "8690000000001".
                        var kkList = urunGTINList[karekod.GTIN.Substring(1, karekod.GTIN.Length - 1)];
                        if (kkList != null && kkList.Count > 0)
                        {
                            karekod.KKUrunId = kkList[0].UrunId;
                        }
                        //Önce karekodu ekliyoruz
                        var insertRresult = Tools.Insert<Karekod>(conn1, karekod);
                        // The Karekod is inserted first because the held item takes karekod.KKId
                        // after this insert. When the insert fails, no held item or history row is
                        // written for that item.
                        if (insertRresult.State == ResultState.Success)
                        {

                            try
                            {
                                //Önce emanetle aktarım için bir emanet oluşturuyoruz
                                emanet.EmanetKKId = karekod.KKId;
                                // When no product matched the GTIN, the held item is written
                                // without a product.
                                if (karekod.KKUrunId.HasValue) emanet.EmanetUrunId = karekod.KKUrunId.Value;
                                // Looks up the target patient by the source patient number.
                                // Without a match, EmanetMusteriId keeps the value it had after
                                // ToKarekod and the select.
                                var musts = musteris[emanet.AktarimMusteriId];
                                if (musts != null && musts.Count > 0)
                                {
                                    emanet.EmanetMusteriId = musts[0].MusteriId;
                                }
                                // Every held item is written with type 0, related id 0 and a
                                // not-deleted flag.
                                emanet.EmanetIslemTipi = 0;
                                emanet.EmanetIslemId = 0;
                                emanet.EmanetSilme = false;
                                //Daha sonra oluşturduğumuz emaneti veri tabanına ekliyoruz
                                var emRslt = Tools.Insert<Emanet>(conn1, emanet);
                                if (emRslt.State == ResultState.Success)
                                {
                                    // One history row per saved item, collected into akibetler and
                                    // run as a single batch after the loop. The date is written at
                                    // day precision as year-month-day.
                                    akibetler.AppendFormat("insert into akibet(AkibetKKId,AkibetIlgiliTipi,AkibetIlgiliId,AkibetTipi,AkibetTarihi) values({0},{1},{2},{3},'{4}'); ",
                                        karekod.KKId, (int)SelravikAkbtIlgiliTipi.KutuSiparis, emanet.EmanetMusteriId, (int)SelravikAkbtTipi.EmanetYazildi, emanet.EmanetIslemTarihi.ToString("yyyy-MM-dd"));
                                    bsay++;
                                }
                                else
                                {
                                    //Emanet aktarılamadı
                                    bhay++;
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception shows its message and stack trace. The item is then
                                // counted neither as a success nor as a failure.
                                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
                            }

                        }
                        else
                        {
                            bhay++;
                            //Karekod aktarılamadı
                        }
                        // The running count includes items skipped for a missing GTIN and items
                        // whose Karekod insert failed.
                        lblSayi.Text = string.Format("({0} / {1})", bsay, bhay);

                    }

                    // The box turns red when the history batch fails.
                    int akibetSonuc = akibetler.Length > 0 ? Tools.Execute(conn1, akibetler.ToString()) : 0;
                    // The text shows the final "(successes / failures)". The color depends on the
                    // history batch, not on the counts.
                    chkEmanetleriAl.Text = "Emnt:" + lblSayi.Text;
                    chkEmanetleriAl.ForeColor = akibetSonuc != -999 ? Color.Green : Color.Red;
                }
                else
                {
                    chkEmanetleriAl.ForeColor = Color.Red;
                }

                mesajlar.AppendFormat("Emanetler Aktarıldı:({1}/{2}){0};", DateTime.Now, bsay, bhay);
                DurumKaydet("Devam");
            }

            //Emanet Adetlerini Düzenliyoruz
            EmanetAdetDuzelt(conn1);

            // Reached on every run whatever steps were checked. EmanetAdetDuzelt has just run on
            // the target before the completion is logged.
            mesajlar.Append(string.Format("Farmakom Aktarımı Bitti:{0};", DateTime.Now));
            DurumKaydet("Tamamlandı");
            // Re-enables what btnAktar_Click disabled, and stops the counter through SayaciDurdur.
            if (changeButtonState != null)
                changeButtonState(SetupButtons.All, new ButtonState() { Enable = true, Visible = true });
            SayaciDurdur();
            btnAktar.Enabled = true;
        }
        /// <summary>
        /// Disposes the designer container when disposing, then lets AktarimBase release its own
        /// resources.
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
        /// Adds the two extra checkboxes to the inherited groupBox3 and wires btnAktar to
        /// btnAktar_Click. Each SetChildIndex(…, 0) call moves a control to the front of the
        /// z-order, so the last call leaves chkFiyatlariAl in front. Layout is suspended while
        /// controls are added and performed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkKKsizStokAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
            this.chkFiyatlariAl = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // btnAktar
            //
            this.btnAktar.Click += new System.EventHandler(this.btnAktar_Click);
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.chkFiyatlariAl);
            this.groupBox3.Controls.Add(this.chkKKsizStokAl);
            this.groupBox3.Controls.SetChildIndex(this.chkEczaneleriAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkDepolariAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkDoktorAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkStoklariAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkBorclariAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkHastalariAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkKendimiAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkVeritabaniSifirlansin, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkKKsizStokAl, 0);
            this.groupBox3.Controls.SetChildIndex(this.chkFiyatlariAl, 0);
            //
            // chkKKsizStokAl
            //
            this.chkKKsizStokAl.AutoSize = true;
            this.chkKKsizStokAl.Checked = true;
            this.chkKKsizStokAl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKKsizStokAl.Location = new System.Drawing.Point(6, 174);
            this.chkKKsizStokAl.Name = "chkKKsizStokAl";
            this.chkKKsizStokAl.Size = new System.Drawing.Size(134, 24);
            this.chkKKsizStokAl.TabIndex = 8;
            this.chkKKsizStokAl.Text = "KK\'sız Stok Al";
            this.chkKKsizStokAl.UseVisualStyleBackColor = true;
            //
            // chkFiyatlariAl
            //
            this.chkFiyatlariAl.AutoSize = true;
            this.chkFiyatlariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkFiyatlariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkFiyatlariAl.Location = new System.Drawing.Point(6, 192);
            this.chkFiyatlariAl.Name = "chkFiyatlariAl";
            this.chkFiyatlariAl.Size = new System.Drawing.Size(158, 24);
            this.chkFiyatlariAl.TabIndex = 23;
            this.chkFiyatlariAl.Text = "Fiyatları Güncelle";
            this.chkFiyatlariAl.UseVisualStyleBackColor = true;
            //
            // FarmakomAktar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FarmakomAktar";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
