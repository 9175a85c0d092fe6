/*
 * Copies data from two older pharmacy databases into the target database, one optional step per
 * checked box, for two sources: a Farmakom database and an E-Bilgi database. Each step runs a
 * source query mapped onto target types, inserts the rows one by one through Tools.Insert, and
 * counts successes and failures. The counts go to the on-screen labels and to the check box text,
 * and the check box turns green or red. Every step start and end is appended to mesajlar as a
 * "text:time;" entry and followed by DurumKaydet. Later steps reuse lookups built by earlier ones:
 * a barcode-to-product list built at the start and the list of inserted customers keyed by their
 * source number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;

using System.Threading;
namespace TalreTo.SetupPages
{
    public partial class Aktarim : MyUserControl, ISetupPage
    {
        /// <summary>
        /// Runs the Farmakom steps in a fixed order: own pharmacy, patients, depots, pharmacies,
        /// doctors, debts, QR-coded stock, stock without QR codes, then consignments. The order
        /// matters. The debt step reads customers that the patient step wrote to the target, and
        /// the consignment step maps source patient numbers through musteritable, which only the
        /// patient step fills. At the end it always calls EmanetAdetDuzelt, saves the status as
        /// "Tamamlandı" and re-enables the buttons.
        /// </summary>
        void FarmakomAktarimProcess()
        {
            mesajlar.Append(string.Format("Farmakom Başladı:{0};", DateTime.Now));
            DurumKaydet("Devam");

            // The source and target connections come straight from the two connection string text
            // boxes. Each one is handed to every Tools call in this method.
            SqlConnection sourceConnection = new SqlConnection(txtFarmakomConnectionString.Text);
            SqlConnection targetConnection = new SqlConnection(txtFMSelravikConnectionString.Text);
            // Holds the target's product rows joined to their barcodes. It is filled here, before
            // the optional reset below, so it reflects the target as it was when the transfer
            // started. Both QR-code steps look up a barcode in it to find the matching UrunId.
            AList<UrunBarkodBilesim, string> barkodListesi = new AList<UrunBarkodBilesim, string>("BarkodAdi");
            string barkodQuery = "select * from Urun left join Barkod on BarkodUrunId = UrunId";
            Result<List<UrunBarkodBilesim>> barkodsonuc = Tools.Select<UrunBarkodBilesim>(targetConnection, barkodQuery, null, CommandType.Text);
            // If the product query fails or returns nothing, the list stays empty. QR codes are
            // then still saved, only without a product id.
            if (barkodsonuc.State == ResultState.Success && barkodsonuc.Data != null)
            {
                foreach (UrunBarkodBilesim urun in barkodsonuc.Data)
                {
                    barkodListesi.Add(urun);
                }
            }
            // The reset runs after the barcode list has been loaded. Moving the load below this
            // block would change which products the QR-code steps can match.
            if (chkFMVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(targetConnection);
                chkFMVeritabaniSifirlansin.ForeColor = Color.Green;
            }

            if (chkFMKendimiAl.Checked)
            {
                // The source License table holds the pharmacy settings as Name/Value pairs. Each
                // known name is copied onto one field of a new Eczanem.
                string sourceQuery = string.Format("Select * from License");
                DataTable sonuc = Tools.Select(sourceConnection, sourceQuery);
                Eczanem targetEczanem = new Eczanem();
                string extra = "";
                foreach (DataRow item in sonuc.Rows)
                {
                    string itemName = Tools.RowToString(item["Name"]);
                    string itemVal = Tools.RowToString(item["Value"]);
                    // Pairs with an empty name or an empty value are skipped entirely, so they
                    // never reach the switch and are never reported as extra.
                    if (!string.IsNullOrEmpty(itemName) && !string.IsNullOrEmpty(itemVal))
                    {
                        switch (itemName)
                        {
                            case "EczaneAdi":
                                targetEczanem.EczanemAdi = itemVal; break;
                            case "VergiNo":
                                targetEczanem.EczanemVN = itemVal; break;
                            case "EczaciAdi":
                                // Splits the pharmacist's full name on single spaces. One word
                                // becomes the first name only. Two words become first name and
                                // surname. With three or more words, the last word is the surname
                                // and the rest, joined back with spaces, is the first name. For
                                // example, "A B C" gives first name "A B" and surname "C".
                                var eczaciadi = itemVal.Split(' ');
                                targetEczanem.EczanemEczaciAdi = eczaciadi[0];
                                if (eczaciadi.Length == 2) targetEczanem.EczanemEczaciSoyadi = eczaciadi[1];
                                else if (eczaciadi.Length > 2)
                                {
                                    targetEczanem.EczanemEczaciSoyadi = eczaciadi[eczaciadi.Length - 1];
                                    targetEczanem.EczanemEczaciAdi = string.Join(" ", eczaciadi, 0, eczaciadi.Length - 1).Trim();
                                }
                                break;
                            case "KimlikNo":
                                targetEczanem.EczanemTCKN = itemVal; break;
                            case "Adres":
                                targetEczanem.EczanemAdres = itemVal; break;
                            case "Ilce":
                                targetEczanem.EczanemIlcesi = itemVal; break;
                            case "Telefon":
                                targetEczanem.EczanemTelIs = itemVal; break;
                            case "EPosta":
                                targetEczanem.EczanemEmail = itemVal; break;
                            case "VergiDaire":
                                targetEczanem.EczanemVD = itemVal; break;
                            case "GLNNO":
                                targetEczanem.EczanemGLN = itemVal; break;
                            case "ITSUser":
                                targetEczanem.EczanemITSKullaniciAdi = itemVal; break;
                            case "ITSPass":
                                targetEczanem.EczanemITSSifre = itemVal; break;
                            case "OdaSicil":
                                targetEczanem.EczanemOdaSicil = itemVal; break;
                            case "CepTelefon":
                                targetEczanem.EczanemTelCep = itemVal; break;
                            // These names are known but deliberately not copied. They end the
                            // switch without being added to the extra list.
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
                                break;

                            // Any name not listed above is collected into a comma-separated list,
                            // so unhandled settings are reported to the user instead of being
                            // dropped silently.
                            default:
                                extra += itemName + ","; break;
                        }
                    }

                }
                // The built record is stored in Tools.Eczanem before the insert, so it is set even
                // when the insert fails.
                Tools.Eczanem = targetEczanem;
                Result sonuc2 = Tools.Insert<Eczanem>(targetConnection, targetEczanem);
                if (sonuc2.State == ResultState.Success)
                    chkFMKendimiAl.ForeColor = Color.Green;
                else
                    chkFMKendimiAl.ForeColor = Color.Red;
                // The warning lists the unhandled setting names. It only appears when at least one
                // was found.
                if (!string.IsNullOrEmpty(extra))
                {
                    MessageBox.Show(extra + " kolonları vardı ama biz almaya çalışmadık. çok ayıp. bu kolonları da alabilirdik.\nKerem Hocaya bildirirmisin\nTeşekkürler.");
                }
                mesajlar.Append(string.Format("Kendimi Aldım:{0};", DateTime.Now));
                DurumKaydet("Devam");

            }
            // Keyed by MusteriMerkezId, which holds the source patient number. It only receives
            // patients whose insert succeeded. The consignment step later uses it to turn a source
            // patient number into the new MusteriId.
            AList<Musteri, int> musteritable = new AList<Musteri, int>("MusteriMerkezId");
            if (chkFMHastalariAl.Checked)
            {
                mesajlar.Append(string.Format("Hastalar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Fits the source patient columns to the target sizes. Names are cut to 25
                // characters and the identity number to 11. Each phone number has spaces,
                // parentheses and plus signs removed, and only its last 10 characters are kept.
                // For example, "+90 (532) 123 45 67" becomes "905321234567" and then "5321234567".
                // The cash debt is BORC minus ALACAK, rounded to two decimals. Patients with an
                // empty first name are left out.
                string sourceQuery = string.Format(@"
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
                Result<List<Musteri>> sonuc = Tools.Select<Musteri>(sourceConnection, sourceQuery, null, CommandType.Text);

                int sayac = 0;
                int sayac2 = 0;
                // A failed query marks the step red and leaves both counters at zero; no log entry
                // is written for it.
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    lblFMToplam.Text = "Toplam Hasta :" + sonuc.Data.Count.ToString();
                    foreach (Musteri item in sonuc.Data)
                    {
                        Result sonuc2 = Tools.Insert<Musteri>(targetConnection, item);
                        if (sonuc2.State == ResultState.Success)
                        {
                            // Only patients that were actually inserted go into musteritable, so
                            // later lookups never point at a customer that doesn't exist in the
                            // target.
                            musteritable.Add(item);
                            sayac++;
                        }

                        else
                            sayac2++;

                        // The label shows "(inserted / failed)" and is rewritten after every row,
                        // so it shows progress during long imports.
                        lblFMSayi.Text = string.Format("({0} / {1})", sayac, sayac2);
                    }
                    chkFMHastalariAl.ForeColor = Color.Green;
                    chkFMHastalariAl.Text = "Hasta: " + lblFMSayi.Text;
                    mesajlar.Append(string.Format("Hastalar Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                    DurumKaydet("Devam");
                }
                else
                    chkFMHastalariAl.ForeColor = Color.Red;
            }
            if (chkFMDepolariAL.Checked)
            {
                mesajlar.Append(string.Format("Depolar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Only Kurum rows whose KARTTIP is 'D' are treated as depots. Their ITS GLN,
                // pharmacy code and depot login are carried over.
                string sourceQuery = string.Format(@"
select 
KURUMADI as DepoAdi, 
ITSGLNNO as DepoGLN, 
ECZANEKODU as DepoEczaneKodu, 
DEPOKULLANICI as DepoKullaniciKodu, 
DEPOSIFRE as DepoSifre  
from Kurum  where KARTTIP = 'D'
");
                int sayac = 0;
                int sayac2 = 0;
                Result<List<Depo>> sonuc = Tools.Select<Depo>(sourceConnection, sourceQuery, null, CommandType.Text);
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    foreach (Depo item in sonuc.Data)
                    {
                        Result sonuc2 = Tools.Insert<Depo>(targetConnection, item);
                        // A failed insert only raises the failure count. The loop carries on with
                        // the next depot.
                        if (sonuc2.State == ResultState.Success) sayac++; else sayac2++;
                        lblFMSayi.Text = string.Format("{0} / {1}", sayac, sayac2);
                    }
                    chkFMDepolariAL.Text = "Depo: " + lblFMSayi.Text;
                    chkFMDepolariAL.ForeColor = Color.Green;
                }
                else
                    chkFMDepolariAL.ForeColor = Color.Red;
                mesajlar.Append(string.Format("Depolar Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                DurumKaydet("Devam");
            }
            if (chkFMEczaneleriAl.Checked)
            {
                mesajlar.Append(string.Format("Eczaneler Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Takes the Kurum rows whose KARTTIP is 'E' and that have a GLN, with each
                // distinct GLN once. The name is converted to upper case.
                string sourceQuery = string.Format
                    (@"
                    select DISTINCT(ITSGLNNO) as EczaneGLN, 
                    upper(KURUMADI) as EczaneAdi  
                    from Kurum 
                    where KARTTIP = 'E' and ITSGLNNO is not null", new object());


                Result<List<Eczaneler>> sonuc = Tools.Select<Eczaneler>(sourceConnection, sourceQuery, null, CommandType.Text);
                int sayac = 0;
                int sayac2 = 0;
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    lblFMToplam.Text = "Toplam Eczane: " + sonuc.Data.Count.ToString();
                    foreach (Eczaneler item in sonuc.Data)
                    {
                        Result sonuc2 = Tools.Insert<Eczaneler>(targetConnection, item);
                        if (sonuc2.State == ResultState.Success) sayac++; else sayac2++;
                        lblFMSayi.Text = string.Format("({0} / {1})", sayac, sayac2);
                    }
                    chkFMEczaneleriAl.Text = "Ecz: " + lblFMSayi.Text;
                    chkFMEczaneleriAl.ForeColor = Color.Green;
                }
                else
                    chkFMEczaneleriAl.ForeColor = Color.Red;
                mesajlar.Append(string.Format("Eczaneleri Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                DurumKaydet("Devam");
            }
            if (chkFMDoktorAl.Checked)
            {
                mesajlar.Append(string.Format("Doktorlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Splits DOKTORADI at its last space: the text before it is the first name, the
                // last word is the surname. For "A B C", REVERSE gives "C B A" and CHARINDEX finds
                // the space at 2. SUBSTRING(name, 0, 5-2+1) keeps the 3 characters "A B", and the
                // reversed prefix of length 1 gives "C". The three address columns are joined,
                // with NULLs treated as empty.
                string sourceQuery = string.Format(@"
select SUBSTRING(DOKTORADI, 0, LEN(DOKTORADI)-CHARINDEX(' ', REVERSE([DOKTORADI])) +1 )  as DoktorAdi, 
REVERSE(SUBSTRING(REVERSE(DOKTORADI), 0, CHARINDEX(' ',REVERSE([DOKTORADI]))))  as DoktorSoyadi, 
DOKTOR.TESCIL as DoktorDipTesNo,
DOKTOR.DIPLOMANO as DoktorDipNo ,
ISNull(ADRES1,'')+ISNull(ADRES2,'')+ISNull(ADRES3,'') as DoktorAdresi

from DOKTOR 
");
                int sayac = 0;
                int sayac2 = 0;
                Result<List<Doktor>> sonuc = Tools.Select<Doktor>(sourceConnection, sourceQuery, null, CommandType.Text);
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    lblFMToplam.Text = "Toplam Doktor: " + sonuc.Data.Count.ToString();
                    foreach (Doktor item in sonuc.Data)
                    {
                        Result sonuc2 = Tools.Insert<Doktor>(targetConnection, item);
                        if (sonuc2.State == ResultState.Success) sayac++; else sayac2++;
                        lblFMSayi.Text = string.Format("({0} / {1})", sayac, sayac2);
                    }
                    chkFMDoktorAl.Text = "Dktr: " + lblFMSayi.Text;
                    chkFMDoktorAl.ForeColor = Color.Green;
                }
                else
                    chkFMDoktorAl.ForeColor = Color.Red;

                mesajlar.Append(string.Format("Doktorlar Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                DurumKaydet("Devam");
            }
            // Unlike the other steps, this one reads from the target connection. It turns the
            // customers already written there into debt records, so it relies on the patient step
            // (in this run or an earlier one) having filled MusteriNakitBorc.
            if (chkFMBorclariAl.Checked)
            {
                mesajlar.Append(string.Format("Borçlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                int sayac = 0;
                int sayac2 = 0;
                // Only customers with a positive debt are selected, largest amount first. The date
                // comes from GETDATE() on the target server, and the description is the customer's
                // full name followed by a fixed suffix.
                string sourceQuery = string.Format(@"
select 
 
MusteriId as ParaIlgiliId, 
GETDATE() as ParaIslemTarihi , 
MusteriNakitBorc as ParaTutar,
MusteriAdiSoyadi+' DİĞER PROGRAMDAN GEÇEN'  as ParaAciklama
from Musteri 
where MusteriNakitBorc >0 
order by ParaTutar desc
");

                Result<List<ParaYazma>> sonuc = Tools.Select<ParaYazma>(targetConnection, sourceQuery, null, CommandType.Text);
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    lblFMToplam.Text = "Toplam Borç :" + sonuc.Data.Count.ToString();
                    foreach (ParaYazma item in sonuc.Data)
                    {
                        // The query does not supply the related type or deletion flag, so they are
                        // set here before each insert. Type 1 is the value the E-Bilgi debt step
                        // also uses for customer debts.
                        item.ParaIlgiliTipi = 1;
                        item.ParaSilme = false;
                        Result sonuc2 = Tools.Insert<ParaYazma>(targetConnection, item);
                        if (sonuc2.State == ResultState.Success) sayac++; else sayac2++;
                        lblFMSayi.Text = string.Format("({0} / {1})", sayac, sayac2);
                    }
                    chkFMBorclariAl.Text = "Borç: " + lblFMSayi.Text;
                    chkFMBorclariAl.ForeColor = Color.Green;
                }
                else
                    chkFMBorclariAl.ForeColor = Color.Red;

                mesajlar.Append(string.Format("Borçlar Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                DurumKaydet("Devam");
            }
            if (chkFMKarekodlariAl.Checked)
            {
                mesajlar.Append(string.Format("Stoklar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Takes incoming ITS records (ISLEMTIPI 'G') with an empty Provizyon and maps them
                // to GTIN, serial, expiry and batch. The join only keeps rows whose ILACSIRA and
                // ITSSIRA pair occurs exactly once in the whole ItsData table. Serials that appear
                // more than once under the same drug are therefore left out.
                string sourceQuery = string.Format(@"select 
                ITSBARKOD as GTIN,
                ITSSIRA as SN,
                ITSSKT as XD,
                ITSPARTI as BN
                from ItsData 
                join(select ILACSIRA as ILACSIRA1, ITSSIRA as ITSSIRA1 from ItsData  group by ILACSIRA, ITSSIRA having count(*) = 1) as t1  on ILACSIRA = ILACSIRA1 and ITSSIRA = ITSSIRA1 where  ISLEMTIPI = 'G' and Provizyon = ''
                ");
                int sayac = 0;
                int sayac2 = 0;
                Result<List<Karekod>> sonuc = Tools.Select<Karekod>(sourceConnection, sourceQuery, null, CommandType.Text);
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    lblFMToplam.Text = "Tp KareKod: " + sonuc.Data.Count.ToString();
                    foreach (Karekod item in sonuc.Data)
                    {
                        // The product lookup uses the GTIN exactly as the source stores it, so it
                        // must come before the zero is added on the next lines. Without a match,
                        // KKUrunId is left unset.
                        var barkodOne = barkodListesi[item.GTIN];
                        if (barkodOne != null && barkodOne.Count > 0)
                        {
                            item.KKUrunId = barkodOne[0].UrunId;
                        }
                        // The zero is added after the lookup. The saved GTIN is therefore one
                        // character longer than the barcode it was matched against.
                        item.GTIN = "0" + item.GTIN;
                        item.KKDurum = (byte)Enums.KarekodDurumu.Aktif;
                        Result sonuc2 = Yardimcilar.KarekodKaydet(targetConnection, item);
                        if (sonuc2.State == ResultState.Success) sayac++; else sayac2++;
                        lblFMSayi.Text = string.Format("({0} / {1})", sayac, sayac2);
                    }
                    chkFMKarekodlariAl.Text = "Stk:" + lblFMSayi.Text;
                    lblFMSayi.Text = "";
                    // Here, unlike the other steps, the box turns red even when the query
                    // succeeded, if not a single QR code could be saved. The counter label is
                    // cleared after being copied into the box text.
                    if (sayac == 0)
                        chkFMKarekodlariAl.ForeColor = Color.Red;
                    else
                        chkFMKarekodlariAl.ForeColor = Color.Green;
                }
                else
                    chkFMKarekodlariAl.ForeColor = Color.Red;
                mesajlar.Append(string.Format("Stoklar Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                DurumKaydet("Devam");
            }
            if (chkFMKKsizStokAl.Checked)
            {
                mesajlar.Append(string.Format("Karekodsuzlar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                // Selects the drugs with a positive quantity and a code whose ILACSIRA never
                // occurs in ItsData, meaning stock that has no QR-code records. These are applied
                // as stock updates to existing products instead of as inserts.
                string sourceQuery = string.Format(@"
                select 
                ILACKODU,
                MIKTARI,
                FIYATI 
                from ILAC where ILACSIRA not in(
                select distinct ILACSIRA from ItsData) 
                and MIKTARI>0 and ILACKODU is not null");

                int sayac = 0;
                int sayac2 = 0;
                DataTable dt = Tools.Select(sourceConnection, sourceQuery);
                if (dt != null)
                {
                    lblFMToplam.Text = "Toplam KK'sız:" + dt.Rows.Count.ToString();
                    StringBuilder sb = new StringBuilder();
                    foreach (DataRow item in dt.Rows)
                    {
                        var miktar = Tools.RowToInt(item["MIKTARI"]);
                        var kod = Tools.RowToString(item["ILACKODU"]);
                        var fiyat = Tools.RowToDec(item["FIYATI"]);
                        // Rows with an empty code add no statement but are still counted in sayac
                        // below.
                        if (!string.IsNullOrEmpty(kod))
                        {
                            if (chkFMFiyatlariAl.Checked)
                            {
                                // Finds the product through its first matching barcode and sets
                                // its shelf stock, plus its label price when prices are wanted.
                                // The code's quotes are doubled for the SQL literal. The price is
                                // written with two decimals and a dot, so 12.5 becomes 12.50
                                // whatever the culture. With no price, the column is set to
                                // itself. A missing quantity writes 0. If no barcode matches, the
                                // subquery is NULL and no product row is updated.
                                sb.Append(string.Format("update Urun set UrunStokRaf={0},UrunFiyatEtiket={2} where UrunId=(select top 1 BarkodUrunId from Barkod where BarkodAdi='{1}'); ",
                    miktar.HasValue ? miktar.Value : 0, kod.Replace("'", "''"), fiyat.HasValue ? fiyat.Value.ToString("F2").Replace(',', '.') : "UrunFiyatEtiket"));
                            }
                            else
                            {
                                // The same update without touching the price, used when the price
                                // box is unchecked.
                                sb.Append(string.Format("update Urun set UrunStokRaf={0} where UrunId=(select top 1 BarkodUrunId from Barkod where BarkodAdi='{1}'); ",
                    miktar.HasValue ? miktar.Value : 0, kod.Replace("'", "''")));
                            }
                        }
                        // Counts every source row, including those without a code and those whose
                        // barcode matches no product. The number shown is therefore rows read, not
                        // rows updated.
                        sayac++;
                    }
                    // All updates go in one batch; an empty one has nothing to run, and Tools.Execute
                    // returns -999 when the batch fails.
                    int sonuc = sb.Length > 0 ? Tools.Execute(targetConnection, sb.ToString()) : 0;
                    if (sonuc != -999)
                    {
                        chkFMKKsizStokAl.ForeColor = Color.Green;
                        chkFMKKsizStokAl.Text = string.Format("Fyt :({0})", sayac);
                    }
                    else
                        chkFMKKsizStokAl.ForeColor = Color.Red;
                }
                mesajlar.Append(string.Format("Karekodsuzlar ve Fiyatlar Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                DurumKaydet("Devam");
            }
            if (chkFMEmanetleriAl.Checked)
            {
                int sayac = 0;
                int sayac2 = 0;
                // Reads unreturned consignments (durum = 0). The SQL already puts a zero in front
                // of the barcode, and a NULL barcode gives a NULL GTIN.
                string sourceQuery = string.Format(@"
                  SELECT e.HASTANO as AktarimMusteriId, 
                 '0'+ITSBarkod as GTIN, 
                 ITSSIRA as SN ,
                 ITSSKT as XD,
                 ITSPARTI as BN,  
                 TARIH as EmanetIslemTarihi 
                 FROM EmanetIlac e
                 where durum =0 
");
                Result<List<EmanetAktarim>> sonuc = Tools.Select<EmanetAktarim>(sourceConnection, sourceQuery, null, CommandType.Text);
                mesajlar.AppendFormat("Emanetler Başladı:{0};", DateTime.Now);
                DurumKaydet("Devam");
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (EmanetAktarim item in sonuc.Data)
                    {
                        Karekod karekod = item.ToKarekod();
                        karekod.KKDurum = 1;
                        // A consignment with no GTIN cannot become a QR code, so it is counted as
                        // a failure and skipped.
                        if (string.IsNullOrEmpty(karekod.GTIN))
                        {
                            sayac2++;
                            continue;
                        }

                        // Drops the leading zero the query added, so the lookup uses the same
                        // barcode form as the product list.
                        var barkodOne = barkodListesi[karekod.GTIN.Substring(1, karekod.GTIN.Length - 1)];
                        if (barkodOne != null && barkodOne.Count > 0)
                        {
                            karekod.KKUrunId = barkodOne[0].UrunId;
                        }
                        Result sonuc2 = Tools.Insert<Karekod>(targetConnection, karekod);

                        if (sonuc2.State == ResultState.Success)
                        {
                            // KKId is read from the QR code object after its insert and links the
                            // consignment to the new QR code row.
                            item.EmanetKKId = karekod.KKId;
                            // With no product matched, EmanetUrunId keeps its default, as in the
                            // Tebeos transfer.
                            if (karekod.KKUrunId.HasValue) item.EmanetUrunId = karekod.KKUrunId.Value;
                            // AktarimMusteriId is the source patient number. It is mapped through
                            // musteritable to the new customer id. If the patient step did not run
                            // or that patient failed, EmanetMusteriId keeps its default.
                            var musteritmp = musteritable[item.AktarimMusteriId];
                            if (musteritmp != null && musteritmp.Count > 0)
                            {
                                item.EmanetMusteriId = musteritmp[0].MusteriId;
                            }

                            item.EmanetIslemTipi = 0;
                            item.EmanetIslemId = 0;
                            item.EmanetSilme = false;
                            Result sonuc3 = Tools.Insert<Emanet>(targetConnection, item);
                            if (sonuc3.State == ResultState.Success)
                            {
                                // For each consignment saved, a fate (akibet) row is queued that
                                // links the QR code to the customer with the consignment decision
                                // type and the return fate type. The date is written as
                                // yyyy-MM-dd.
                                sb.AppendFormat("insert into akibet(AkibetKKId,AkibetIlgiliTipi,AkibetIlgiliId,AkibetTipi,AkibetTarihi) values({0},{1},{2},{3},'{4}'); ", karekod.KKId, (byte)MyEnums.AkibetKararTipi.Emanet, item.EmanetMusteriId, (byte)MyEnums.AkibetTipi.Iade, item.EmanetIslemTarihi.ToString("yyyy-MM-dd"));
                                sayac++;
                            }
                            else
                                sayac2++;
                        }

                        else
                            sayac2++;

                        lblFMSayi.Text = string.Format("({0} / {1})", sayac, sayac2);
                    }
                    // All the queued fate rows are sent in one batch after the loop, not one call
                    // per consignment.
                    Tools.Execute(targetConnection, sb.ToString());
                    chkFMEmanetleriAl.Text = "Emnt:" + lblFMSayi.Text;
                    chkFMEmanetleriAl.ForeColor = Color.Green;
                }
                else
                    chkFMEmanetleriAl.ForeColor = Color.Red;

                mesajlar.AppendFormat("Emanetler Aktarıldı:({1}/{2}){0};", DateTime.Now, sayac, sayac2);
                DurumKaydet("Devam");
            }
            // Runs after every step whether or not the consignment step was checked.
            EmanetAdetDuzelt(targetConnection);

            mesajlar.Append(string.Format("Farmakom Aktarımı Bitti:{0};", DateTime.Now));
            DurumKaydet("Tamamlandı");
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = true, Visible = true });
            btnFarmakomAktar.Enabled = true;
        }
        /// <summary>
        /// Starts the E-Bilgi transfer on a separate thread and uses a one-second WinForms timer to
        /// show the elapsed time from sw.
        /// </summary>
        private void btnEBAktar_Click(object sender, EventArgs e)
        {
            bool hatalar = false;
            string mesaj = "";
            if (hatalar)
            {
                MessageBox.Show(mesaj, " Bir Mantıksızlık var ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The transfer runs on its own thread so this handler can return at once; the timer
            // keeps running while the transfer works.
            Thread eBilgiAktar = new Thread(new ThreadStart(EBilgiAktarimProcess));
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 1000;
            t.Tick += (snd, earg) =>
            {
                // Each part gets a leading zero and then only its last two characters are kept.
                // Hours 5 gives "05" and then "05"; 12 gives "012" and then "12".
                string h = "0" + sw.Elapsed.Hours.ToString();
                string m = "0" + sw.Elapsed.Minutes.ToString();
                string s = "0" + sw.Elapsed.Seconds.ToString();



                lblEBSure.Text = (h.Substring(h.Length - 2, 2) + ":" + m.Substring(m.Length - 2, 2) + ":" + s.Substring(s.Length - 2, 2));
                // Called on every tick with the thread and the timer, so SaatiDurdur sees them
                // throughout the run.
                SaatiDurdur(eBilgiAktar, t);
            };


            // All setup buttons are disabled before the thread starts. EBilgiAktarimProcess turns
            // them back on when it finishes.
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
            eBilgiAktar.Start();
            sw.Restart();
            t.Start();
            btnEBAktar.Enabled = false;
        }
        /// <summary>
        /// Runs the E-Bilgi steps: an optional reset, the pharmacy's own record, then patients with
        /// optional debts. Unlike the Farmakom path, debts are written during the patient loop
        /// rather than as a separate step.
        /// </summary>
        void EBilgiAktarimProcess()
        {
            mesajlar.Append(string.Format("E-Bilgi Başladı:{0};", DateTime.Now));
            DurumKaydet("Devam");
            // The source and target connection strings come from textBox1 and textBox2.
            SqlConnection sourceConnection = new SqlConnection(textBox1.Text);
            SqlConnection targetConnection = new SqlConnection(textBox2.Text);
            if (chkEBVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(targetConnection);
                chkEBVeritabaniSifirlansin.ForeColor = Color.Green;
            }
            if (chkEBKendimiAl.Checked)
            {
                mesajlar.Append(string.Format("Kendimi Al Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");

                // Maps the ISLETMEBILGILERI columns straight onto Eczanem fields, including the
                // SGK and ITS credentials.
                string sourceQuery = @"select 
ECZANEADI as EczanemAdi, 
ECZACIADI as EczanemEczaciAdi,  
ECZACISOYADI as EczanemEczaciSoyadi,
ITSGLNNO as EczanemGLN,  
MEDULAPAROLA as EczanemSgkSifre,  
MEDULAKULLANICIADI as EczanemSgkSicil, 
ITSKULLANICIADI as EczanemITSKullaniciAdi, 
ITSPAROLA as EczanemITSSifre, 
IL as EczanemIli, 
ILCE as EczanemIlcesi,
ADRES as EczanemAdres  
from ISLETMEBILGILERI
";

                Result<List<Eczanem>> sonuc = Tools.Select<Eczanem>(sourceConnection, sourceQuery, null, CommandType.Text);
                // Only the first row is used, and an empty result counts as a failure. On failure
                // the box's background turns red instead of its text colour.
                if (sonuc.State == ResultState.Success && sonuc.Data != null && sonuc.Data.Count > 0)
                {
                    var eczi = sonuc.Data[0];
                    Tools.Eczanem = eczi;
                    Result sonuc2 = Tools.Insert<Eczanem>(targetConnection, eczi);
                    if (sonuc2.State == ResultState.Success)
                    {
                        chkEBKendimiAl.Text += "(1)";
                        chkEBKendimiAl.ForeColor = Color.Green;
                        mesajlar.Append(string.Format("Kemdimi Aldım:{0};", DateTime.Now));
                    }
                    else
                    {
                        chkEBKendimiAl.BackColor = Color.Red;
                        mesajlar.Append(string.Format("Kendimi Alamadım:{0};", DateTime.Now));
                    }
                }
                else
                {
                    chkEBKendimiAl.BackColor = Color.Red;
                    mesajlar.Append(string.Format("Kendimi Alamadım:{0};", DateTime.Now));
                }

                DurumKaydet("Devam");
            }
            // Filled with each inserted patient by source ID, in the same way as the Farmakom
            // path.
            AList<Musteri, int> musteritable = new AList<Musteri, int>("MusteriMerkezId");
            if (chkEBHastalariAl.Checked)
            {
                mesajlar.Append(string.Format("E-Bilgi Hastalar Başladı:{0};", DateTime.Now));
                DurumKaydet("Devam");
                string sourceQuery = "";
                // The two queries differ only in MusteriNakitBorc. When debts are wanted, it is
                // the sum of the patient's TAHSILAT rows in VERESIYETAHSILAT; otherwise it is not
                // selected at all.
                if (chkEBBorclariAl.Checked)
                    sourceQuery = string.Format(@"select 
HASTA.ID as MusteriMerkezId, 
SUBSTRING(ADI,1,25) as MusteriAdi,
SUBSTRING(SOYADI,1,25) as MusteriSoyadi,TCKIMLIKNO as MusteriTCKN, 
RIGHT(replace(replace(replace(replace(SABITTEL,' ',''),'(',''),')',''),'+',''),10) as MusteriTelEv, 
RIGHT(replace(replace(replace(replace(CEPTEL,' ',''),'(',''),')',''),'+',''),10) as MusteriTelCep,
 ADRES as MusteriAdresi ,
(select sum(TAHSILAT) from VERESIYETAHSILAT t where t.HASTAID=HASTA.ID) as MusteriNakitBorc
from HASTA");
                else
                {
                    sourceQuery = string.Format(@"select 
HASTA.ID as MusteriMerkezId, 
SUBSTRING(ADI,1,25) as MusteriAdi,
SUBSTRING(SOYADI,1,25) as MusteriSoyadi,TCKIMLIKNO as MusteriTCKN, 
RIGHT(replace(replace(replace(replace(SABITTEL,' ',''),'(',''),')',''),'+',''),10) as MusteriTelEv, 
RIGHT(replace(replace(replace(replace(CEPTEL,' ',''),'(',''),')',''),'+',''),10) as MusteriTelCep,
 ADRES as MusteriAdresi 
from HASTA");
                }
                int sayac = 0;
                int sayac2 = 0;
                int sayac3 = 0;
                int sayac4 = 0;
                Result<List<Musteri>> sonuc = Tools.Select<Musteri>(sourceConnection, sourceQuery, null, CommandType.Text);
                if (sonuc.State == ResultState.Success && sonuc.Data != null)
                {
                    lblEBToplam.Text = string.Format("Toplam Hasta : {0}", sonuc.Data.Count);
                    foreach (Musteri item in sonuc.Data)
                    {
                        Result sonuc2 = Tools.Insert<Musteri>(targetConnection, item);
                        if (sonuc2.State == ResultState.Success)
                        {
                            musteritable.Add(item);
                            sayac++;
                            // A debt record is written only for patients whose own insert
                            // succeeded. It uses item.MusteriId read after that insert, type 1 and
                            // the current local time.
                            if (chkEBBorclariAl.Checked)
                            {
                                ParaYazma p = new ParaYazma();
                                p.ParaTutar = Convert.ToDecimal(item.MusteriNakitBorc);
                                p.ParaSilme = false;
                                p.ParaIlgiliTipi = 1;
                                p.ParaIlgiliId = item.MusteriId;
                                p.ParaAciklama = string.Format("{0} {1} DİĞER PROGRAMDAN GEÇEN", item.MusteriAdi, item.MusteriSoyadi);
                                p.ParaIslemTarihi = DateTime.Now;
                                Result sonuc3 = Tools.Insert<ParaYazma>(targetConnection, p);
                                if (sonuc3.State == ResultState.Success) sayac3++;
                                else sayac4++;
                            }
                        }
                        else
                            sayac2++;
                        // The label tracks patients and debts separately. For example, 10 patients
                        // saved, 1 failed, 9 debts saved and 1 failed shows "Hasta(10 / 1)" and
                        // "Borç(9 / 1)" on two lines.
                        lblEBSayi.Text = string.Format("Hasta({0} / {1})\nBorç({2} / {3})", sayac, sayac2, sayac3, sayac4);
                    }
                    chkEBHastalariAl.Text = "Hst " + lblEBSayi.Text;
                    chkEBHastalariAl.ForeColor = Color.Green;
                }
                else
                    chkEBHastalariAl.ForeColor = Color.Red;
                mesajlar.Append(string.Format("Hastalar Alındı:({1}/{2}){0};", DateTime.Now, sayac, sayac2));
                DurumKaydet("Devam");
            }
            // No EmanetAdetDuzelt call here; the E-Bilgi path ends after the patient step.
            mesajlar.Append(string.Format("E-Bilgi Aktarımı Bitti:{0};", DateTime.Now));
            DurumKaydet("Tamamlandı");
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = true, Visible = true });
            btnEBAktar.Enabled = true;
        }
    }
}
