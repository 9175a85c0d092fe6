/*
 * Drives the Aktarim page's four transfer controls, its database reset and the tools form's
 * held-item rebuild, then checks the target database with row counts and the colour of each step's
 * check box. Each test gets a control through Kontrol, which points it at a new source built from
 * a sample script and at the shared target in hedef, then clicks Aktar. The transfers and the
 * reset run their work off the test thread. Bekle therefore polls for completion while answering
 * or closing every window that opens. Any window other than the reset question is recorded in
 * pencereler, and Aktar fails the test if one appeared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalreTo.SetupPages;
using TalreTo.SetupPages.AktarimPage;
using Xunit;

namespace TalreTo.Tests
{
    /// <summary>
    /// The four transfers of the Aktarim page, the reset and ToolsForm's "Emanetleri Yeniden Al", from the
    /// sample sources in tests/Veri into a target made from src/Veritabani/eczane.sql, on the SQL Server stand-in.
    /// </summary>
    public class AktarimTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test has its own page,
        /// its own window list, and a fresh run of the hedef initializer.
        /// </summary>
        readonly Aktarim sayfa = new Aktarim();
        /// <summary>
        /// Holds the text of every unexpected window that Bekle closed; Aktar and the reset test
        /// require this list to stay empty.
        /// </summary>
        readonly List<string> pencereler = new List<string>();
        /// <summary>
        /// Connection string of the target that every transfer writes to and that Say counts in; it
        /// is built from the product schema script plus a test data script.
        /// </summary>
        readonly string hedef = Veritabani.Olustur("AktarimHedef", @"src/Veritabani/eczane.sql", @"tests/Veri/hedef.sql");

        /// <summary>The page's transfer control, its connection boxes set, the reset box unchecked.</summary>
        T Kontrol<T>(string ad, string kaynak) where T : AktarimBase
        {
            // Find searches child controls recursively by name; the [0] index throws if no control
            // has that name, and the cast throws if the control is of another type.
            T kontrol = (T)sayfa.Controls.Find(ad, true)[0];
            // Each call builds a source from the named sample script, so "eczanem" uses
            // tests/Veri/eczanem.sql.
            kontrol.txtAlinanConnection.Text = Veritabani.Olustur("AktarimKaynak", @"tests/Veri/" + kaynak + ".sql");
            kontrol.txtSelravikConnection.Text = hedef;
            // Tests that want the reset tick this box again, as the Farmakom test does through
            // menu item 0.
            kontrol.chkVeritabaniSifirlansin.Checked = false;
            return kontrol;
        }

        /// <summary>
        /// Waits until bitti, meanwhile answering "SIFIRLAYAYIM MI?" with cevap and closing any other window
        /// (its text goes into pencereler).
        /// </summary>
        void Bekle(Func<bool> bitti, DialogResult cevap)
        {
            // Runs at most 1200 rounds of 100 ms, about two minutes, and stops early once bitti
            // returns true; the final assertion fails the test on a timeout.
            for (int i = 0; i < 1200 && !bitti(); i++)
            {
                Thread.Sleep(100);
                // ToArray copies the open forms first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form pencere in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Mono's MessageBox window keeps its message in a field.
                    if (pencere.Text != "DİKKAT")
                        pencereler.Add(pencere.Text + ": " + pencere.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(pencere));
                    // Each form is closed on its own thread through Invoke. The reset question is
                    // closed the same way, so cevap becomes its answer and decides whether the
                    // reset goes ahead.
                    pencere.Invoke((Action)(() => { pencere.DialogResult = cevap; pencere.Close(); }));
                }
            }
            Assert.True(bitti());
        }

        /// <summary>Clicks Aktar and waits for the page to give the wizard buttons back.</summary>
        void Aktar(AktarimBase kontrol, DialogResult cevap = DialogResult.No)
        {
            // Collects every Enable value the page reports after this subscription. The handler is
            // never removed, so when a test calls Aktar twice, each call checks only its own list.
            List<bool> durumlar = new List<bool>();
            sayfa.ButtonStateChanged += (buton, durum) => durumlar.Add(durum.Enable);
            // Button.OnClick is protected, so reflection is used to call it and raise the Click
            // event directly.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(kontrol.btnAktar, new object[] { EventArgs.Empty });
            // The transfer counts as finished once the page reports its buttons enabled again.
            Bekle(() => durumlar.Contains(true), cevap);
            // Exactly one disable followed by one enable: the page turned the buttons off when the
            // transfer started and back on once, at its end.
            Assert.Equal(new[] { false, true }, durumlar);
            Assert.True(kontrol.btnAktar.Enabled);
            Assert.Empty(pencereler);
        }

        /// <summary>
        /// Builds the count query by pasting tablo and kosul into the SQL text. That lets tablo be
        /// a join such as "ReceteAna a join ReceteHesap h on ...", and the default 1=1 keeps the
        /// where clause valid when no condition is given.
        /// </summary>
        int Say(string tablo, string kosul = "1=1")
        {
            return Convert.ToInt32(Veritabani.Deger(hedef, "select count(*) from " + tablo + " where " + kosul));
        }

        /// <summary>
        /// Passes only if every given box ended with a green ForeColor; the failure message names
        /// the box and its caption.
        /// </summary>
        static void Yesil(params CheckBox[] kutular)
        {
            foreach (CheckBox kutu in kutular)
                Assert.True(kutu.ForeColor == Color.Green, kutu.Name + " " + kutu.Text);
        }

        /// <summary>
        /// Clicks the context menu item at position sira. The Farmakom test shows that item 0 ticks
        /// every box, including the reset and keep-patients boxes, and item 1 clears them; other
        /// tests use item 1 so only the steps they tick run.
        /// </summary>
        static void Menu(AktarimBase kontrol, int sira)
        {
            kontrol.ContextMenuStrip.Items[sira].PerformClick();
        }

        [Fact]
        public void Eczanem_HerAdiminSatirlariHedefte()
        {
            EczanemAktar eczanem = Kontrol<EczanemAktar>("eczanemAktar1", "eczanem");
            // Item 0 of this check box's own menu sets Sorgu.EczanemEmanetTiklileriAl, a static
            // flag that outlives this test.
            eczanem.chkEmanetleriAl.ContextMenuStrip.Items[0].PerformClick();
            try
            {
                Aktar(eczanem);
            }
            finally
            {
                // Cleared in finally, so even a failed transfer leaves the flag false for the next
                // test.
                Sorgu.EczanemEmanetTiklileriAl = false;
            }

            Yesil(eczanem.chkKendimiAl, eczanem.chkHastalariAl, eczanem.chkBorclariAl, eczanem.chkDoktorAl, eczanem.chkDepolariAl, eczanem.chkEczaneleriAl, eczanem.chkStoklariAl,
                eczanem.chkReceteleriAl, eczanem.chkReceteIlaclariAl, eczanem.chkEldenleriAl, eczanem.chkEldenIlaclari, eczanem.chkFaturalariAl, eczanem.chkReceteKarekodBagla, eczanem.chkEmanetleriAl);
            Assert.Equal(1, Say("Eczanem", "EczanemAdi = 'YILDIZ' and EczanemEczaciSoyadi = 'Yıldız' and EczanemTelFax = '0216 345 67 90'"));
            Assert.Equal(3, Say("Musteri"));
            Assert.Equal(1, Say("ParaYazma", "ParaTutar = 100.5"));
            Assert.Equal(2, Say("Doktor", "DoktorMerkezId is null"));
            Assert.Equal(2, Say("Depo"));
            Assert.Equal(2, Say("Eczaneler"));
            Assert.Equal(2, Say("Urun", "UrunStokRaf > 0 and UrunId in (1, 2)"));
            // A count of 2 means both copied ReceteAna rows have a matching ReceteHesap row.
            Assert.Equal(2, Say("ReceteAna a join ReceteHesap h on h.RHRxId = a.RxId"));
            Assert.Equal(3, Say("ReceteIlaclari"));
            Assert.Equal(2, Say("EldenAna a join EldenHesap h on h.RHRxId = a.RxId"));
            Assert.Equal(2, Say("EldenIlaclari"));
            Assert.Equal(2, Say("FaturaGiris"));
            Assert.Equal(3, Say("FaturaSatir"));
            Assert.Equal(3, Say("Karekod", "KKDurum = 2"));
            // "Tiklileri Al": the sale line with ilac = 1 stays out.
            Assert.Equal(3, Say("Emanet"));
            Assert.Equal(1, Say("Musteri", "MusteriTCKN = '30000000364' and MusteriKupurAdedi = 2"));
        }

        [Fact]
        public void Tebeos_HerAdiminSatirlariHedefte()
        {
            TebeosAktar tebeos = Kontrol<TebeosAktar>("tebeosAktar1", "tebeos");

            Aktar(tebeos);

            Yesil(tebeos.chkKendimiAl, tebeos.chkHastalariAl, tebeos.chkDepolariAl, tebeos.chkEczaneleriAl, tebeos.chkBorclariAl, tebeos.chkDoktorAl, tebeos.chkStoklariAl, tebeos.chkEmanetleriAl);
            Assert.Equal(1, Say("Eczanem", "EczanemGLN = '8680001234574' and EczanemEczaciSoyadi = 'Kaya'"));
            Assert.Equal(3, Say("Musteri"));
            Assert.Equal(1, Say("Musteri", "MusteriTCKN = '10000000146' and MusteriNakitBorc = 150"));
            Assert.Equal(2, Say("Depo"));
            Assert.Equal(2, Say("Eczaneler"));
            Assert.Equal(1, Say("ParaYazma", "ParaTutar = 150"));
            // The N prefix makes the literal Unicode, so the capital İ in the description compares
            // correctly.
            Assert.Equal(1, Say("ParaYazma", "ParaTutar = 150 and ParaAciklama = N'AHMET YILMAZ DİĞER PROGRAMDAN GEÇEN'"));
            Assert.Equal(2, Say("Doktor"));
            Assert.Equal(3, Say("Urun", "UrunStokRaf > 0"));
            // Both copied held items must point at a product and at a data matrix row; a 0 or null
            // in either column fails the count.
            Assert.Equal(2, Say("Emanet", "EmanetUrunId > 0 and EmanetKKId > 0"));
            Assert.Equal(4, Say("Karekod"));
            Assert.Equal(2, Say("Karekod", "KKDurum = 7 and KKUrunId > 0"));
        }

        [Fact]
        public void Farmakom_TumunuIsaretleIleHerAdim()
        {
            FarmakomAktar farmakom = Kontrol<FarmakomAktar>("farmakomAktar1", "farmakom");
            // Item 1 clears the boxes, checked here for three of them, before item 0 ticks them
            // all.
            Menu(farmakom, 1);
            Assert.False(farmakom.chkKendimiAl.Checked || farmakom.chkEmanetleriAl.Checked || farmakom.chkTemizle.Checked);
            Menu(farmakom, 0);
            CheckBox fiyatlar = (CheckBox)farmakom.Controls.Find("chkFiyatlariAl", true)[0];
            Assert.True(fiyatlar.Checked && farmakom.chkVeritabaniSifirlansin.Checked && farmakom.chkHastalarKalsin.Checked);

            // No is the answer given if the ticked reset box asks its question. The reset test
            // shows that No leaves every table unchanged, so the counts below come from the
            // transfer alone.
            Aktar(farmakom, DialogResult.No);

            Yesil(farmakom.chkKendimiAl, farmakom.chkHastalariAl, farmakom.chkDepolariAl, farmakom.chkEczaneleriAl, farmakom.chkDoktorAl, farmakom.chkBorclariAl, farmakom.chkStoklariAl,
                (CheckBox)farmakom.Controls.Find("chkKKsizStokAl", true)[0], farmakom.chkEmanetleriAl);
            Assert.Equal(1, Say("Eczanem", "EczanemGLN = '8680001234581' and EczanemEmail = 'cinar@eczane.example'"));
            Assert.Equal(3, Say("Musteri"));
            Assert.Equal(1, Say("ParaYazma", "ParaTutar = 200"));
            Assert.Equal(2, Say("Depo"));
            Assert.Equal(2, Say("Eczaneler"));
            Assert.Equal(2, Say("Doktor"));
            Assert.Equal(3, Say("Karekod", "KKUrunId > 0"));
            Assert.Equal(1, Say("Urun", "UrunStokRaf = 1 and UrunFiyatEtiket = 14250.75"));
            Assert.Equal(1, Say("Emanet", "EmanetMusteriId = 2 and EmanetKKId = 3"));
        }

        [Fact]
        public void Havan_HerAdiminSatirlariHedefte()
        {
            HavanAktar havan = Kontrol<HavanAktar>("havanAktar1", "havan");

            Aktar(havan);

            Yesil(havan.chkKendimiAl, havan.chkHastalariAl, havan.chkDepolariAl, havan.chkEczaneleriAl, havan.chkBorclariAl, havan.chkDoktorAl, havan.chkStoklariAl, havan.chkEmanetleriAl);
            Assert.Equal(1, Say("Eczanem", "EczanemEczaciAdi = 'Elif Nur' and EczanemEczaciSoyadi = 'Karaca'"));
            Assert.Equal(3, Say("Musteri"));
            Assert.Equal(1, Say("ParaYazma", "ParaTutar = 120"));
            // The second card with the same GLN gives its credentials to the wholesaler already copied.
            Assert.Equal(2, Say("Depo"));
            Assert.Equal(1, Say("Depo", "DepoGLN = '8680001000011' and DepoKullaniciKodu = 'camlica02' and DepoAdresi like 'Ümraniye%'"));
            Assert.Equal(2, Say("Eczaneler"));
            Assert.Equal(2, Say("Doktor"));
            Assert.Equal(1, Say("Urun", "UrunId = 1 and UrunStokRaf = 18"));
            Assert.Equal(2, Say("Emanet", "EmanetUrunId > 0 and EmanetKKId > 0"));
            Assert.Equal(2, Say("Musteri", "MusteriKupurAdedi = 1"));
        }

        [Fact]
        public void Sifirla_HayirHicbirSeyiEvetKalacaklarDisindakileriSiler()
        {
            EczanemAktar kontrol = (EczanemAktar)sayfa.Controls.Find("eczanemAktar1", true)[0];
            // Fills several tables with rows, including SMS credentials and a stock of 3 on every
            // product, so the reset has rows to clear and rows to keep.
            Veritabani.Calistir(hedef, @"INSERT INTO Musteri (MusteriAdi, MusteriNakitBorc, MusteriKupurAdedi) VALUES ('AHMET', 50, 1), ('FATMA', 20, 0);
INSERT INTO Depo (DepoAdi) VALUES ('SELÇUK ECZA DEPOSU'); INSERT INTO Doktor (DoktorAdi) VALUES ('Zehra');
INSERT INTO Emanet (EmanetMusteriId) VALUES (1); UPDATE Urun SET UrunStokRaf = 3;
INSERT INTO SMSSirket (SMSSirketUserName, SMSSirketPassword) VALUES ('eczane', 'sms1');");
            // Square brackets keep any table name valid in the query, including names that are
            // reserved words.
            Func<string, int> say = t => Say("[" + t + "]");
            // Names of the target's tables and views at this point; once maps each of them to its
            // row count before any reset.
            List<string> tablolar = Tools.Select(new SqlConnection(hedef), "select TABLE_NAME from INFORMATION_SCHEMA.TABLES").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
            Dictionary<string, int> once = tablolar.ToDictionary(t => t, say);
            Action<DialogResult> sifirla = cevap =>
            {
                // The reset runs on its own thread because it waits on its question window, which
                // Bekle answers from this thread; Bekle stops when that thread ends.
                Thread is_ = new Thread(() => kontrol.VeritabanıSıfırla(new SqlConnection(hedef)));
                is_.Start();
                Bekle(() => !is_.IsAlive, cevap);
            };

            sifirla(DialogResult.No);
            // Answering No must change nothing: every count must equal its snapshot.
            Assert.Equal(once, tablolar.ToDictionary(t => t, say));

            kontrol.chkHastalarKalsin.Checked = true;
            sifirla(DialogResult.Yes);
            foreach (string t in tablolar)
                Assert.True((SetupVariables.TemizlikteKalacakTablolar.Contains(t.ToLower()) || t == "Musteri" ? once[t] : 0) == say(t), t);
            // The kept customers lose their balances: two of them now show zero cash debt and zero
            // coupons.
            Assert.Equal(2, Say("Musteri", "MusteriNakitBorc = 0 and MusteriKupurAdedi = 0"));
            Assert.Equal(0, Say("Urun", "UrunStokRaf <> 0"));
            // No SMSSirket row may still hold a non-empty user name or password.
            Assert.Equal(0, Say("SMSSirket", "SMSSirketUserName <> '' or SMSSirketPassword <> ''"));

            kontrol.chkHastalarKalsin.Checked = false;
            // A view is not truncated: every table is emptied without an error.
            Veritabani.Calistir(hedef, "CREATE VIEW MusteriListesi AS SELECT MusteriAdi FROM Musteri");
            sifirla(DialogResult.Yes);
            Assert.Equal(0, Say("Musteri"));
            // The result label ends with the error count, which must be 0 even though the view now
            // exists.
            Assert.EndsWith(" Hata:0", kontrol.lblSayi.Text);
            Assert.Empty(pencereler);
        }

        [Fact]
        public void TebeosIsletmesiz_KendimiKirmiziDigerAdimlarYerinde()
        {
            TebeosAktar tebeos = Kontrol<TebeosAktar>("tebeosAktar1", "tebeos");
            // Empties ISLETME_TANIMI in the source before the transfer.
            Veritabani.Calistir(tebeos.txtAlinanConnection.Text, "DELETE FROM ISLETME_TANIMI");
            Menu(tebeos, 1);
            tebeos.chkKendimiAl.Checked = tebeos.chkHastalariAl.Checked = tebeos.chkDoktorAl.Checked = true;

            Aktar(tebeos);

            // This step is checked through a red BackColor, not through the ForeColor that Yesil
            // reads.
            Assert.Equal(Color.Red, tebeos.chkKendimiAl.BackColor);
            Yesil(tebeos.chkHastalariAl, tebeos.chkDoktorAl);
            Assert.Equal(0, Say("Eczanem"));
            Assert.Equal(3, Say("Musteri"));
            Assert.Equal(2, Say("Doktor"));
            // The two counts are summed, so both must be 0: only the three ticked steps ran.
            Assert.Equal(0, Say("Depo") + Say("Emanet"));
        }

        [Fact]
        public void AracEmanetleriYenidenAl_TebeosEmanetleriHedefeYazar()
        {
            TebeosAktar tebeos = Kontrol<TebeosAktar>("tebeosAktar1", "tebeos");
            // Held items are left out of the transfer, so any Emanet rows can only come from the
            // tools form's button.
            tebeos.chkEmanetleriAl.Checked = false;
            Aktar(tebeos);
            Assert.Equal(0, Say("Emanet"));
            using (ToolsForm araclar = new ToolsForm())
            {
                araclar.Controls.Find("txtTebeos", true)[0].Text = tebeos.txtAlinanConnection.Text;
                araclar.Controls.Find("txtSelravik", true)[0].Text = hedef;

                // Uses the same reflection click as Aktar; the handler runs on this thread, so the
                // labels can be read as soon as the call returns.
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(araclar.Controls.Find("btnEmanetDuzelt", true)[0], new object[] { EventArgs.Empty });

                Assert.Equal("KK(2 / 0) EM(2 / 0)", araclar.Controls.Find("lblTBSayi", true)[0].Text);
                Assert.Equal("Toplam Emanet:2", araclar.Controls.Find("lblTBToplam", true)[0].Text);
            }
            Assert.Equal(2, Say("Emanet", "EmanetUrunId > 0 and EmanetMusteriId in (2, 3)"));
        }

        [Theory]
        [InlineData("eczanemAktar1", "eczanem", null, "100.5")]
        [InlineData("havanAktar1", "havan", "UPDATE vwVeresiyeListesiBakiye SET Alacagi = 59.5 WHERE IdMusteri = 1", "120.5")]
        public void Borclar_VirgulluKulturdeTutarAyni(string ad, string kaynak, string kaynakSql, string tutar)
        {
            AktarimBase kontrol = Kontrol<AktarimBase>(ad, kaynak);
            // Only the Havan case changes its source before the transfer.
            if (kaynakSql != null)
                Veritabani.Calistir(kontrol.txtAlinanConnection.Text, kaynakSql);
            Menu(kontrol, 1);
            kontrol.chkHastalariAl.Checked = kontrol.chkBorclariAl.Checked = true;
            // The transfer's thread takes the default culture; Turkish writes decimals with a comma.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try
            {
                Aktar(kontrol);
            }
            finally
            {
                // null restores the default culture for threads started later, so other tests run
                // under the usual culture.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
            }

            // tutar is written with a point, e.g. ParaTutar = 100.5; a value that went through a
            // comma-formatted string would not match it.
            Assert.Equal(1, Say("ParaYazma", "ParaTutar = " + tutar));
            Assert.Equal(1, Say("Musteri", "MusteriNakitBorc = " + tutar));
        }

        [Fact]
        public void Havan_StokHareketiYokkenStoklarSifirlanir()
        {
            HavanAktar havan = Kontrol<HavanAktar>("havanAktar1", "havan");
            // The source has no stock movement rows, while every target product starts with a
            // stock of 5.
            Veritabani.Calistir(havan.txtAlinanConnection.Text, "DELETE FROM UrunHareketleri");
            Veritabani.Calistir(hedef, "UPDATE Urun SET UrunStokRaf = 5");
            Menu(havan, 1);
            havan.chkStoklariAl.Checked = true;

            Aktar(havan);

            Yesil(havan.chkStoklariAl);
            // The stock step still ends green and sets every product's stock to 0.
            Assert.Equal(0, Say("Urun", "UrunStokRaf <> 0"));
        }

        [Fact]
        public void Eczanem_TekGunlukFaturaAraligi()
        {
            EczanemAktar eczanem = Kontrol<EczanemAktar>("eczanemAktar1", "eczanem");
            Menu(eczanem, 1);
            eczanem.chkFaturalariAl.Checked = true;
            // Start and end fall on the same day, the narrowest possible range.
            eczanem.FaturaBaslangic = eczanem.FaturaBitis = DateTime.Today;

            Aktar(eczanem);

            Yesil(eczanem.chkFaturalariAl);
            // nmrParcala ends at 1 for this one-day range.
            Assert.Equal(1, ((NumericUpDown)eczanem.Controls.Find("nmrParcala", true)[0]).Value);
        }

        [Fact]
        public void Eczanem_EczanelerIlgiliBosVeyaSoyadiAdinIcinde()
        {
            EczanemAktar eczanem = Kontrol<EczanemAktar>("eczanemAktar1", "eczanem");
            // Row 21 gets no contact name and row 22 gets a two-word one.
            Veritabani.Calistir(eczanem.txtAlinanConnection.Text, "UPDATE cari SET ilgili = NULL WHERE id = 21; UPDATE cari SET ilgili = 'Ertan Er' WHERE id = 22");
            Menu(eczanem, 1);
            eczanem.chkEczaneleriAl.Checked = true;

            Aktar(eczanem);

            Yesil(eczanem.chkEczaneleriAl);
            Assert.Equal(2, Say("Eczaneler"));
            // The two words split into the first name Ertan and the surname Er; the count of 2
            // shows the row with no contact is still copied.
            Assert.Equal(1, Say("Eczaneler", "EczaneEczaciAdi = 'Ertan' and EczaneEczaciSoyadi = 'Er'"));
        }

        [Fact]
        public void Tebeos_DoktorTablosuYokKirmizi_UrunuBilinmeyenRaftakiKarekodEmanetOlur()
        {
            TebeosAktar tebeos = Kontrol<TebeosAktar>("tebeosAktar1", "tebeos");
            // No doctor table; a pack on the shelf and held for AHMET whose barcode the target has no product for;
            // a held item with no data matrix.
            Veritabani.Calistir(tebeos.txtAlinanConnection.Text, @"DROP TABLE DOKTOR;
INSERT INTO KAREKOD_RAF VALUES ('08699990000015', '4820395599', '270131', 'PR2405', 5);
INSERT INTO EMANET VALUES (4, 1, '2026-12-01 09:00:00'), (5, 3, '2026-12-02 10:00:00');
INSERT INTO KAREKOD_ISLEM VALUES (4, '01086999900000152148203955991727013110PR2405');");
            tebeos.chkEmanetleriAl.Checked = false;
            Aktar(tebeos);
            // The missing DOKTOR table turns the doctor step red, while Aktar's own checks show
            // the transfer still finished without any window.
            Assert.Equal(Color.Red, tebeos.chkDoktorAl.ForeColor);
            using (ToolsForm araclar = new ToolsForm())
            {
                araclar.Controls.Find("txtTebeos", true)[0].Text = tebeos.txtAlinanConnection.Text;
                araclar.Controls.Find("txtSelravik", true)[0].Text = hedef;

                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(araclar.Controls.Find("btnEmanetDuzelt", true)[0], new object[] { EventArgs.Empty });

                Assert.Equal("KK(3 / 1) EM(3 / 0)", araclar.Controls.Find("lblTBSayi", true)[0].Text);
                // The button leaves a ListForm open. Single fails unless there is exactly one, and
                // closing it keeps the window loops of later tests clear.
                Application.OpenForms.OfType<ListForm>().Single().Close();
            }
            // The shelf pack whose barcode has no product in the target still becomes a data
            // matrix row with KKDurum 7, held for customer 1.
            Assert.Equal(1, Say("Emanet e join Karekod k on k.KKId = e.EmanetKKId", "k.SN = '4820395599' and k.KKDurum = 7 and e.EmanetMusteriId = 1"));
        }

        [Fact]
        public void StokToplusuYazilamazsa_FarmakomVeTebeosKutusuKirmizi()
        {
            FarmakomAktar farmakom = Kontrol<FarmakomAktar>("farmakomAktar1", "farmakom");
            CheckBox kksiz = (CheckBox)farmakom.Controls.Find("chkKKsizStokAl", true)[0];
            Menu(farmakom, 1);
            kksiz.Checked = true;
            // The target has lost its barcode table, so the batches of stock updates by barcode fail.
            Veritabani.Calistir(hedef, "DROP TABLE Barkod");

            Aktar(farmakom);
            // A second source is built from the Tebeos script; its stock step writes to the same
            // target, which now has no Barkod table.
            TebeosAktar tebeos = Kontrol<TebeosAktar>("tebeosAktar1", "tebeos");
            Menu(tebeos, 1);
            tebeos.chkStoklariAl.Checked = true;
            Aktar(tebeos);

            // Both stock boxes turn red, and Aktar's checks show that each transfer still finished
            // without a window.
            Assert.Equal(Color.Red, kksiz.ForeColor);
            Assert.Equal(Color.Red, tebeos.chkStoklariAl.ForeColor);
        }
    }
}
