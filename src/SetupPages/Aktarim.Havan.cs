/*
 * Copies data from one SQL Server database (connection text in txtHvHavanConnection) into another
 * (connection text in txtHvSelravikConnection), one checkbox-gated section at a time.
 * btnHavanAktar_Click runs HavanAktarimProcess on a worker thread, and a one-second timer shows
 * the elapsed time and hands the thread and timer to SaatiDurdur. The sections run in a fixed
 * order: reset, Eczanem, Musteri, Depo, Eczaneler, debts into ParaYazma, Doktor, stock and Emanet.
 * The debt and Emanet sections find Musteri rows by MusteriMerkezId, which the Musteri section
 * writes, so they depend on that import having run. Progress goes into mesajlar and DurumKaydet,
 * while lblHVToplam and lblHVSayi show each section's row total and success/fail counts.
 */
using BarkodSarj;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using TalreTo;

namespace TalreTo.SetupPages
{
    public partial class Aktarim : MyUserControl, ISetupPage
    {
        #region HAVAN AKTARIM 
        /// <summary>
        /// Runs every checked section in sequence on the calling thread. Returns inside some
        /// sections (no Eczanem row, user choosing No, a null doctor list) end the whole run there,
        /// so the final "Tamamlandı" status and the button re-enabling at the end are skipped.
        /// </summary>
        void HavanAktarimProcess()
        {
            // Keeps the button off while a run is in progress. It is turned back on only after the
            // last section completes.
            btnHVAktar.Enabled = false;
            mesajlar.Append(string.Format("Havan Başlangıç:{0};", System.DateTime.Now));
            DurumKaydet("Başladı");
            // Both connections are only passed to Tools helpers and are reused by every section
            // below.
            SqlConnection connSelravik = new SqlConnection(txtHvSelravikConnection.Text);
            SqlConnection connHavan = new SqlConnection(txtHvHavanConnection.Text);

            // Left join, so a product without a barcode still comes back once, with a null
            // BarkodAdi. The Emanet section uses this list to resolve barcodes to UrunId.
            List<UrunIdBarkodAdi> urunler = Tools.Select<UrunIdBarkodAdi>(connSelravik, "select * from Urun left join Barkod on BarkodUrunId = UrunId").Data;
            // AList is keyed on the BarkodAdi property, and its indexer returns a list of matches;
            // callers check Count and take element 0. It is filled before the optional reset
            // below, so it reflects the target products as they were when the run started.
            var urunlerBarkodAdi = new AList<UrunIdBarkodAdi, string>("BarkodAdi");
            foreach (var urun in urunler)
            {
                urunlerBarkodAdi.Add(urun);
            }

            // The reset happens before any section writes, so everything imported afterwards lands
            // in the cleared database.
            if (chkHvVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(connSelravik);
                chkHvVeritabaniSifirlansin.ForeColor = Color.Green;
            }
            if (chkHvKendimiAl.Checked)
            {
                // The owner name is split at its last space. For "Ali Veli Kaya", CHARINDEX on the
                // reversed text finds position 5, so len 13 − 5 = 8 gives "Ali Veli" and the
                // reversed tail gives "Kaya". With no space, CHARINDEX is 0, so the whole name
                // becomes the first name and the surname is empty. The cross join returns one row
                // per GenelAyarlar row, and only the first row is used.
                string selectEczane = string.Format(@"
select
RTRIM(replace(EczaneAdi,'ECZANESİ','')) as EczanemAdi,
SUBSTRING(EczaneSahibiAdSoyad,1,len(EczaneSahibiAdSoyad)-CHARINDEX(' ',reverse(EczaneSahibiAdSoyad))) as EczanemEczaciAdi,
REVERSE(SUBSTRING(REVERSE(EczaneSahibiAdSoyad),0,CHARINDEX(' ',REVERSE(EczaneSahibiAdSoyad)))) as  EczanemEczaciSoyadi,
eczane.ItsEczaciGlnKodu as EczanemGLN,
ItsECzaciSifre as EczanemITSSifre,
ItsEczaciWebGlnKodu as EczanemITSKullaniciAdi,
replace(TcKimlikNo,' ','') as EczanemTCKN,
SgkMedulaKullaniciAdi as EczanemSgkSicil,
SgkMedulaParola as EczanemSgkSifre,
ltrim(rtrim(Adres)) as EczanemAdres,
--ltrim(rtrim(ilce)) as EczanemIlcesi,
ltrim(rtrim(sehir)) as EczanemIli,
ltrim(rtrim(IsTel))as EczanemTelIs,
ltrim(rtrim(ceptel)) as EczanemTelCep,
--ltrim(rtrim(faks)) as EczanemTelFaks,
ltrim(rtrim(replace(TcKimlikNo,' ',''))) as EczanemTCKN,
--ltrim(rtrim(replace(sicilno,' ',''))) as EczanemOdaSicil,
--vergiDaire as ECzanemVD,
--RenkliReceteKullanici
--RenkliReceteSifre
REPLACE(vergino,' ','') as EczanemVN
from
eczane
cross join GenelAyarlar
");
                try
                {
                    var sonucEczane = Tools.Select<Eczanem>(connHavan, selectEczane);
                    // An empty result ends the whole method here, not just this section.
                    if (sonucEczane.Data.Count == 0) return;
                    var newEczaneHavan = sonucEczane.Data[0];
                    var resultEczaneInsert = Tools.Insert<Eczanem>(connSelravik, newEczaneHavan);
                    // Tools.Eczanem is set from the source row even when the insert below fails.
                    Tools.Eczanem = newEczaneHavan;
                    if (resultEczaneInsert.State == ResultState.Success)
                    {
                        mesajlar.Append("KendimiAl:Başarılı;");
                        chkHvKendimiAl.ForeColor = Color.Green;
                    }
                    else
                    {
                        mesajlar.Append("\nKendimiAl:Hata Oluştu:" + resultEczaneInsert.Message + ";");
                        chkHvKendimiAl.ForeColor = Color.Red;
                    }
                }
                catch (Exception ex)
                {
                    chkHvKendimiAl.ForeColor = Color.Red;
                    // The error is only shown; the run continues with the next section.
                    MessageBox.Show("Kendimi Aktaramadım " + ex.Message);
                }
            }
            if (chkHvHastalariAl.Checked)
            {
                mesajlar.Append(string.Format("Hastalar Başladı:{0};", System.DateTime.Now));
                DurumKaydet("Devam");
                // The source id is exposed as "id" so it can become MusteriMerkezId. Debt and cash
                // columns are forced to 0 here and again on the object.
                string selectHastalar = @"select IdMusteri as id,
                tckimlikno as TCKN,
                 Ad as adi,
                 Soyad as soyadi,
                 rtrim(ltrim(Adres)) as adres,
				 evtel as evtel,
                 --istel as istel,
                 0 as MusteriNakitBorc,
                 0 as MusteriKupurAdedi,
                 ceptel as ceptel,
                 dogumtarihi as MusteriDogumTarihi
                 --grup_id as MusteriPersonelId
                  from musteri
                 order by id";
                DataTable listHasta = null;
                // Set when reading the source fails. If the user picks Yes, this flag skips the
                // row loop and the run goes on to the next section.
                bool isSqlError = false;
                try
                {
                    listHasta = Tools.Select(connHavan, selectHastalar);
                }
                catch (Exception ex)
                {
                    isSqlError = true;
                    chkHvHastalariAl.ForeColor = Color.Red;
                    if (MessageBox.Show("Hastalar Aktarılamadı Devam edilsin mi? \n\n" + ex.Message,
                        "Hata Oluştu", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (!isSqlError)
                {

                    var success = 0;
                    var fail = 0;
                    var txtHastalar = chkHvHastalariAl.Text;
                    // listHasta is non-null here because a failed Select sets isSqlError and skips
                    // this block.
                    lblHVToplam.Text = "Toplam Hasta :" + listHasta.Rows.Count;
                    foreach (DataRow item in listHasta.Rows)
                    {
                        var musteri = new Musteri();
                        var evtel = ""; var istel = ""; string ceptel = "";
                        // Spaces and dashes are removed, then only the last 10 characters are
                        // kept. For example, "0532 123 45 67" becomes "05321234567" (11
                        // characters) and then "5321234567". istel is never read from the row, so
                        // it stays empty.
                        evtel = RowToString(item, "evtel").Replace(" ", "").Replace("-", "").Trim();
                        ceptel = RowToString(item, "ceptel").Replace(" ", "").Replace("-", "").Trim();
                        if (evtel.Length > 10) evtel = evtel.Substring(evtel.Length - 10);
                        if (istel.Length > 10) istel = istel.Substring(istel.Length - 10);
                        if (ceptel.Length > 10) ceptel = ceptel.Substring(ceptel.Length - 10);

                        musteri.MusteriTCKN = RowToString(item, "TCKN").Replace(" ", "").Replace("-", "").Trim();
                        // Keeps the first 11 characters of the cleaned identity number.
                        if (musteri.MusteriTCKN.Length > 11) musteri.MusteriTCKN = musteri.MusteriTCKN.Substring(0, 11);
                        musteri.MusteriAdi = RowToString(item, "adi");
                        musteri.MusteriSoyadi = RowToString(item, "soyadi");
                        musteri.MusteriTelEv = evtel;
                        musteri.MusteriTelIs = istel;
                        musteri.MusteriTelCep = ceptel;
                        musteri.MusteriAdresi = RowToString(item, "adres").Trim();
                        // The source id is stored so that later sections can map source ids to the
                        // Musteri rows inserted here. A null id becomes 0.
                        musteri.MusteriMerkezId = RowToInt(item, "id") ?? 0;
                        musteri.MusteriNakitBorc = 0;
                        musteri.MusteriKupurAdedi = 0;
                        musteri.MusteriBorcaKitle = false;
                        musteri.MusteriYanCariId = 0;
                        musteri.MusteriDogumTarihi = RowToDatetime(item, "MusteriDogumTarihi");
                        // result stays null when Insert throws and the user chooses to continue,
                        // so that row is counted as a failure below.
                        Result result = null;
                        try
                        {
                            result = Tools.Insert<Musteri>(connSelravik, musteri);
                        }
                        catch (Exception ex)
                        {
                            isSqlError = true;
                            chkHvHastalariAl.ForeColor = Color.Red;
                            if (MessageBox.Show("Hasta Kaydedilemedi Devam edilsin mi? \n\n" + ex.Message,
                                "Hata Oluştu", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                            {
                                mesajlar.Append("Hastalar:Hasta Kaydedilemedi;");
                                DurumKaydet("Bitti");
                                return;
                            }
                        }
                        if (result != null && result.State == ResultState.Success)
                        {
                            success++;

                        }
                        else
                        {
                            fail++;
                        }
                        // Updated per row so the running count is visible during long imports.
                        lblHVSayi.Text = success + " / " + fail;


                    }
                    // The counts are appended to the checkbox caption, so each run adds another "
                    // success / fail" suffix.
                    chkHvHastalariAl.Text += " " + success + " / " + fail;
                    chkHvHastalariAl.ForeColor = Color.Green;
                    mesajlar.Append(string.Format("Hastaları Al:OK({0}/{1});", success, fail));
                    DurumKaydet("Devam");
                }
            }
            if (chkHvDepolariAl.Checked)
            {
                mesajlar.Append(string.Format("Depolar Başladı:{0};", System.DateTime.Now));
                DurumKaydet("Devam");
                var success = 0;
                var fail = 0;
                //Depolar aktarılıyor
                string selectDepo = string.Format(@"
select
cast(IdCariKart as int)  as DepoMerkezId,
CariAdi as DepoAdi,
ItsGlnNo as DepoGLN,
DepoEczaneKullaniciAdi as DepoKullaniciKodu,
DepoEczaneKullaniciSifre as DepoSifre,
EczaneKodu as DepoEczaneKodu,
EPosta as DepoEmail,
adres as DepoAdresi,
Tel as DepoTelSantral,
Ilgili as DepoYetkili,
Web as DepoWeb,
Fax as DepoTelFax,
VergiDairesi as DepoVD,
VergiNo as DepoVN 
from CariKart where IdCariTipi = 2");
                var dt = Tools.Select(connHavan, selectDepo);
                lblHVToplam.Text = "Toplam Depo : " + dt.Rows.Count;
                var list = dt.ToList<Depo>();

                foreach (var item in list)
                {
                    // A GLN longer than 5 characters that already exists in the target updates
                    // that Depo instead of inserting a duplicate.
                    if (!string.IsNullOrEmpty(item.DepoGLN) && item.DepoGLN.Length > 5)
                    {
                        var dtDepo = Tools.Select(connSelravik, string.Format("select * from Depo where DepoGLN ='{0}'", item.DepoGLN.Replace("'", "''")));
                        // All four fields must be present for the update path. Otherwise the row
                        // falls through to the insert below, even when a Depo with that GLN
                        // exists.
                        if (dtDepo.Rows.Count > 0 && !string.IsNullOrEmpty(item.DepoGLN) && !string.IsNullOrEmpty(item.DepoAdresi)
                            && !string.IsNullOrEmpty(item.DepoKullaniciKodu) && !string.IsNullOrEmpty(item.DepoSifre))
                        {
                            // Only placeholders {0}, {2} and {3} are used, so the address gets "
                            // x" + GLN + "x" appended (GLN 123456 gives " x123456x"), and the user
                            // code and password are overwritten. Single quotes are doubled before
                            // formatting.
                            Tools.Execute(connSelravik, string.Format("update Depo set DepoAdresi += ' x{0}x' ,DepoKullaniciKodu='{2}',DepoSifre='{3}'  where DepoGLN='{0}'",
                                                     item.DepoGLN.Replace("'", "''"), item.DepoAdresi.Replace("'", "''"), item.DepoKullaniciKodu.Replace("'", "''"), item.DepoSifre.Replace("'", "''")));
                            // Counted as a success without inspecting the result of Execute.
                            success++;
                            continue;
                        }
                    }
                    // Rows with an empty DepoAdi are skipped and counted neither way.
                    if (item.DepoAdi.Length > 0)
                    {
                        Result resultDepoInsert = Tools.Insert<Depo>(connSelravik, item);
                        if (resultDepoInsert.State == ResultState.Success)
                        {
                            success++;
                        }
                        else
                        {
                            fail++;
                        }
                        lblHVSayi.Text = success + " / " + fail;
                    }

                }
                // Copies the label text, which holds the last value written by the insert path.
                chkHvDepolariAl.Text += " " + lblHVSayi.Text;
                chkHvDepolariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Depolar Alındı:({0}/{1});", success, fail));
                DurumKaydet("Devam");
            }
            if (chkHvEczaneleriAl.Checked)
            {
                mesajlar.Append(string.Format("Eczaneler Başladı:{0};", System.DateTime.Now));
                DurumKaydet("Devam");
                var success = 0; var fail = 0;
                // IdCariTipi = 3 selects the rows imported as Eczaneler.
                string selectEczaneler = string.Format(@"
select 
cariAdi as EczaneAdi,
ItsGlnNo as EczaneGLN,
VergiDairesi as EczaneVD,
VergiNo as EczaneVN,
Adres as ECzaneAdres,
Tel as ECzaneTelefon,
EPosta as EczaneMail
 from CariKart where IdCariTipi=3");
                List<Eczaneler> listEczaneler = null;
                try
                {
                    var sonucEczaneler = Tools.Select<Eczaneler>(connHavan, selectEczaneler);
                    // A non-Success result is treated like a thrown exception: the list stays null
                    // and no rows are inserted.
                    listEczaneler = sonucEczaneler.State == ResultState.Success ? sonucEczaneler.Data : null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // Shows 0 when the query failed.
                lblHVToplam.Text = "Toplam Eczane : " + (listEczaneler != null ? listEczaneler.Count : 0);
                if (listEczaneler != null)
                    foreach (var item in listEczaneler)
                    {
                        var result = Tools.Insert(connSelravik, item);
                        if (result.State == ResultState.Success)
                        {
                            success++;
                        }
                        else
                        {
                            fail++;
                        }
                        lblHVSayi.Text = success + " / " + fail;
                    }
                chkHvEczaneleriAl.Text += " " + lblHVSayi.Text;
                // A failed query, thrown or reported, leaves the list null.
                chkHvEczaneleriAl.ForeColor = listEczaneler != null ? Color.Green : Color.Red;
                mesajlar.Append(string.Format("Eczaneler Alındı:({0}/{1});", success, fail));
                DurumKaydet("Devam");
            }
            if (chkHvBorclariAl.Checked)
            {
                mesajlar.Append(string.Format("Borçlar Başladı:{0};", System.DateTime.Now));
                DurumKaydet("Devam");
                var success = 0;
                var fail = 0;

                // Existing ParaYazma rows and all cash balances are cleared first, so a rerun
                // replaces the imported debts instead of adding to them.
                Tools.Execute(connSelravik, "truncate table ParaYazma");
                Tools.Execute(connSelravik, "Update Musteri set MusteriNakitBorc=0");
                //MusteriId iç değişkeni ile müşteri merkez Id si karşılaştırılarak borçlar alınıyor.
                var selectBorclar = @"
                 select *,Borcu-Alacagi as Tutar from [vwVeresiyeListesiBakiye] where Borcu-Alacagi<>0";
                var dt = Tools.Select(connHavan, selectBorclar);

                lblHVToplam.Text = "Toplam Borç : " + dt.Rows.Count;
                foreach (DataRow item in dt.Rows)
                {
                    var tutar = RowToString(item, "Tutar");
                    if (!string.IsNullOrEmpty(tutar))
                    {
                        // The amount is normalised to an invariant decimal string so it can be
                        // placed directly into the SQL below. For example, "12,50" becomes
                        // "12.50", which parses to 12.50 and formats back as "12.50".
                        tutar = tutar.Replace(",", ".");
                        tutar = Convert.ToDecimal(tutar, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                        // The source IdMusteri is matched against MusteriMerkezId. Rows with no
                        // matching Musteri are skipped and counted neither way.
                        var dtMusteri = Tools.Select(connSelravik, "select * from Musteri where MusteriMerkezId =" + RowToInt(item, "IdMusteri"));
                        if (dtMusteri.Rows.Count > 0)
                        {
                            int paraIlgiliId = 0;
                            var musteri = dtMusteri.ToList<Musteri>()[0];
                            // When the Musteri has a linked MusteriYanCariId, the balance and the
                            // ParaYazma record go to that linked Musteri instead. Musteri rows
                            // inserted by this run have it set to 0.
                            if (musteri.MusteriYanCariId > 0)
                            {
                                Tools.Execute(connSelravik, string.Format("update Musteri set MusteriNakitBorc += {0} where MusteriId ={1}", tutar, musteri.MusteriYanCariId));
                                paraIlgiliId = (int)musteri.MusteriYanCariId;
                            }
                            else
                            {
                                Tools.Execute(connSelravik, string.Format("update Musteri set MusteriNakitBorc += {0} where MusteriId ={1}", tutar, musteri.MusteriId));
                                paraIlgiliId = musteri.MusteriId;
                            }
                            var paraYaz = new ParaYazma();
                            // Parses the same normalised string again, so the ParaYazma amount
                            // matches the amount added to MusteriNakitBorc.
                            paraYaz.ParaTutar = Convert.ToDecimal(tutar, CultureInfo.InvariantCulture);
                            paraYaz.ParaSilme = false;
                            paraYaz.ParaIlgiliTipi = 1;
                            paraYaz.ParaIlgiliId = paraIlgiliId;
                            paraYaz.ParaAciklama = string.Format("{0} {1} HAVAN PROGRAMINDAN GEÇEN", musteri.MusteriAdi, musteri.MusteriSoyadi);
                            paraYaz.ParaIslemTarihi = DateTime.Now;
                            Result result = Tools.Insert(connSelravik, paraYaz);

                            if (result.State == ResultState.Success)
                            {
                                success++;

                            }
                            else
                            {
                                fail++;
                            }
                            lblHVSayi.Text = success + " / " + fail;
                        }
                    }
                }
                chkHvBorclariAl.Text += " " + success + " / " + fail;
                chkHvBorclariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Borçlar Alındı:({0}/{1});", success, fail));
                DurumKaydet("Devam");
            }
            if (chkHvDoktorAl.Checked)
            {
                mesajlar.Append(string.Format("Doktorlar Başladı:{0};", System.DateTime.Now));
                DurumKaydet("Devam");
                // Only doctors with a Recete dated strictly after the picker date (formatted
                // yyyy-MM-dd) are read. The last word of the name becomes the surname: "Ayşe Nur
                // Demir" gives "Ayşe Nur" and "Demir", and a name without a space keeps the whole
                // name with an empty surname.
                var selectDoktor = string.Format(@"
 select 
 IdDoktor as DoktorMerkezId, 
 case 
 when CHARINDEX(' ',DoktorAdi)>0 then 
	left(DoktorAdi,len(DoktorAdi)-charindex(' ',reverse(DoktorAdi))) 
 else
  DoktorAdi
 end 
  as DoktorAdi,
 case 
when CHARINDEX(' ',DoktorAdi)>0 then
  Right(DoktorAdi,charindex(' ',reverse(DoktorAdi))-1)
  else 
''
  end 
  as DoktorSoyadi, 
 
 DiplomaNo as DoktorDipTesNo 

 from doktor where IdDoktor in ( select IdDoktor from Recete  where IslemTarihi > '{0:yyyy-MM-dd}' ) 
", dtpHvReceteBaslangic.Value);

                var dt = Tools.Select(connHavan, selectDoktor);
                var doktorlar = dt.ToList<Doktor>();
                // A null list ends the whole method, not just this section.
                if (doktorlar == null) return;
                int doktorSuccess = 0, doktorFail = 0;
                lblHVToplam.Text = "Toplam Doktor :" + doktorlar.Count;
                foreach (Doktor item in doktorlar)
                {
                    Result resultDoktorKayit = Tools.Insert<Doktor>(connSelravik, item);
                    if (resultDoktorKayit.State == ResultState.Success)
                    {
                        doktorSuccess++;
                    }
                    else
                    {
                        doktorFail++;
                    }
                    lblHVSayi.Text = doktorSuccess + " / " + doktorFail;
                }
                chkHvDoktorAl.Text += " " + doktorSuccess + " / " + doktorFail;
                chkHvDoktorAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Doktor Alındı:({0}/{1});", doktorSuccess, doktorFail));
                DurumKaydet("Devam");
            }
            if (chkHvStoklariAl.Checked)
            {
                mesajlar.Append(string.Format("Stoklar Başladı:{0};", System.DateTime.Now));
                DurumKaydet("Devam");
                int stokSuccess = 0, stokFail = 0;
                // Every product's stock is zeroed first. Products that get no positive quantity
                // below therefore stay at zero.
                Tools.Execute(connSelravik, "update Urun set UrunStokRaf=0,UrunStokDepo=0, UrunStokAcik=0");
                var selectStok = string.Format(@"
select * from (
select 
(select sum(GirenMiktar)-Sum(cikanMiktar) from UrunHareketleri as uh where uh.IdUrun=u.IdUrun) as UrunStokRaf,
Barkod 
FROM Urun as u
) as t 
where UrunStokRaf is not null
");
                var dt = Tools.Select(connHavan, selectStok);

                // Builds a quoted, comma-separated barcode list for the IN clause, with quotes
                // doubled. For example, barcodes a and b produce 'a','b' once the trailing comma
                // is removed.
                StringBuilder barkodStr = new StringBuilder();
                foreach (DataRow item in dt.Rows)
                {
                    barkodStr.Append("\'");
                    barkodStr.Append(RowToString(item, "Barkod").Replace("'", "''"));
                    barkodStr.Append("\',");
                }
                //Oluşan barkodstr sonundaki virgülü siliyoruz
                if (barkodStr.Length > 0) barkodStr.Remove(barkodStr.Length - 1, 1);

                // Only target products whose barcode appears in the source stock list are loaded
                // and indexed for the lookup below.
                var stokluUrunler = Tools.Select<UrunIdBarkodAdi>(connSelravik, string.Format(@"select * from Urun left join Barkod on BarkodUrunId = UrunId where BarkodAdi in({0}) ", barkodStr.ToString()));
                var stokluUrunlerBarkodAdi = new AList<UrunIdBarkodAdi, string>("BarkodAdi");
                foreach (var urun in stokluUrunler.Data)
                {
                    stokluUrunlerBarkodAdi.Add(urun);
                }

                lblHVToplam.Text = "Toplam Stok : " + dt.Rows.Count;
                foreach (DataRow stokSatiri in dt.Rows)
                {
                    var barkod = RowToString(stokSatiri, "Barkod");
                    if (!String.IsNullOrEmpty(barkod))
                    {
                        // A barcode with no matching target product yields an empty list, and that
                        // row is skipped without being counted.
                        var urun = stokluUrunlerBarkodAdi[barkod];
                        if (urun.Count > 0)
                        {
                            var urunUpdate = urun[0];
                            // A null, zero or negative quantity is skipped, leaving that product
                            // at the zero written above. RowToInt converts to int, so fractional
                            // quantities are not kept.
                            if (RowToInt(stokSatiri, "UrunStokRaf") == null || RowToInt(stokSatiri, "UrunStokRaf") < 1)
                            {
                                continue;
                            }
                            // Only the first product found for the barcode is updated.
                            urunUpdate.UrunStokRaf = RowToInt(stokSatiri, "UrunStokRaf");
                            Result resultStokUpdate = Tools.Update<Urun>(connSelravik, urunUpdate);
                            if (resultStokUpdate.State == ResultState.Success)
                            {
                                stokSuccess++;
                            }
                            else
                            {
                                stokFail++;
                            }
                            lblHVSayi.Text = stokSuccess + " / " + stokFail;
                        }


                    }

                }
                chkHvStoklariAl.Text += " " + lblHVSayi.Text;
                chkHvStoklariAl.ForeColor = Color.Green;
                mesajlar.Append(string.Format("Stoklar Alındı:({0}/{1});", stokSuccess, stokFail));
                DurumKaydet("Devam");
            }
            if (chkHVEmanetleriAl.Checked)
            {
                mesajlar.Append(string.Format("Emanetler Başladı:{0};", System.DateTime.Now));
                DurumKaydet("Devam");
                // Reads the GTIN, adet, SN, BN, XD, id and islemtarihi columns of each row below.
                var dt = Tools.Select(connHavan, Sorgu.HavanEmanet);
                lblHVToplam.Text = "Toplam Emanet : " + dt.Rows.Count;
                int success = 0, fail = 0;

                foreach (DataRow item in dt.Rows)
                {
                    try
                    {
                        var emanet = new Emanet();
                        var barkod = RowToString(item, "GTIN");
                        var miktar = Tools.RowToInt(item["adet"]);
                        if (!string.IsNullOrEmpty(barkod) && barkod.Length > 0)
                        {
                            var kk = new Karekod();
                            // The GTIN is stored with a leading "0", while the product lookup
                            // below uses the unprefixed barcode. For example, a 13-digit barcode
                            // becomes a 14-digit GTIN.
                            kk.GTIN = "0" + barkod;
                            kk.SN = RowToString(item, "SN");
                            kk.BN = RowToString(item, "BN");
                            kk.XD = RowToString(item, "XD");
                            kk.KKDurum = (byte)Enums.KarekodDurumu.EmanetVerildi;
                            if (!String.IsNullOrEmpty(kk.GTIN))
                            {
                                var uru = urunlerBarkodAdi[barkod];
                                if (uru.Count > 0)
                                {
                                    kk.KKUrunId = uru[0].UrunId;
                                    emanet.EmanetUrunId = uru[0].UrunId;
                                }
                            }

                            // kk.KKId is read right after this call. Whatever value it holds once
                            // KarekodKaydet returns is what links the Emanet and the Akibet to
                            // this Karekod.
                            Yardimcilar.KarekodKaydet(connSelravik, kk);

                            emanet.EmanetKKId = kk.KKId;
                        }

                        var musteriId = 0;
                        // Maps the source customer id to the imported Musteri. When no match is
                        // found, EmanetMusteriId stays 0.
                        var dtMusteri = Tools.Select(connSelravik, "select MusteriId from musteri where MusteriMerkezId=" + RowToInt(item, "id"));
                        if (dtMusteri.Rows.Count > 0) musteriId = (int)dtMusteri.Rows[0][0];

                        DateTime? eTarih = RowToDatetime(item, "islemtarihi");
                        // A missing transaction date falls back to the time of the import.
                        emanet.EmanetIslemTarihi = eTarih != null ? (DateTime)eTarih : DateTime.Now;
                        emanet.EmanetIslemId = 0;
                        emanet.EmanetIslemTipi = 0;
                        emanet.EmanetMusteriId = musteriId;
                        emanet.EmanetSilme = false;
                        emanet.EmanetSonucTarihi = null;
                        emanet.EmanetYanCariId = 0;
                        // A null quantity counts as 1. A row with a barcode is inserted once
                        // whatever its quantity, while a row without one is inserted adet times
                        // (adet 3 gives three identical rows).
                        miktar = miktar ?? 1;
                        if (miktar > 1 && !String.IsNullOrEmpty(barkod)) { miktar = 1; }
                        for (int j = 0; j < miktar; j++)
                        {
                            Result resultInsert = Tools.Insert<Emanet>(connSelravik, emanet);
                            if (resultInsert.State == ResultState.Success)
                            {
                                success++;
                            }
                            else
                            {
                                fail++;
                            }
                        }
                        // An Akibet is written only when a Karekod was saved. It takes EmanetId as
                        // it stands after the insert loop above.
                        if (emanet.EmanetKKId > 0)
                        {
                            var ackayit = new Akibet();
                            ackayit.AkibetIlgiliTipi = (byte)Enums.AkibetIlgiliTipi.EmanetAna;
                            ackayit.AkibetTarihi = emanet.EmanetIslemTarihi;
                            ackayit.AkibetTipi = (byte)Enums.akibettipi.EmanetVerme;
                            ackayit.AkibetIlgiliId = emanet.EmanetId;
                            ackayit.AkibetKKId = emanet.EmanetKKId;
                            Tools.Insert<Akibet>(connSelravik, ackayit);
                        }

                        lblHVSayi.Text = string.Format("({0} / {1})", success, fail);
                    }
                    catch (Exception ex)
                    {
                        // The catch is per row, so one failing row shows a message and the loop
                        // continues with the next.
                        MessageBox.Show("Emanet Aktarımında Hata oldu " + ex.Message);
                    }
                }
                chkHVEmanetleriAl.Text += lblHVSayi.Text;
                chkHVEmanetleriAl.ForeColor = Color.Green;
                // Placeholder {0} is the timestamp and is written after the counts.
                mesajlar.Append(string.Format("Emanetler Alındı:({1}/{2}){0};", DateTime.Now, success, fail));
                DurumKaydet("Devam");

            }
            mesajlar.Append(string.Format("Havan Aktarımı Bitti:{0};", DateTime.Now));
            DurumKaydet("Tamamlandı");
            // Re-enables all setup buttons that btnHavanAktar_Click disabled.
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = true, Visible = true });
            btnHVAktar.Enabled = true;
        }
        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected, and SelectedTab would then be null.
            if (tbAktarim.SelectedIndex == -1) return;
            // The selected tab's caption becomes AktarilanProgram.
            AktarilanProgram = tbAktarim.SelectedTab.Text;

        }

        private void btnHavanAktar_Click(object sender, EventArgs e)
        {
            // The import runs off the UI thread so the timer below can keep updating while it
            // works.
            Thread t = new Thread(HavanAktarimProcess);
            t.Start();
            // sw is restarted so the clock measures this run only.
            sw.Restart();
            var timerHavan = new System.Windows.Forms.Timer();
            timerHavan.Interval = 1000;
            timerHavan.Tick += (snd, earg) =>
            {
                // A "0" is prefixed and the last two characters are kept, giving two-digit fields.
                // For example, 5 becomes "05" and 12 becomes "012", then "12".
                var h = "0" + sw.Elapsed.Hours.ToString();
                var m = "0" + sw.Elapsed.Minutes.ToString();
                var s = "0" + sw.Elapsed.Seconds.ToString();
                lblHVZaman.Text = h.Substring(h.Length - 2, 2) + ":" + m.Substring(m.Length - 2, 2) + ":" + s.Substring(s.Length - 2, 2);
                // Each tick passes the worker thread and this timer to SaatiDurdur.
                SaatiDurdur(t, timerHavan);
            };
            // Every setup button stays visible but is disabled while the import thread runs.
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
            timerHavan.Start();
        }
        #region aktarım sonu

        private void tbPanel_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Disposes the designer components container when called from Dispose(), then lets the
        /// base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
