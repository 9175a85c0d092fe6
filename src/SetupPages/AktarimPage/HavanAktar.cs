/*
 * Copies data from a HAVAN source database, whose connection text is in txtAlinanConnection, into
 * the target database named in txtSelravikConnection, on a worker thread started by the transfer
 * button. HavanAktarimProcess runs fixed sections in order (own pharmacy, patients, wholesalers,
 * other pharmacies, debts, doctors, stock, deposits), and each one runs only when its checkbox is
 * ticked. Each section reads from the source and writes to the target through Tools, and shares
 * the two connections, the mesajlar log and the lblToplam/lblSayi counters with the other
 * sections. Order matters: debts and deposits find patients by the MusteriMerkezId that the
 * patient section stored, and deposits use a barcode index built before any section writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TalreTo.SetupPages.AktarimPage
{
    public partial class HavanAktar : AktarimBase
    {
        public HavanAktar()
        {
            InitializeComponent();

            // Labels the source side of the inherited transfer page, which is otherwise shared
            // with other transfer pages.
            lblAlinan.Text = "HAVAN";

            // Prefills the source connection with a local default that uses Windows
            // authentication; the user can edit it before starting, because the worker reads the
            // text box only when it begins.
            txtAlinanConnection.Text = "Server=.;Database=EOS12;Integrated Security=true;Min Pool Size = 0;Max Pool Size=200";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'NEIL
        /// becomes O''NEIL; null goes back as null through the null-conditional call.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger?.Replace("'", "''");
        }

        /// <summary>
        /// Runs the transfer on its own thread so the form keeps painting, then disables every
        /// setup button through the changeButtonState callback, if one is set; the worker gives
        /// them back through DugmeleriGeriVer when it finishes or stops early.
        /// </summary>
        private void btnAktar_Click(object sender, EventArgs e)
        {
            System.Threading.Thread th = new System.Threading.Thread(HavanAktarimProcess);
            th.Start();

            changeButtonState?.Invoke(SetupButtons.All, new ButtonState { Enable = false, Visible = true });
        }

        /// <summary>
        /// Runs the ticked sections one after another on the worker thread. A section that returns
        /// early also skips every later section and the closing EmanetAdetDuzelt call.
        /// </summary>
        private void HavanAktarimProcess()
        {
            btnAktar.Enabled = false;
            mesajlar.Append($"Havan Başlangıç:{DateTime.Now};");
            DurumKaydet("Başladı");
            // Both connection objects are built once and passed to every Tools call below, so each
            // section reads from and writes to the same two databases.
            SqlConnection conAlinan = new SqlConnection(txtAlinanConnection.Text);

            SqlConnection conVerilen = new SqlConnection(txtSelravikConnection.Text);

            // Loads every target product joined with its barcodes. Because of the left join, a
            // product without a barcode still gives a row. This runs before the optional reset and
            // before any section writes, and the result is used only by the deposit section.
            var urunBarkodSonuc = Tools.Select<UrunIdBarkodAdi>(conVerilen, "select * from Urun left join Barkod on BarkodUrunId = UrunId");
            // Indexes the rows by their BarkodAdi value. The indexer used later returns the list
            // of rows for one barcode, and its Count is checked before the first entry is taken.
            AList<UrunIdBarkodAdi, string> urunBarkodlari = new AList<UrunIdBarkodAdi, string>("BarkodAdi");
            foreach (var urun in urunBarkodSonuc.Data)
            {
                urunBarkodlari.Add(urun);
            }

            // The reset runs before every section, so all later inserts and updates land in the
            // reset target.
            if (chkVeritabaniSifirlansin.Checked)
            {
                VeritabanıSıfırla(conVerilen);
                chkVeritabaniSifirlansin.ForeColor = Color.Green;
            }

            if (chkKendimiAl.Checked)
            {
                // The word 'ECZANESİ' is removed from the pharmacy name. The owner's surname is
                // the text after the last space in the full name, the first name the text before
                // it (SUBSTRING counts from 1). Only the first row of the eczane
                // and GenelAyarlar cross join is used.
                string sorgu = $@"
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
";

                try
                {
                    Result<System.Collections.Generic.List<Eczanem>> selectResult = Tools.Select<Eczanem>(conAlinan, sorgu);
                    // An empty source ends the whole transfer here, and none of the later parts
                    // run; the clock stops and the buttons come back.
                    if (selectResult.Data.Count == 0)
                    {
                        DugmeleriGeriVer();
                        return;
                    }
                    // Only the first row is used. It is inserted into the target and also stored
                    // in Tools.Eczanem, whether or not the insert succeeds.
                    Eczanem eczanem = selectResult.Data[0];
                    var result = Tools.Insert<Eczanem>(conVerilen, eczanem);
                    Tools.Eczanem = eczanem;
                    if (result.State == ResultState.Success)
                    {
                        mesajlar.Append("KendimiAl:Başarılı;");
                        chkKendimiAl.ForeColor = Color.Green;
                    }
                    else
                    {
                        mesajlar.Append("\nKendimiAl:Hata Oluştu:" + result.Message + ";");
                        chkKendimiAl.ForeColor = Color.Red;
                    }
                }
                catch (Exception ex)
                {
                    // A failure here only marks the box red and shows the message; the transfer
                    // goes on with the patient section.
                    chkKendimiAl.ForeColor = Color.Red;
                    MessageBox.Show("Kendimi Aktaramadım " + ex.Message);
                }
            }

            if (chkHastalariAl.Checked)
            {
                mesajlar.Append($"Hastalar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                // Cash debt and coupon count are selected as zero; the debt section later fills
                // MusteriNakitBorc from the source balances.
                string sql = @"select IdMusteri as id,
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

                DataTable dataTable = null;
                // error is set when the read fails, so the row loop below is skipped while later
                // sections still run.
                bool error = false;

                try
                {
                    dataTable = Tools.Select(conAlinan, sql);
                }
                catch (Exception ex)
                {
                    error = true;
                    chkHastalariAl.ForeColor = Color.Red;
                    // Answering No ends the whole transfer; Yes leaves patients out and moves on
                    // to the next section.
                    if (MessageBox.Show("Hastalar Aktarılamadı Devam edilsin mi? \n\n" + ex.Message, "Hata Oluştu", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                        DugmeleriGeriVer();
                        return;
                    }
                }
                if (!error)
                {
                    int basarili = 0;
                    int hatali = 0;

                    lblToplam.Text = "Toplam Hasta :" + dataTable.Rows.Count;
                    foreach (DataRow item in dataTable.Rows)
                    {
                        Musteri tempMusteri = new Musteri();

                        // The work phone is never read from the source, so it stays empty while
                        // still going through the same length trim as the others.
                        string Evtelefonu = "";
                        string Istelefon = "";
                        string cepTel = "";

                        // Spaces and dashes are removed and then only the last ten characters are
                        // kept. For example, "0532-111 22 33" becomes "05321112233" (11
                        // characters), which is cut to "5321112233".
                        Evtelefonu = RowToString(item, "evtel").Replace(" ", "").Replace("-", "").Trim();
                        cepTel = RowToString(item, "ceptel").Replace(" ", "").Replace("-", "").Trim();

                        if (Evtelefonu.Length > 10) Evtelefonu = Evtelefonu.Substring(Evtelefonu.Length - 10);
                        if (Istelefon.Length > 10) Istelefon = Istelefon.Substring(Istelefon.Length - 10);
                        if (cepTel.Length > 10) cepTel = cepTel.Substring(cepTel.Length - 10);


                        // The identity number is cleaned the same way but keeps its first eleven
                        // characters. For example, "123 456 789 012" becomes "123456789012", which
                        // is cut to "12345678901".
                        tempMusteri.MusteriTCKN = RowToString(item, "TCKN").Replace(" ", "").Replace("-", "").Trim();

                        if (tempMusteri.MusteriTCKN.Length > 11) tempMusteri.MusteriTCKN = tempMusteri.MusteriTCKN.Substring(0, 11);

                        tempMusteri.MusteriAdi = RowToString(item, "adi");
                        tempMusteri.MusteriSoyadi = RowToString(item, "soyadi");
                        tempMusteri.MusteriTelEv = Evtelefonu;
                        tempMusteri.MusteriTelIs = Istelefon;
                        tempMusteri.MusteriTelCep = cepTel;
                        tempMusteri.MusteriAdresi = RowToString(item, "adres").Trim();
                        // The source id is kept as MusteriMerkezId, which is how the debt and
                        // deposit sections find this patient again; a null id is stored as 0.
                        tempMusteri.MusteriMerkezId = RowToInt(item, "id") ?? 0;
                        tempMusteri.MusteriNakitBorc = 0;
                        tempMusteri.MusteriKupurAdedi = 0;
                        tempMusteri.MusteriBorcaKitle = false;
                        // Zero here makes the debt section book this patient's balance on the
                        // patient's own record, not on a MusteriYanCariId record.
                        tempMusteri.MusteriYanCariId = 0;
                        tempMusteri.MusteriDogumTarihi = RowToDatetime(item, "MusteriDogumTarihi");

                        // result stays null when the insert throws. If the user chooses to
                        // continue, that row is counted as failed by the check below.
                        Result result = null;
                        try
                        {
                            result = Tools.Insert<Musteri>(conVerilen, tempMusteri);
                        }
                        catch (Exception ex)
                        {
                            error = true;
                            chkHastalariAl.ForeColor = Color.Red;
                            // No logs the failure, records the state "Bitti", gives back the
                            // buttons and ends the whole transfer.
                            if (MessageBox.Show("Hasta Kaydedilemedi Devam edilsin mi? \n\n" + ex.Message, "Hata Oluştu", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                            {
                                mesajlar.Append("Hastalar:Hasta Kaydedilemedi;");
                                DurumKaydet("Bitti");
                                DugmeleriGeriVer();
                                return;
                            }
                        }
                        if (result != null && result.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            hatali++;
                        }
                        // Shows the running success / failure count after every row.
                        lblSayi.Text = basarili.ToString() + " / " + hatali.ToString();
                    }
                    // Appends the final counts to the checkbox caption and marks the section
                    // green, even when some rows failed.
                    chkHastalariAl.Text += " " + basarili.ToString() + " / " + hatali.ToString();
                    chkHastalariAl.ForeColor = Color.Green;
                    mesajlar.Append($"Hastaları Al:OK({basarili}/{hatali});");
                    DurumKaydet("Devam");
                }
            }

            if (chkDepolariAl.Checked)
            {
                mesajlar.Append($"Depolar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                int basarili = 0;
                int hatali = 0;
                string sql = $@"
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
from CariKart where IdCariTipi = 2";
                // This read has no try block, unlike the patient read.
                DataTable dataTable = Tools.Select(conAlinan, sql);
                lblToplam.Text = "Toplam Depo : " + dataTable.Rows.Count;
                // The query aliases each column to a Depo property name, such as DepoGLN or
                // DepoAdi, and those properties are read below.
                List<Depo> depolar = dataTable.ToList<Depo>();
                foreach (Depo item in depolar)
                {
                    // A GLN longer than 5 characters is first looked up in the target. If it
                    // exists and the row has an address, a user code and a password, the wholesaler
                    // with that GLN is updated instead of inserted and counted as a success.
                    if (!string.IsNullOrEmpty(item.DepoGLN) && item.DepoGLN.Length > 5)
                    {

                        // Looks for an existing target wholesaler with the same GLN; the value is
                        // quote-escaped before it goes into the literal.
                        var sr = Tools.Select(conVerilen, $"select * from Depo where DepoGLN ='{SqlMetni(item.DepoGLN)}'");
                        if (sr.Rows.Count > 0 && !string.IsNullOrEmpty(item.DepoGLN) && !string.IsNullOrEmpty(item.DepoAdresi) && !string.IsNullOrEmpty(item.DepoKullaniciKodu) && !string.IsNullOrEmpty(item.DepoSifre))
                        {
                            // Appends " x<GLN>x" to the existing address and overwrites the user
                            // code and password of every target row with that GLN. For example,
                            // GLN 1234567 adds " x1234567x".
                            Tools.Execute(conVerilen, $"update Depo set DepoAdresi += ' x{SqlMetni(item.DepoGLN)}x' ,DepoKullaniciKodu='{SqlMetni(item.DepoKullaniciKodu)}',DepoSifre='{SqlMetni(item.DepoSifre)}'  where DepoGLN='{SqlMetni(item.DepoGLN)}'");
                            basarili++;
                            // Skips the insert below, so this path does not refresh lblSayi.
                            continue;
                        }
                    }

                    // Rows with an empty name are skipped and counted nowhere. A known GLN that
                    // lacks an address, user code or password falls through to a plain insert.
                    if (item.DepoAdi.Length > 0)
                    {
                        var result = Tools.Insert<Depo>(conVerilen, item);
                        if (result.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            hatali++;
                        }
                        lblSayi.Text = basarili.ToString() + " / " + hatali.ToString();
                    }
                }

                // Copies whatever lblSayi shows into the checkbox caption.
                chkDepolariAl.Text += " " + lblSayi.Text;
                chkDepolariAl.ForeColor = Color.Green;
                mesajlar.Append($"Depolar Alındı:({basarili}/{hatali});");
                DurumKaydet("Devam");
            }

            if (chkEczaneleriAl.Checked)
            {
                mesajlar.Append($"Eczaneler Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                int basarili = 0;
                int hatali = 0;

                string sql = $@"
select 
cariAdi as EczaneAdi,
ItsGlnNo as EczaneGLN,
VergiDairesi as EczaneVD,
VergiNo as EczaneVN,
Adres as ECzaneAdres,
Tel as ECzaneTelefon,
EPosta as EczaneMail
 from CariKart where IdCariTipi=3";
                List<Eczaneler> eczaneler = null;
                try
                {
                    // A failed read shows the message and leaves eczaneler null, so the total
                    // shows 0, no rows are inserted and the section still turns green.
                    eczaneler = Tools.Select<Eczaneler>(conAlinan, sql).Data;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                lblToplam.Text = "Toplam Eczane : " + (eczaneler?.Count ?? 0);
                if (eczaneler != null)
                {
                    foreach (Eczaneler item in eczaneler)
                    {
                        var result = Tools.Insert<Eczaneler>(conVerilen, item);
                        if (result.State == ResultState.Success)
                        {
                            basarili++;
                        }
                        else
                        {
                            hatali++;
                        }
                        lblSayi.Text = basarili.ToString() + " / " + hatali.ToString();
                    }
                }
                chkEczaneleriAl.Text += " " + lblSayi.Text;
                chkEczaneleriAl.ForeColor = Color.Green;
                mesajlar.Append($"Eczaneler Alındı:({basarili}/{hatali});");
                DurumKaydet("Devam");
            }
            if (chkBorclariAl.Checked)
            {
                mesajlar.Append($"Borçlar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                int basarili = 0;
                int hatali = 0;
                // Empties the target ParaYazma table and zeroes every patient's cash debt first,
                // so running the section again does not add the balances twice.
                Tools.Execute(conVerilen, "truncate table ParaYazma");
                Tools.Execute(conVerilen, "Update Musteri set MusteriNakitBorc=0");

                // Only nonzero balances are read. Tutar is Borcu minus Alacagi, so a customer who
                // paid more than owed gives a negative amount.
                string sql = @"
                 select *,Borcu-Alacagi as Tutar from [vwVeresiyeListesiBakiye] where Borcu-Alacagi<>0";

                DataTable dataTable = Tools.Select(conAlinan, sql);

                lblToplam.Text = "Toplam Borç : " + dataTable.Rows.Count;

                foreach (DataRow item in dataTable.Rows)
                {
                    string tutar = RowToString(item, "Tutar");
                    if (!string.IsNullOrEmpty(tutar))
                    {
                        // The amount goes straight into the SQL below and is parsed with the
                        // invariant culture, so a comma decimal separator becomes a dot, e.g.
                        // "125,50" becomes "125.50".
                        tutar = tutar.Replace(",", ".");
                        // Finds the target patient by the source IdMusteri stored as
                        // MusteriMerkezId; a balance with no matching patient is skipped and
                        // counted nowhere.
                        DataTable hastaData = Tools.Select(conVerilen, "select * from Musteri where MusteriMerkezId =" + RowToString(item, "IdMusteri"));
                        if (hastaData.Rows.Count > 0)
                        {

                            int id = 0;

                            Musteri mst = hastaData.ToList<Musteri>()[0];
                            // When MusteriYanCariId holds a positive id, the balance and the
                            // ParaYazma entry go to that record instead of the patient's own
                            // record.
                            if (mst.MusteriYanCariId != null && mst.MusteriYanCariId > 0)
                            {
                                Tools.Execute(conVerilen, $"update Musteri set MusteriNakitBorc += {tutar} where MusteriId ={mst.MusteriYanCariId}");
                                id = mst.MusteriYanCariId.Value;
                            }
                            else
                            {
                                Tools.Execute(conVerilen, $"update Musteri set MusteriNakitBorc += {tutar} where MusteriId ={mst.MusteriId}");
                                id = mst.MusteriId;
                            }
                            ParaYazma paraYazma = new ParaYazma();

                            // Parsing with the invariant culture reads the dot as the decimal
                            // point, matching the text used in the update above.
                            paraYazma.ParaTutar = Convert.ToDecimal(tutar, System.Globalization.CultureInfo.InvariantCulture);
                            paraYazma.ParaSilme = false;
                            paraYazma.ParaIlgiliTipi = 1;
                            paraYazma.ParaIlgiliId = id;
                            paraYazma.ParaAciklama = $"{mst.MusteriAdi} {mst.MusteriSoyadi} HAVAN PROGRAMINDAN GEÇEN"; ;
                            // The entry is dated at transfer time, not at any date from the
                            // source.
                            paraYazma.ParaIslemTarihi = DateTime.Now;

                            var result = Tools.Insert<ParaYazma>(conVerilen, paraYazma);

                            if (result.State == ResultState.Success)
                            {
                                basarili++;
                            }
                            else
                            {
                                hatali++;
                            }
                            lblSayi.Text = basarili.ToString() + " / " + hatali.ToString();

                        }
                    }
                }
                chkBorclariAl.Text += " " + basarili.ToString() + " / " + hatali.ToString();
                chkBorclariAl.ForeColor = Color.Green;
                mesajlar.Append($"Borçlar Alındı:({basarili}/{hatali});");
                DurumKaydet("Devam");
            }

            if (chkDoktorAl.Checked)
            {
                mesajlar.Append($"Doktorlar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");

                // Splits the name at its last space, using REVERSE to find it. For example, "AA BB
                // CC" has length 8 and the reversed space is at position 3, which gives first name
                // "AA BB" (left 5) and surname "CC" (right 2). A name without a space keeps
                // everything as the first name with an empty surname. Only doctors on a
                // prescription dated after ReceteBaslangic are taken.
                string sorgu = $@"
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

 from doktor where IdDoktor in ( select IdDoktor from Recete  where IslemTarihi > '{ReceteBaslangic:yyyy-MM-dd}' ) 
";

                DataTable dataTable = Tools.Select(conAlinan, sorgu);

                var list = dataTable.ToList<Doktor>();

                if (list == null) return;
                int basarili = 0;
                int hatali = 0;
                lblToplam.Text = "Toplam Doktor :" + list.Count;

                foreach (Doktor item in list)
                {
                    // Each doctor goes in as a new row; no existing target row is looked up first.
                    var result = Tools.Insert<Doktor>(conVerilen, item);
                    if (result.State == ResultState.Success)
                    {
                        basarili++;
                    }
                    else
                    {
                        hatali++;
                    }
                    lblSayi.Text = basarili.ToString() + " / " + hatali.ToString();
                }
                chkDoktorAl.Text += " " + basarili.ToString() + " / " + hatali.ToString();
                chkDoktorAl.ForeColor = Color.Green;
                mesajlar.Append($"Doktor Alındı:({basarili}/{hatali});");
                DurumKaydet("Devam");
            }

            if (chkStoklariAl.Checked)
            {
                mesajlar.Append($"Stoklar Başladı:{DateTime.Now};");
                DurumKaydet("Devam");
                int basarili = 0;
                int hatali = 0;
                // Zeroes shelf, depot and open stock on every target product first, so products
                // that get no value below end at zero.
                Tools.Execute(conVerilen, "update Urun set UrunStokRaf=0,UrunStokDepo=0, UrunStokAcik=0");

                // Shelf stock per source product is the sum of incoming minus outgoing movements.
                // A product with no movements gives NULL and is filtered out.
                string sql = $@"
select * from (
select 
(select sum(GirenMiktar)-Sum(cikanMiktar) from UrunHareketleri as uh where uh.IdUrun=u.IdUrun) as UrunStokRaf,
Barkod 
FROM Urun as u
) as t 
where UrunStokRaf is not null
";

                DataTable dataTable = Tools.Select(conAlinan, sql);

                // Builds a quoted, comma-separated barcode list for an IN clause, e.g. 'A','B',
                // with each barcode quote-escaped.
                StringBuilder inQuery = new StringBuilder();

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    inQuery.Append("'");
                    inQuery.Append(SqlMetni(RowToString(dataRow, "Barkod")));
                    inQuery.Append("',");
                }

                // Drops the trailing comma; with no rows the builder stays empty.
                if (inQuery.Length > 0) inQuery.Remove(inQuery.Length - 1, 1);

                // Loads only the target products that carry one of those barcodes, indexed by
                // BarkodAdi like the index built at the start.
                var stokUrunBarkodSonuc = Tools.Select<UrunIdBarkodAdi>(conVerilen, $"select * from Urun left join Barkod on BarkodUrunId = UrunId where BarkodAdi in({inQuery.ToString()}) ");
                AList<UrunIdBarkodAdi, string> urunBarkodlari2 = new AList<UrunIdBarkodAdi, string>("BarkodAdi");
                foreach (var urun in stokUrunBarkodSonuc.Data)
                {
                    urunBarkodlari2.Add(urun);
                }


                lblToplam.Text = "Toplam Stok : " + dataTable.Rows.Count;
                foreach (DataRow item in dataTable.Rows)
                {
                    string tempBarkod = RowToString(item, "Barkod");

                    if (!string.IsNullOrEmpty(tempBarkod))
                    {
                        // When several target rows share the barcode, only the first one is
                        // updated.
                        var list = urunBarkodlari2[tempBarkod];
                        if (list.Count > 0)
                        {
                            UrunIdBarkodAdi urun = list[0];
                            // Null, zero or negative stock is skipped and left uncounted, so that
                            // product keeps the zero from the reset above.
                            if (RowToInt(item, "UrunStokRaf") == null || RowToInt(item, "UrunStokRaf") < 1)
                            {
                                continue;
                            }
                            urun.UrunStokRaf = RowToInt(item, "UrunStokRaf");
                            // Writes the joined row back through the Urun update with the new
                            // UrunStokRaf value.
                            var result = Tools.Update<Urun>(conVerilen, urun);
                            if (result.State == ResultState.Success)
                            {
                                basarili++;
                            }
                            else
                            {
                                hatali++;
                            }
                            lblSayi.Text = basarili.ToString() + " / " + hatali.ToString();
                        }
                    }
                }

                chkStoklariAl.Text += " " + lblSayi.Text;
                chkStoklariAl.ForeColor = Color.Green;
                mesajlar.Append($"Stoklar Alındı:({basarili}/{hatali});");
                DurumKaydet("Devam");
            }

            if (chkEmanetleriAl.Checked)
            {
                mesajlar.Append($"Emanetler Başladı:{DateTime.Now};");
                DurumKaydet("Devam");

                // The source query comes from Sorgu.HavanEmanet. Its GTIN, adet, SN, BN, XD, id
                // and islemtarihi columns are read below.
                DataTable dataTable = Tools.Select(conAlinan, Sorgu.HavanEmanet);
                lblToplam.Text = "Toplam Emanet : " + dataTable.Rows.Count;
                int basarili = 0;
                int hatali = 0;
                foreach (DataRow item in dataTable.Rows)
                {
                    try
                    {

                        Emanet emanet = new Emanet();

                        string gtn = RowToString(item, "GTIN");
                        // A null quantity is turned into one further down.
                        int? miktar = Tools.RowToInt(item["adet"]);

                        if (!string.IsNullOrEmpty(gtn) && gtn.Length > 0)
                        {
                            Karekod karekod = new Karekod();
                            // A zero is put before the stored GTIN, e.g. 1234567890123 becomes
                            // 01234567890123; the product lookup below still uses the value
                            // without the zero.
                            karekod.GTIN = "0" + gtn;
                            karekod.SN = RowToString(item, "SN");
                            karekod.BN = RowToString(item, "BN");
                            karekod.XD = RowToString(item, "XD");
                            karekod.KKDurum = (byte)Enums.KarekodDurumu.EmanetVerildi;

                            if (!string.IsNullOrEmpty(karekod.GTIN))
                            {
                                // Uses the barcode index loaded at the very start. If no product
                                // matches, the code and the deposit are saved without a product
                                // id.
                                var urunResult = urunBarkodlari[gtn];
                                if (urunResult.Count > 0)
                                {
                                    karekod.KKUrunId = urunResult[0].UrunId;
                                    emanet.EmanetUrunId = urunResult[0].UrunId;
                                }
                            }
                            Yardimcilar.KarekodKaydet(conVerilen, karekod);
                            // Links the deposit to the code through the KKId that karekod holds
                            // after KarekodKaydet.
                            emanet.EmanetKKId = karekod.KKId;
                        }

                        int MusteriId = 0;
                        // Finds the target patient by the source id; MusteriId stays 0 when the
                        // patient was not transferred.
                        var musteriResult = Tools.Select(conVerilen, "select MusteriId from musteri where MusteriMerkezId=" + RowToString(item, "id"));
                        if (musteriResult.Rows.Count > 0) MusteriId = (int)musteriResult.Rows[0][0];
                        var tarih = RowToDatetime(item, "islemtarihi");

                        // A missing transaction date is replaced by the transfer time.
                        emanet.EmanetIslemTarihi = tarih.HasValue ? tarih.Value : DateTime.Now;
                        emanet.EmanetIslemId = 0;
                        emanet.EmanetIslemTipi = 0;
                        emanet.EmanetMusteriId = MusteriId;
                        emanet.EmanetSilme = false;
                        emanet.EmanetSonucTarihi = null;
                        emanet.EmanetYanCariId = 0;

                        // A null quantity counts as one. A deposit with a GTIN is always inserted
                        // once, while one without a GTIN is inserted miktar times from the same
                        // object, e.g. adet 3 gives three rows.
                        miktar = miktar ?? 1;
                        if (miktar > 1 && !string.IsNullOrEmpty(gtn))
                        {
                            miktar = 1;
                        }
                        for (var i = 0; i < miktar; i++)
                        {
                            var result = Tools.Insert<Emanet>(conVerilen, emanet);
                            if (result.State == ResultState.Success)
                            {
                                basarili++;
                            }
                            else
                            {
                                hatali++;
                            }
                        }
                        // A follow-up record is written only for deposits linked to a code. It
                        // takes EmanetId as it stands after the insert loop, and its insert result
                        // is not counted.
                        if (emanet.EmanetKKId > 0)
                        {
                            Akibet akibet = new Akibet();

                            akibet.AkibetIlgiliTipi = (byte)Enums.AkibetIlgiliTipi.EmanetAna;
                            akibet.AkibetTarihi = emanet.EmanetIslemTarihi;
                            akibet.AkibetTipi = (byte)Enums.akibettipi.EmanetVerme;
                            akibet.AkibetIlgiliId = emanet.EmanetId;
                            akibet.AkibetKKId = emanet.EmanetKKId;

                            Tools.Insert<Akibet>(conVerilen, akibet);
                        }
                        lblSayi.Text = $"({basarili} / {hatali})";
                    }
                    catch (Exception ex)
                    {
                        // A failure in one row shows a message and the loop goes on with the next
                        // row.
                        MessageBox.Show("Emanet Aktarımında Hata oldu " + ex.Message);
                    }
                }
                // Appends the bracketed count from lblSayi to the checkbox caption, then marks the
                // section green.
                chkEmanetleriAl.Text += lblSayi.Text;
                chkEmanetleriAl.ForeColor = Color.Green;
                mesajlar.Append($"Emanetler Alındı:({basarili}/{hatali}){DateTime.Now};");
                DurumKaydet("Devam");
            }
            // As in the other transfers: the deposit counts, then the clock stops and the buttons come back.
            EmanetAdetDuzelt(conVerilen);
            DugmeleriGeriVer();
        }
    }
}
