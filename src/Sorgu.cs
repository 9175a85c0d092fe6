/*
 * Builds two SQL queries over different table layouts that return the same column aliases:
 * islemtarihi, id, GTIN, SN, BN, XD, a barcode and adet. A static flag decides whether
 * EczanemEmanet adds an extra filter.
 */
using System.Windows.Forms;

namespace TalreTo
{
    public class Sorgu
    {
        /// <summary>
        /// Read each time EczanemEmanet is built, so it must be set before the query text is taken.
        /// </summary>
        public static bool EczanemEmanetTiklileriAl { get; set; }

        public static string EczanemEmanetTikli
        {
            get
            {
                // Keeps only detail rows whose ilac is null, 0 or zero-length. The surrounding
                // spaces keep it apart from the preceding condition.
                return EczanemEmanetTiklileriAl ? " and(satis_detay.ilac is null or satis_detay.ilac = 0 or len(satis_detay.ilac) = 0) " : "";
            }
        }
        public static string EczanemEmanet
        {
            get
            {
                // Every join is a left join, but the hasta.id condition drops sales without a
                // patient. top 1 without an order returns any one barcode of the product.
                return string.Format(@"
select satis.satis_tarihi as islemtarihi,
hasta.id as id,
its_har.gtin as GTIN,
its_har.sira_no as SN,
its_har.parti_no as BN,
its_har.miad as XD,
(select top 1 barkod from urun_barkod where urun_barkod.urun_id = urun.id) as barkod,
satis_detay.satis_miktar as adet 
from satis
left join satis_detay on satis_detay.satis_sira = satis.satis_sira 
left join urun on urun.id = satis_detay.urun_id
left join its_har on its_har.satis_sira = satis.satis_sira and its_har.urun_id = satis_detay.urun_id
left join hasta on hasta.id = satis.hasta_id
where  satis.satis_turu = 'E' and hasta.id is not null {0}
order by hasta.hasta_adi_soyadi", EczanemEmanetTikli);
            }
        }

        public static string HavanEmanet
        {
            get
            {
                // Format has no arguments here, so it returns the text as written. Barkod feeds
                // both GTIN and the plain barcode column.
                return string.Format(@"
select 
Tarih as islemtarihi,
IdMusteri as id,
Barkod as GTIN,
SeriNo as SN,
PartiNo as BN,
Miad as XD,
Barkod,
Miktar as adet 
from IlacBorcu
where  VerildiMi = 0 
order by IdMusteri");
            }
        }
    }
}
