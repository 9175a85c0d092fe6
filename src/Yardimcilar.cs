/*
 * Parses GS1-style square codes into GTIN, serial, expiry and batch, and stores them in the
 * Karekod table. KarekodCozumle returns a filled Karekod or null. KarekodKaydet takes that result
 * and either reuses a row matched on serial and batch or inserts a new one with an Akibet record.
 * UrunBul maps a barcode to a product id, and ParametreliSec runs the parameterised queries both
 * lookups use on the caller's connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace TalreTo
{
    public static class Yardimcilar
    {
        public static Karekod KarekodCozumle(string karekod)
        {
            // Callers must pass a non-null string, because this line runs before the try block.
            karekod = karekod.Trim().ToUpper();
            try
            {
                // The code must start with 01 and a GTIN whose first digit is 0, with the serial
                // identifier 21 at index 16 right after the 14-digit GTIN. Shorter input throws
                // and is caught as null.
                if (karekod.Substring(0, 3) != "010" | karekod.Substring(16, 2) != "21") return null;
                Karekod sonuc = new Karekod();
                string[] parcalar17;
                string[] parcalar10;
                // A dash stands where the separator after the serial would be. For 01 + GTIN + 21
                // + SN + "-" + 17 + YYMMDD + 10 + BN, the date starts three characters after the
                // dash and the batch eleven after it.
                if (karekod.IndexOf('-') > 0)
                {
                    sonuc.GTIN = karekod.Substring(2, 14);
                    sonuc.SN = karekod.Substring(18, karekod.IndexOf('-') - 18);
                    sonuc.XD = karekod.Substring(karekod.IndexOf('-') + 3, 6);
                    sonuc.BN = karekod.Substring(karekod.IndexOf('-') + 11, karekod.Length - karekod.IndexOf('-') - 11);
                    // A day of 00 means the last day of the month: 260200 becomes 260228 through
                    // DaysInMonth(2026, 2).
                    if (sonuc.XD.Substring(4, 2) == "00")
                    {
                        int gun = DateTime.DaysInMonth(Convert.ToInt32("20" + sonuc.XD.Substring(0, 2)), Convert.ToInt32(sonuc.XD.Substring(2, 2)));
                        sonuc.XD = sonuc.XD.Substring(0, 4) + gun.ToString();

                    }
                    return sonuc;
                }

                sonuc.GTIN = karekod.Substring(2, 14);
                // With the GTIN part and the 21 removed, the remainder is serial, 17, six-digit
                // date, 10 and batch with no separators, so the split points must be found by
                // searching.
                karekod = karekod.Substring(16, karekod.Length - 16);
                karekod = karekod.Remove(0, 2);
                parcalar17 = Regex.Split(karekod, "17");
                parcalar10 = Regex.Split(karekod, "10");
                if (parcalar17.GetLength(0) == 2)
                {
                    // A single 17 must be the expiry identifier, and the batch starts 8 characters
                    // after it, past the date and the 10.
                    sonuc.SN = parcalar17[0];
                    sonuc.XD = parcalar17[1].Substring(0, 6);
                    sonuc.BN = parcalar17[1].Remove(0, 8);
                }
                else if (parcalar17.GetLength(0) > 2 && parcalar10.GetLength(0) == 2)
                {
                    // With several 17s but one 10, the 8 characters just before the 10 are 17 plus
                    // the date, and everything earlier is the serial.
                    sonuc.SN = parcalar10[0].Substring(0, parcalar10[0].Length - 8);
                    sonuc.XD = parcalar10[0].Substring(parcalar10[0].Length - 6, 6);
                    sonuc.BN = parcalar10[1];
                }
                else
                {
                    // Each 17 becomes a candidate keyed by its date text when 10 follows it six
                    // characters later, something comes after that, and more than five characters
                    // precede it. Two candidates with the same date make Add throw, and the catch
                    // returns null.
                    Dictionary<string, int> xds = new Dictionary<string, int>();
                    int konum = 0;
                    while (karekod.IndexOf("17", konum) > -1)
                    {
                        konum = karekod.IndexOf("17", konum);
                        if (karekod.Length > konum + 10)
                            if (karekod.Substring(konum + 8, 2) == "10")
                                if (konum > 5)
                                    xds.Add(karekod.Substring(konum + 2, 6), konum);
                        konum = konum + 2;
                    }
                    if (xds.Count == 1)
                    {
                        int kons = 0;
                        foreach (int c in xds.Values)
                        {
                            kons = c;
                        }
                        sonuc.SN = karekod.Substring(0, kons);
                        sonuc.XD = karekod.Substring(kons + 2, 6);
                        sonuc.BN = karekod.Substring(kons + 10, karekod.Length - kons - 10);
                    }
                    else
                    {
                        bool kontrolXDHatali = false;
                        for (int i = 0; i < xds.Count; i++)
                        {
                            kontrolXDHatali = false;
                            int j = 0;
                            string xdbas = "";
                            string xdorta = "";
                            string xdson = "";
                            int xdkons = 0;
                            foreach (string c in xds.Keys)
                            {
                                if (j == i)
                                {
                                    xdbas = c.Substring(0, 2);
                                    xdorta = c.Substring(2, 2);
                                    xdson = c.Substring(4, 2);
                                    xdkons = xds[c];

                                }
                                j++;
                            }
                            // Each of several candidates is checked for a year no more than six
                            // past the current one, a month up to 12 and a day up to 31. A later
                            // passing candidate overwrites an earlier one, and if none passes the
                            // parts stay null.
                            if (Convert.ToInt32("20" + xdbas) > DateTime.Now.Year + 6) kontrolXDHatali = true;
                            if (Convert.ToInt32(xdorta) > 12) kontrolXDHatali = true;
                            if (Convert.ToInt32(xdson) > 31) kontrolXDHatali = true;

                            if (!kontrolXDHatali)
                            {
                                sonuc.SN = karekod.Substring(0, xdkons);
                                sonuc.XD = karekod.Substring(xdkons + 2, 6);
                                sonuc.BN = karekod.Substring(xdkons + 10, karekod.Length - xdkons - 10);

                            }
                        }
                    }

                }
                // Any part left unset makes the whole result null; otherwise the day-00 rule is
                // applied as in the dash branch.
                if (sonuc.BN == null | sonuc.SN == null | sonuc.GTIN == null | sonuc.XD == null) sonuc = null;
                if (sonuc != null)
                {
                    if (sonuc.XD.Substring(4, 2) == "00")
                    {
                        int gun = DateTime.DaysInMonth(Convert.ToInt32("20" + sonuc.XD.Substring(0, 2)), Convert.ToInt32(sonuc.XD.Substring(2, 2)));
                        sonuc.XD = sonuc.XD.Substring(0, 4) + gun.ToString();

                    }
                }
                return sonuc;
            }
            catch (Exception)
            {
                return null;
            }

        }
        public static Result KarekodKaydet(SqlConnection con, Karekod kk)
        {
            // A null code, as KarekodCozumle returns for unparsable input, is reported as an
            // Exception result without touching the database.
            if (kk == null) return new Result() { State = ResultState.Exception };
            DataTable dt = ParametreliSec(con, "select * from Karekod where SN = @SN and BN = @BN",
                new SqlParameter("@SN", kk.SN ?? string.Empty),
                new SqlParameter("@BN", kk.BN ?? string.Empty));
            // A stored row with the same serial and batch supplies the id, product and status, so
            // a pack already saved is not inserted again.
            if (dt.Rows.Count > 0)
            {
                kk.KKId = Tools.RowToInt(dt.Rows[0]["KKId"]).Value;
                kk.KKUrunId = Tools.RowToInt(dt.Rows[0]["KKUrunId"]);
                kk.KKDurum = Tools.RowToByte(dt.Rows[0]["KKDurum"]);
            }
            // A product id of zero stops here, whether it came from the caller or from the stored
            // row.
            if (kk.KKUrunId == 0) return new Result() { State = ResultState.Exception };
            // A new code is inserted as Aktif, followed by an Akibet row of type BelirsizGelis. The
            // returned result is the Karekod insert's result.
            if (kk.KKId == 0)
            {
                kk.KKDurum = (byte)Enums.KarekodDurumu.Aktif;
                var sonuc = Tools.Insert(con, kk);
                if (sonuc.State == ResultState.Success)
                {
                    Akibet akibet = new Akibet();
                    akibet.AkibetTarihi = DateTime.Now;
                    akibet.AkibetTipi = (byte)Enums.akibettipi.BelirsizGelis;
                    akibet.AkibetIlgiliTipi = (byte)Enums.AkibetIlgiliTipi.Belirsiz;
                    akibet.AkibetKKId = kk.KKId;
                    Tools.Insert(con, akibet);
                }
                return sonuc;
            }
            else
            {
                // An existing code counts as success and is left unchanged.
                return new Result() { State = ResultState.Success };
            }

        }
        public static int UrunBul(SqlConnection con, string barkod)
        {
            DataTable dt = ParametreliSec(con, "select * from Barkod where BarkodAdi = @BarkodAdi",
                new SqlParameter("@BarkodAdi", barkod ?? string.Empty));
            // Returns the product of the first matching barcode row, or 0 when none matches. A
            // null barcode is searched as an empty string.
            if (dt.Rows.Count > 0)
            {
                return (int)dt.Rows[0]["BarkodUrunId"];
            }
            return 0;
        }

        /// <summary>
        /// Fill opens the connection if it is closed and closes it again afterwards, so callers may
        /// pass an unopened connection; an already open one stays open.
        /// </summary>
        private static DataTable ParametreliSec(SqlConnection con, string sorgu, params SqlParameter[] parametreler)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = new SqlCommand(sorgu, con))
            {
                cmd.Parameters.AddRange(parametreler);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
    }
}
