// Stand-in for the setup server (https://setup-server.example/) and the vendor's service (http://vendor.example/),
// which App.config maps to this server on 127.0.0.1.
//   GET  .../<name>.zip                      a zip made on request of the folder files/<name>/ beside this file;
//                                            Selravik_bak.zip holds selravik.bak = src/Veritabani/eczane.sql
//   GET  .../destek/temizliktekalacaktablolar the tables a database reset keeps, as a comma list
//   POST .../destek/EczaneArama              eczaneAdi (a name or GLN), sehir, ilce (Hash is ignored): the matches in
//                                            eczaneler.csv
//   GET  .../destek/ip                       the caller's address
// Run: dotnet SetupServer.dll <port> <repoRoot>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace SetupServer
{
    public static class Program
    {
        // The same names as SetupVariables' own list, which the program uses when this answer is empty.
        const string KalacakTablolar = "atc,ayar,ayarlar,barkod,bilgi,birim,birlestirme,brans,depoefatura,eskifiyatortak,"
            + "etkenmadde,etkenmaddebirimleri,etkin,etkinmadde,faturaYazdirmaolculeri,firma,guncelleme,guncellemekontrol,"
            + "hastane,ıcd,kapsam,kdV,kullanim,majistralambalajturu,majistralboyut,majistralhammaddelistesi,"
            + "majistralpreparataltturu,majistralpreparatturu,mesajlar,pros,prosbaslik,provizyontipi,raporkodlari,raporturu,"
            + "recetealtturu,receterenk,resimler,sehir,sertifika,sinonimurun,smssirket,sut,teshis,ulke,urun,urunadiıd,"
            + "urunbilgi,urunetkenmadde,uruntip,vrsnlr,Yakinlikturu,Yaziparametreleri,umt,umtbrans,umtfarmasotik,umtmesaj,"
            + "umtmiktartur,umtodeme,umtozeldurum,umtrapor,umtraporıcd,umtreceteteshis,umtsut,umtsutbrans,umtsutrapor,"
            + "umtsutreceteteshis,umtsuttesis,umttakipYontem,umttesis,umturunmesaj,umturunozeldurum,erxtahmin,urunuyari";

        static readonly string[] Kolonlar = { "GlnNo", "EczaneAdi", "Ilce", "Sehir", "Telefon", "EczaciAdiSoyadi", "Adres", "EPosta", "SehirId" };
        static readonly CompareInfo Turkce = new CultureInfo("tr-TR").CompareInfo;
        static string kok;

        public static void Main(string[] args)
        {
            kok = Path.GetFullPath(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("SetupServer ready");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                int durum = 200;
                try
                {
                    durum = Cevapla(ctx);
                }
                catch (Exception x)
                {
                    durum = 500;
                    Console.WriteLine(x);
                }
                Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + durum);
                try
                {
                    if (durum != 200)
                        ctx.Response.StatusCode = durum;
                    ctx.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        static int Cevapla(HttpListenerContext ctx)
        {
            string yol = ctx.Request.Url.AbsolutePath;
            if (yol.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                byte[] zip = Zip(Path.GetFileNameWithoutExtension(yol));
                if (zip == null)
                    return 404;
                Yaz(ctx, zip, "application/zip");
            }
            else if (yol.EndsWith("/destek/temizliktekalacaktablolar", StringComparison.OrdinalIgnoreCase))
                Yaz(ctx, Encoding.UTF8.GetBytes(KalacakTablolar), "text/plain; charset=utf-8");
            else if (yol.EndsWith("/destek/EczaneArama", StringComparison.OrdinalIgnoreCase))
                Yaz(ctx, Encoding.UTF8.GetBytes(EczaneAra(Form(ctx.Request))), "text/xml; charset=utf-8");
            else if (yol.EndsWith("/destek/ip", StringComparison.OrdinalIgnoreCase))
                Yaz(ctx, Encoding.UTF8.GetBytes(ctx.Request.RemoteEndPoint.Address.ToString()), "text/plain; charset=utf-8");
            else
                return 404;
            return 200;
        }

        static void Yaz(HttpListenerContext ctx, byte[] veri, string tur)
        {
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = tur;
            ctx.Response.ContentLength64 = veri.Length;
            ctx.Response.OutputStream.Write(veri, 0, veri.Length);
        }

        static byte[] Zip(string ad)
        {
            string klasor = Path.Combine(kok, "stubs", "SetupServer", "files", ad);
            bool bak = ad == "Selravik_bak";
            if (!bak && !Directory.Exists(klasor))
                return null;
            MemoryStream ms = new MemoryStream();
            using (ZipArchive arsiv = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                if (bak)
                    arsiv.CreateEntryFromFile(Path.Combine(kok, "src", "Veritabani", "eczane.sql"), "selravik.bak");
                else
                    foreach (string dosya in Directory.GetFiles(klasor, "*", SearchOption.AllDirectories))
                        arsiv.CreateEntryFromFile(dosya, Path.GetRelativePath(klasor, dosya).Replace('\\', '/'));
            }
            return ms.ToArray();
        }

        // The caller sends the values as typed, not URL-encoded; a GET query is read the same way.
        static Dictionary<string, string> Form(HttpListenerRequest istek)
        {
            string metin = istek.Url.Query.TrimStart('?');
            if (istek.HasEntityBody)
                using (StreamReader okuyucu = new StreamReader(istek.InputStream, Encoding.UTF8))
                    metin = okuyucu.ReadToEnd();
            Dictionary<string, string> alanlar = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string parca in metin.Split('&'))
            {
                int i = parca.IndexOf('=');
                if (i > 0)
                    alanlar[parca.Substring(0, i)] = WebUtility.UrlDecode(parca.Substring(i + 1));
            }
            return alanlar;
        }

        static bool Icerir(string metin, Dictionary<string, string> alanlar, string alan)
        {
            string aranan;
            return !alanlar.TryGetValue(alan, out aranan) || string.IsNullOrWhiteSpace(aranan)
                || Turkce.IndexOf(metin, aranan.Trim(), CompareOptions.IgnoreCase) >= 0;
        }

        // No XML declaration: the caller takes the document's FirstChild as the root.
        static string EczaneAra(Dictionary<string, string> alanlar)
        {
            XElement kokEleman = new XElement("Eczaneler");
            foreach (string satir in File.ReadAllLines(Path.Combine(kok, "stubs", "SetupServer", "eczaneler.csv"), Encoding.UTF8))
            {
                if (satir.StartsWith("#") || satir.Trim().Length == 0)
                    continue;
                string[] d = satir.Split(';');
                if ((Icerir(d[1], alanlar, "eczaneAdi") || Icerir(d[0], alanlar, "eczaneAdi")) && Icerir(d[3], alanlar, "sehir") && Icerir(d[2], alanlar, "ilce"))
                    kokEleman.Add(new XElement("Eczane", Kolonlar.Select((k, i) => new XAttribute(k, d[i]))));
            }
            return kokEleman.ToString(SaveOptions.DisableFormatting);
        }
    }
}
