/*
 * Declares property-only data classes, most of them marked with a Table attribute that gives a
 * table name, a primary key property and, for most, an identity column. The others are unmapped
 * shapes: subclasses that add display fields to a mapped class, standalone classes that repeat all
 * or part of a mapped class's properties, and one wrapper that holds a Karekod. Only three members
 * compute anything: the KKAdet count, the three Karekod string forms and the MusteriGenel full
 * name. No state is shared between the classes, and no member depends on another being called
 * first.
 */
using System;
using System.Collections.Generic;
using BTNetwork.Attributes;

namespace TalreTo
{
    /// <summary>
    /// The attribute pairs this class with the FaturaGirisSilinen table and names FGId as both key
    /// and identity column. Using nameof keeps the attribute strings in step if the property is
    /// renamed.
    /// </summary>
    [Table(TableName = "FaturaGirisSilinen", PrimaryKey = nameof(FGId), IdentityColumn = nameof(FGId))]
    public class FaturaGirisSilinen
    {
        /// <summary>
        /// Only the key is a non-nullable int. Every other value-type property is nullable, so a
        /// freshly created instance holds null rather than 0, false or DateTime.MinValue for them.
        /// The other Table-marked classes below follow the same pattern.
        /// </summary>
        public int FGId { get; set; }
        public int? FGIlgiliTipi { get; set; }
        public int? FGIlgiliId { get; set; }
        public DateTime? FGFaturaTarihi { get; set; }
        public DateTime? FGVadeTarihi { get; set; }
        public byte? FGFaturaTipi { get; set; }
        public string FGFaturaNo { get; set; }
        public bool? FGStokIsleme { get; set; }
        public bool? FGITSBildirim { get; set; }
        public DateTime? FGOnayTarihi { get; set; }
        public int? FGPersonelId { get; set; }
        public bool? FGSilme { get; set; }
        public decimal? FGEtiketTutar { get; set; }
        public decimal? FGMFTutar { get; set; }
        public decimal? FGKurumIskontosu { get; set; }
        public decimal? FGEczaciIskontosu { get; set; }
        public decimal? FGKDVTutar { get; set; }
        public decimal? FGToplamTutar { get; set; }
        public DateTime? FGIptalTarihi { get; set; }
        public bool? FGKDVEkle { get; set; }
        public bool? FGBFIskonto { get; set; }
    }

    /// <summary>
    /// The attribute maps the class to the FaturaSatir table, with FSId as key and identity column.
    /// </summary>
    [Table(TableName = "FaturaSatir", PrimaryKey = nameof(FSId), IdentityColumn = nameof(FSId))]
    public class FaturaSatir
    {
        public int FSId { get; set; }
        public int? FSFGId { get; set; }
        public int? FSUrunId { get; set; }
        public int? FSUrunAdet { get; set; }
        public int? FSUrunMf { get; set; }
        public decimal? FSEtiketFiyat { get; set; }
        public decimal? FSIskontoKamu { get; set; }
        public decimal? FSIskontoEczane { get; set; }
        public decimal? FSIskontoTicari { get; set; }
        public decimal? FSIskontoPesin { get; set; }
        public decimal? FSIskontoYedek { get; set; }
        public decimal? FSBirimFiyat { get; set; }
        /// <summary>
        /// FSMaliyet appears here but not in FaturaSatirSilinen.
        /// </summary>
        public decimal? FSMaliyet { get; set; }
        public int? FSKDVId { get; set; }
        public bool? FSKDVDus { get; set; }
    }

    /// <summary>
    /// The properties match FaturaSatir except that FSMaliyet is absent, so any copy between the
    /// two classes by property name leaves that value behind. The key is named through nameof, but
    /// IdentityColumn is passed as a string literal.
    /// </summary>
    [Table(TableName = "FaturaSatirSilinen", PrimaryKey = nameof(FSId), IdentityColumn = "")]
    public class FaturaSatirSilinen
    {
        public int FSId { get; set; }
        public int? FSFGId { get; set; }
        public int? FSUrunId { get; set; }
        public int? FSUrunAdet { get; set; }
        public int? FSUrunMf { get; set; }
        public decimal? FSEtiketFiyat { get; set; }
        public decimal? FSIskontoKamu { get; set; }
        public decimal? FSIskontoEczane { get; set; }
        public decimal? FSIskontoTicari { get; set; }
        public decimal? FSIskontoPesin { get; set; }
        public decimal? FSIskontoYedek { get; set; }
        public decimal? FSBirimFiyat { get; set; }
        public int? FSKDVId { get; set; }
        public bool? FSKDVDus { get; set; }

    }

    /// <summary>
    /// Inherits every FaturaSatir property and adds fields that FaturaSatir does not have. An
    /// instance can therefore be passed wherever a FaturaSatir is expected.
    /// </summary>
    public class FaturaSatirGosterim : FaturaSatir
    {
        public string UrunAdi { get; set; }
        public string BarkodAdi { get; set; }
        public int? KDVOran { get; set; }
        /// <summary>
        /// This list may be left null. KKAdet checks for null before reading Count.
        /// </summary>
        public List<Karekod> kklist { get; set; }

        /// <summary>
        /// The count is computed on every read and never stored. It returns 0 when kklist is null,
        /// 0 for an empty list, and 3 for a list holding three Karekod objects.
        /// </summary>
        public int KKAdet
        {
            get
            {
                if (kklist == null)
                    return 0;
                else
                    return kklist.Count;
            }
        }
        /// <summary>
        /// Tutar and Maliyet are separate from the inherited FSBirimFiyat and FSMaliyet. Nothing in
        /// this class derives them, so they hold only what a caller assigns.
        /// </summary>
        public decimal? Tutar { get; set; }
        public decimal? Maliyet { get; set; }
    }

    /// <summary>
    /// The attribute maps the class to the Karekod table, with KKId as key and identity column.
    /// </summary>
    [Table(TableName = "Karekod", PrimaryKey = nameof(KKId), IdentityColumn = nameof(KKId))]
    public class Karekod
    {
        public int KKId { get; set; }
        public int? KKUrunId { get; set; }
        public string GTIN { get; set; }
        public string SN { get; set; }
        public string XD { get; set; }
        public string BN { get; set; }
        public byte? KKDurum { get; set; }
        /// <summary>
        /// The result joins the four code fields, each preceded by its two-digit prefix, with no
        /// separators. With GTIN "A", SN "B", XD "C" and BN "D" it returns "01A21B17C10D". A null
        /// field adds nothing, so a null SN gives "01A2117C10D".
        /// </summary>
        public override string ToString() => "01" + GTIN + "21" + SN + "17" + XD + "10" + BN;
        /// <summary>
        /// The caller's string goes between SN and the "17" prefix. With the values above and
        /// tireli "-" the result is "01A21B-17C10D". Passing an empty string gives the same text as
        /// the parameterless ToString().
        /// </summary>
        public string ToString(string tireli) => "01" + GTIN + "21" + SN + tireli + "17" + XD + "10" + BN;
        /// <summary>
        /// This overload is chosen by passing an int. It returns a labelled, space-separated form:
        /// with the values above, "01=A 21=B 17=C 10=D". A null field leaves its label with nothing
        /// after the equals sign.
        /// </summary>
        public string ToString(int ayri) => "01=" + GTIN + " 21=" + SN + " 17=" + XD + " 10=" + BN;



    }

    /// <summary>
    /// Adds three text fields to Karekod for display. All inherited code fields and their string
    /// forms still work unchanged.
    /// </summary>
    public class KarekodGosterim : Karekod
    {
        public string UrunAdi { get; set; }
        public string DurumAciklama { get; set; }
        public string Aciklama { get; set; }
    }

    /// <summary>
    /// Wraps a Karekod by composition rather than inheritance. Code that reaches the code fields
    /// goes through the karekod property, which may be null.
    /// </summary>
    public class KarekodAyrinti
    {
        public Karekod karekod { get; set; }
        public string urunadi { get; set; }
        public string UC { get; set; }
        public string UCAciklama { get; set; }
        public List<Akibet> akibetleri { get; set; }
    }

    /// <summary>
    /// Adds a non-nullable KKIslemId, which defaults to 0 when it is not set.
    /// </summary>
    public class KarekodIslemnolu : Karekod
    {
        public int KKIslemId { get; set; }
    }

    /// <summary>
    /// Adds name and status text plus a non-nullable KKAkibetId, which defaults to 0 when it is not
    /// set.
    /// </summary>
    public class KarekodSonuc : Karekod
    {
        public string KKUrunAdi { get; set; }
        public string UC { get; set; }
        public string UCAciklama { get; set; }
        public int KKAkibetId { get; set; }
    }

    /// <summary>
    /// The attribute maps the class to the Musteri table, with MusteriId as key and identity
    /// column.
    /// </summary>
    [Table(TableName = "Musteri", PrimaryKey = nameof(MusteriId), IdentityColumn = nameof(MusteriId))]
    public class Musteri
    {
        public int MusteriId { get; set; }
        public int? MusteriMerkezId { get; set; }
        public int? MusteriYanCariId { get; set; }
        public int? MusteriKurumId { get; set; }
        public int? MusteriPersonelId { get; set; }
        public string MusteriTCKN { get; set; }
        public string MusteriAdi { get; set; }
        public string MusteriSoyadi { get; set; }
        public string MusteriAdresi { get; set; }
        public string MusteriTelEv { get; set; }
        public string MusteriTelIs { get; set; }
        public string MusteriTelCep { get; set; }
        public string MusteriTelFax { get; set; }
        public string MusteriEmail { get; set; }
        public DateTime? MusteriDogumTarihi { get; set; }
        public string MusteriCinsiyet { get; set; }
        public string MusteriVD { get; set; }
        public string MusteriVN { get; set; }
        public decimal? MusteriNakitBorc { get; set; }
        public int? MusteriKupurAdedi { get; set; }
        public bool? MusteriEmeklilik { get; set; }
        public bool? MusteriBorcaKitle { get; set; }
        public bool? MusteriTakipli { get; set; }
        public bool? MusteriSilme { get; set; }
        public bool? MusteriMustehaklik { get; set; }
        public byte? MusteriYakinlikTuru { get; set; }
        public bool? MusteriKatilimMuaf { get; set; }
        public string MusteriLakap { get; set; }
    }

    /// <summary>
    /// Repeats a subset of the Musteri properties with the same names and types. It has no Table
    /// attribute and does not derive from Musteri.
    /// </summary>
    public class MusteriBilgiToplama
    {
        public int MusteriId { get; set; }
        public int? MusteriKurumId { get; set; }
        public string MusteriTCKN { get; set; }
        public DateTime? MusteriDogumTarihi { get; set; }
        public string MusteriCinsiyet
        {
            get;
            set;
        }
        public bool? MusteriEmeklilik
        {
            get;
            set;
        }
        public bool? MusteriMustehaklik { get; set; }
        public byte? MusteriYakinlikTuru { get; set; }
        public bool? MusteriKatilimMuaf { get; set; }
    }

    /// <summary>
    /// Has no Table attribute. MTMusteriId is the only non-nullable property.
    /// </summary>
    public class MusteriTakip
    {

        public int MTMusteriId { get; set; }
        public bool? MTRaporTakip { get; set; }
        public bool? MTDermoTakip { get; set; }
        public bool? MTDermoDavet { get; set; }
        public byte? MTDavetTipi { get; set; }
        public bool? MTIlacTakip { get; set; }
        public DateTime? MTAlarmZamani { get; set; }
        public int? MTAlarmPeriyot { get; set; }
        public int? MTAlarmTekrar { get; set; }
        public string MTNot { get; set; }
    }

    /// <summary>
    /// Derives from Musteri, so it carries every Musteri property and adds the combined name.
    /// </summary>
    public class MusteriGenel : Musteri
    {
        /// <summary>
        /// The getter always builds the result from MusteriAdi and MusteriSoyadi at read time. For
        /// example, "Ali" and "Kaya" give "Ali Kaya", a null first name gives " Kaya", and both
        /// null give a single space.
        /// </summary>
        public string AdiSoyadi
        {
            get
            {
                return MusteriAdi + " " + MusteriSoyadi;
            }
            set
            {
                adisoyadi = value;
            }
        }
        private string adisoyadi;
    }

    /// <summary>
    /// Repeats every Musteri property except MusteriLakap, has no Table attribute and does not
    /// derive from Musteri. A Musteri cannot be assigned to it, so values must be copied property
    /// by property.
    /// </summary>
    public class MusteriEczanem
    {
        public int MusteriId { get; set; }
        public int? MusteriMerkezId { get; set; }
        public int? MusteriYanCariId { get; set; }
        public int? MusteriKurumId { get; set; }
        public int? MusteriPersonelId { get; set; }
        public string MusteriTCKN { get; set; }
        public string MusteriAdi { get; set; }
        public string MusteriSoyadi { get; set; }
        public string MusteriAdresi { get; set; }
        public string MusteriTelEv { get; set; }
        public string MusteriTelIs { get; set; }
        public string MusteriTelCep { get; set; }
        public string MusteriTelFax { get; set; }
        public string MusteriEmail { get; set; }
        public DateTime? MusteriDogumTarihi { get; set; }
        public string MusteriCinsiyet { get; set; }
        public string MusteriVD { get; set; }
        public string MusteriVN { get; set; }
        public decimal? MusteriNakitBorc { get; set; }
        public int? MusteriKupurAdedi { get; set; }
        public bool? MusteriEmeklilik { get; set; }
        public bool? MusteriBorcaKitle { get; set; }
        public bool? MusteriTakipli { get; set; }
        public bool? MusteriSilme { get; set; }
        public bool? MusteriMustehaklik { get; set; }
        public byte? MusteriYakinlikTuru { get; set; }
        public bool? MusteriKatilimMuaf { get; set; }

    }

    /// <summary>
    /// The attribute maps the class to the ParaYazma table, with ParaId as key and identity column.
    /// </summary>
    [Table(TableName = "ParaYazma", PrimaryKey = nameof(ParaId), IdentityColumn = nameof(ParaId))]
    public class ParaYazma
    {
        public int ParaId { get; set; }
        /// <summary>
        /// ParaIlgiliTipi is a byte? here, while FGIlgiliTipi in FaturaGirisSilinen is an int?. A
        /// value moved between the two needs a cast.
        /// </summary>
        public byte? ParaIlgiliTipi { get; set; }
        public int? ParaIlgiliId { get; set; }
        public DateTime? ParaIslemTarihi { get; set; }
        public decimal? ParaTutar { get; set; }
        public string ParaAciklama { get; set; }
        public bool? ParaSilme { get; set; }
    }


    /// <summary>
    /// The attribute maps the class to the Raf table, with RafId as key and identity column.
    /// </summary>
    [Table(TableName = "Raf", PrimaryKey = nameof(RafId), IdentityColumn = nameof(RafId))]
    public class Raf
    {
        public int RafId { get; set; }
        public string RafAdi { get; set; }
        public bool? RafSilme { get; set; }
    }

    /// <summary>
    /// The attribute maps the class to the RaporKodlari table, with RaporKodId as key and identity
    /// column.
    /// </summary>
    [Table(TableName = "RaporKodlari", PrimaryKey = nameof(RaporKodId), IdentityColumn = nameof(RaporKodId))]
    public class RaporKodlari
    {
        public int RaporKodId { get; set; }
        public string RaporKodu { get; set; }
        public string RaporKodAciklama { get; set; }
        public bool? RaporKodSilme { get; set; }
    }

    /// <summary>
    /// The attribute maps the class to the ReceteAna table, with RxId as key and identity column.
    /// </summary>
    [Table(TableName = "ReceteAna", PrimaryKey = nameof(RxId), IdentityColumn = nameof(RxId))]
    public class ReceteAna
    {
        public int RxId { get; set; }
        public int? RxDoktorId { get; set; }
        public int? RxMusteriId { get; set; }
        public int? RxYanCariId { get; set; }
        public int? RxReceteyiAlanId { get; set; }
        public string RxReceteyiAlanYakinlik { get; set; }
        public int? RxKurumId { get; set; }
        public int? RxPersonelId { get; set; }
        public int? RxHastaneId { get; set; }
        public int? RxDokumId { get; set; }
        public int? RxReceteRenkId { get; set; }
        public int? RxReceteAltTuruId { get; set; }
        public int? RxProvizyonTipId { get; set; }
        public int? RxSertifikaId { get; set; }
        public DateTime? RxReceteTarihi { get; set; }
        public DateTime? RxKayitTarihi { get; set; }
        public DateTime? RxIslemTarihi { get; set; }
        public string RxProtokolNo { get; set; }
        public string RxSgkIslemNo { get; set; }
        public string RxEReceteNo { get; set; }
        public bool? RxCevapKodu { get; set; }
        public bool? RxITSBildirim { get; set; }
        public DateTime? RxKontrolTarihi { get; set; }
        public bool? RxSilme { get; set; }
        public string RxSeriNo { get; set; }
        public int? RxKasaKapamaId { get; set; }
        public int? RxKasaKapamaIdK { get; set; }

    }

    /// <summary>
    /// Has the same property list as ReceteAna. The attribute names RxId as key but sets no
    /// IdentityColumn.
    /// </summary>
    [Table(TableName = "ReceteAnaSilinen", PrimaryKey = nameof(RxId))]
    public class ReceteAnaSilinen
    {
        public int RxId { get; set; }
        public int? RxDoktorId { get; set; }
        public int? RxMusteriId { get; set; }
        public int? RxYanCariId { get; set; }
        public int? RxReceteyiAlanId { get; set; }
        public string RxReceteyiAlanYakinlik { get; set; }
        public int? RxKurumId { get; set; }
        public int? RxPersonelId { get; set; }
        public int? RxHastaneId { get; set; }
        public int? RxDokumId { get; set; }
        public int? RxReceteRenkId { get; set; }
        public int? RxReceteAltTuruId { get; set; }
        public int? RxProvizyonTipId { get; set; }
        public int? RxSertifikaId { get; set; }
        public DateTime? RxReceteTarihi { get; set; }
        public DateTime? RxKayitTarihi { get; set; }
        public DateTime? RxIslemTarihi { get; set; }
        public string RxProtokolNo { get; set; }
        public string RxSgkIslemNo { get; set; }
        public string RxEReceteNo { get; set; }
        public bool? RxCevapKodu { get; set; }
        public bool? RxITSBildirim { get; set; }
        public DateTime? RxKontrolTarihi { get; set; }
        public bool? RxSilme { get; set; }
        public string RxSeriNo { get; set; }
        public int? RxKasaKapamaId { get; set; }
        public int? RxKasaKapamaIdK { get; set; }

    }

    /// <summary>
    /// The attribute names RHRxId as key and sets no IdentityColumn.
    /// </summary>
    [Table(TableName = "ReceteHesap", PrimaryKey = nameof(RHRxId))]
    public class ReceteHesap
    {
        public int RHRxId { get; set; }
        public decimal? RHEtiketToplam { get; set; }
        public decimal? RHIadeToplam { get; set; }
        public decimal? RHIskontoToplam { get; set; }
        public decimal? RHHastaEldenOdemesi { get; set; }
        public decimal? RHReceteToplam { get; set; }
        public decimal? RHFiyatFarki { get; set; }
        public decimal? RHKurumIsk { get; set; }
        public decimal? RHEczaciIsk { get; set; }
        public decimal? RHHastaKatEl { get; set; }
        public decimal? RHHastaKatMaas { get; set; }
        public decimal? RHKatPayEl { get; set; }
        public decimal? RHKatPayMaas { get; set; }
        public decimal? RHMuayeneEl { get; set; }
        public decimal? RHMuayeneMaas { get; set; }
        public decimal? RHKurumOdemesi { get; set; }
        public decimal? RHHastaReceteOdemesi { get; set; }
        public decimal? RHKDV8 { get; set; }
        public decimal? RHKDV18 { get; set; }
        public decimal? RHNakitOdenen { get; set; }
        public decimal? RHPosOdenen { get; set; }
        public decimal? RHYuvarlama { get; set; }
        public decimal? RHIadeTutari { get; set; }
        public bool? RHSilme { get; set; }

    }

    /// <summary>
    /// Mirrors ReceteHesap, except that it has RHRecKatPayEl and RHRecKatPayMaas where ReceteHesap
    /// has RHKatPayEl and RHKatPayMaas. A copy between the two by property name leaves those two
    /// values unset.
    /// </summary>
    [Table(TableName = "ReceteHesapSilinen", PrimaryKey = nameof(RHRxId))]
    public class ReceteHesapSilinen
    {
        public int RHRxId { get; set; }
        public decimal? RHEtiketToplam { get; set; }
        public decimal? RHIadeToplam { get; set; }
        public decimal? RHIskontoToplam { get; set; }
        public decimal? RHHastaEldenOdemesi { get; set; }
        public decimal? RHReceteToplam { get; set; }
        public decimal? RHFiyatFarki { get; set; }
        public decimal? RHKurumIsk { get; set; }
        public decimal? RHEczaciIsk { get; set; }
        public decimal? RHHastaKatEl { get; set; }
        public decimal? RHHastaKatMaas { get; set; }
        public decimal? RHRecKatPayEl { get; set; }
        public decimal? RHRecKatPayMaas { get; set; }
        public decimal? RHMuayeneEl { get; set; }
        public decimal? RHMuayeneMaas { get; set; }
        public decimal? RHKurumOdemesi { get; set; }
        public decimal? RHHastaReceteOdemesi { get; set; }
        public decimal? RHKDV8 { get; set; }
        public decimal? RHKDV18 { get; set; }
        public decimal? RHNakitOdenen { get; set; }
        public decimal? RHPosOdenen { get; set; }
        public decimal? RHYuvarlama { get; set; }
        public decimal? RHIadeTutari { get; set; }
        public bool? RHSilme { get; set; }

    }

    /// <summary>
    /// The key and identity column are given as the literal "RIID" rather than nameof(RIId).
    /// Renaming the property will not update the attribute.
    /// </summary>
    [Table(TableName = "ReceteIlaclari", PrimaryKey = "RIID", IdentityColumn = "RIID")]
    public class ReceteIlaclari
    {
        public int RIId { get; set; }
        public int? RIRxId { get; set; }
        public string RIOzellik { get; set; }
        public int? RIUrunId { get; set; }
        public int? RIMuadilId { get; set; }
        public decimal? RIEtiketFiyati { get; set; }
        public decimal? RIKurumFiyati { get; set; }
        public decimal? RIKurumIsk { get; set; }
        public int? RIAdet { get; set; }
        public int? RIRaporKodId { get; set; }
        public decimal? RIFiyatFarki { get; set; }
        public decimal? RIToplam { get; set; }
        public DateTime? RIBitisTarihi { get; set; }
        public int? RITekrar { get; set; }
        public decimal? RIDoz { get; set; }
        public int? RIAralik { get; set; }
        public int? RIPeriyotId { get; set; }
        public int? RIIskonto { get; set; }
        public bool? RISilme { get; set; }
        public string RIRaporNo { get; set; }

    }

    /// <summary>
    /// Repeats every ReceteIlaclari property but has no Table attribute and does not derive from
    /// ReceteIlaclari.
    /// </summary>
    public class ReceteIlaclariSilinen
    {
        public int RIId { get; set; }
        public int? RIRxId { get; set; }
        public string RIOzellik { get; set; }
        public int? RIUrunId { get; set; }
        public int? RIMuadilId { get; set; }
        public decimal? RIEtiketFiyati { get; set; }
        public decimal? RIKurumFiyati { get; set; }
        public decimal? RIKurumIsk { get; set; }
        public int? RIAdet { get; set; }
        public int? RIRaporKodId { get; set; }
        public decimal? RIFiyatFarki { get; set; }
        public decimal? RIToplam { get; set; }
        public DateTime? RIBitisTarihi { get; set; }
        public int? RITekrar { get; set; }
        public decimal? RIDoz { get; set; }
        public int? RIAralik { get; set; }
        public int? RIPeriyotId { get; set; }
        public int? RIIskonto { get; set; }
        public bool? RISilme { get; set; }
        public string RIRaporNo { get; set; }

    }

    /// <summary>
    /// A standalone three-string shape with no key property and no Table attribute.
    /// </summary>
    public class SecilenRaporNolari
    {
        public string UrunAdi { get; set; }
        public string RaporNo { get; set; }
        public string RaporKodu { get; set; }
    }

    /// <summary>
    /// Inherits every ReceteIlaclari property and adds barcode and report-code text.
    /// </summary>
    public class ReceteIlaclariEczanem : ReceteIlaclari
    {
        public string barkod { get; set; }
        public string RaporKodu { get; set; }
    }

    /// <summary>
    /// Urun is the only class here marked Serializable, so serializers that check for this
    /// attribute accept only this type from the file.
    /// </summary>
    [Serializable]
    [Table(TableName = "Urun", PrimaryKey = nameof(UrunId), IdentityColumn = nameof(UrunId))]
    public class Urun
    {
        /// <summary>
        /// UrunId is the key and identity column. All other value-type properties are nullable, so
        /// unset prices, stock counts and flags stay null rather than 0 or false.
        /// </summary>
        public int UrunId { get; set; }
        public int? UrunFirmaId { get; set; }
        public int? UrunRafId { get; set; }
        public int? UrunRafSirasi { get; set; }
        public int? UrunEsdegerId { get; set; }
        public int? UrunUrunTipId { get; set; }
        public int? UrunReceteRenkId { get; set; }
        public int? UrunUrunFormId { get; set; }
        public int? UrunKDVId { get; set; }
        public int? UrunDozSemaId { get; set; }
        public int? UrunSGKKodId { get; set; }
        public string UrunAdi { get; set; }
        public decimal? UrunAmbalajMiktari { get; set; }
        public int? UrunAmbalajBirimId { get; set; }
        public int? UrunStokDepo { get; set; }
        public int? UrunStokRaf { get; set; }
        public int? UrunStokAcik { get; set; }
        public decimal? UrunFiyatEtiket { get; set; }
        public decimal? UrunFiyatKamu { get; set; }
        public DateTime? UrunFiyatTarihi { get; set; }
        public decimal? UrunIskontoKamu { get; set; }
        public decimal? UrunIskontoEczane { get; set; }
        public decimal? UrunIskontoTicari { get; set; }
        public decimal? UrunIskontoPesin { get; set; }
        public decimal? UrunIskontoYedek { get; set; }
        public int? UrunMinimum { get; set; }
        public int? UrunPaketAdet { get; set; }
        public bool? UrunSilme { get; set; }
        public int? UrunATCId { get; set; }
        public bool? UrunGuncelle { get; set; }

    }

}
