using System;

namespace BTNetwork.Attributes
{
    /// <summary>
    /// Names the table an entity class is stored in, its key and its identity column. Tools reads
    /// it from the type the caller names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class TableAttribute : Attribute
    {
        public string TableName { get; set; }
        public string PrimaryKey { get; set; }
        public string IdentityColumn { get; set; }
        public TalreTo.TableType TableType { get; set; }
    }
}

namespace TalreTo
{
    /// <summary>
    /// A product row with one of its barcodes, from "select * from Urun left join Barkod".
    /// </summary>
    public class UrunIdBarkodAdi : Urun
    {
        public string BarkodAdi { get; set; }
    }

    /// <summary>
    /// A product row with one of its barcodes, from "select * from Urun left join Barkod".
    /// </summary>
    public class UrunBarkodBilesim : Urun
    {
        public string BarkodAdi { get; set; }
    }

    public enum KKDurumEnum { SATILDI = (int)Enums.KarekodDurumu.EmanetVerildi, }

    public enum SelravikAkbtTipi { EmanetYazildi = (int)Enums.akibettipi.EmanetVerme, }

    public enum SelravikAkbtIlgiliTipi { KutuSiparis = (int)Enums.AkibetIlgiliTipi.EmanetAna, }

    public static class MyEnums
    {
        public enum AkibetKararTipi { Emanet = (int)Enums.AkibetIlgiliTipi.EmanetAna, }

        public enum AkibetTipi { Iade = (int)Enums.akibettipi.MalIade, }
    }
}

namespace TalreTo.Models { }
namespace TalreTo.Complexes { }
namespace WinService { }
namespace BarkodSarj { }
