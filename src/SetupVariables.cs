/*
 * Process-wide static settings for the installer. The fixed parts (SQL instance, credentials,
 * database name, folder and archive names) are combined on every read into the server address, the
 * connection strings and the SQL Server setup arguments. It also holds state that the pages share:
 * the chosen SetupType, the administrator flag, which notifies its YoneticiChanged callback, and
 * the list of table names kept during cleanup, which is downloaded or falls back to a built-in
 * array. CreateShortCut and KuruluSelravikConnectionString work directly against the desktop and
 * the installed program's config file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace TalreTo
{
    public static class SetupVariables
    {
        /// <summary>
        /// Indexed by SystemBitIndex. A 64-bit process (IntPtr.Size 8) gets index 0, the first
        /// name, and any other process gets index 1.
        /// </summary>
        private static string[] _MSSQLNames = new string[] { "SQLEXPR19_x64.zip", "SQLEXPR_x86.zip" };
        private static int _SystemBitIndex = 0x1;
        public static string _serverAddress = "localhost";
        public static string InstanceName = "SELRAVIKSQL";
        private static string _userName = "sa";
        private static string _Password = "<SA_PASSWORD>";
        private static string _DatabaseName = "eczane";
        private static List<string> exceptions = new List<string>();
        private static bool yonetici = false;
        public static KurulumData KurulumData { get; set; }

        /// <summary>
        /// GetTempPath already ends with a separator, so the result is the user's temp folder plus
        /// selravik\, and ExtractPath adds exPath\ under it.
        /// </summary>
        public static string TempPath { get { return System.IO.Path.GetTempPath() + @"selravik\"; } }
        public static string ServerURL { get { return @"https://setup-server.example/beosKurulum/"; } }
        public static string[] MSSQLNames { get { return _MSSQLNames; } }
        public static int SystemBitIndex { get { return IntPtr.Size == 8 ? 0 : 1; } }
        public static string ScriptFilePath { get { return (@"SelravikScript.zip"); } }
        public static string BakFileName { get { return @"Selravik_bak.zip"; } }
        public static string BakDirectory { get { return @"C:\SelravikEczane\" + @"kurulum\"; } }
        public static string ServerAddress
        {
            get
            {
                // With the defaults this gives localhost\SELRAVIKSQL. An empty InstanceName gives
                // just the host.
                return _serverAddress + (!string.IsNullOrEmpty(InstanceName) ? "\\" + InstanceName : "");
            }
        }

        public static string DatabaseName { get { return _DatabaseName; } set { _DatabaseName = value; } }

        public static string SQLConnectionString
        {
            get
            {
                // Rebuilt on every read, so later changes to _serverAddress, InstanceName or
                // DatabaseName show up in the next string.
                return string.Format("Server={0};Database={1};User={2};Pwd={3}", ServerAddress, DatabaseName, _userName, _Password);
            }
        }

        public static string SQLMasterConnectionString
        {
            get
            {
                // Same server and credentials as SQLConnectionString, but always pointing at the
                // master database.
                return string.Format("Server={0};Database={1};User={2};Pwd={3}", ServerAddress, "master", _userName, _Password);
            }
        }

        public static string SQLSetupParameters
        {
            get
            {
                // Arguments for an unattended SQL Server install with SQL authentication and TCP
                // and named pipes enabled. {0} fills both the agent and sa passwords, and {1} is
                // InstanceName.
                return string.Format("/q /ACTION=Install /FEATURES=SQL /INSTANCENAME={1} /AGTSVCACCOUNT=\"NT AUTHORITY\\Network Service\" /IACCEPTSQLSERVERLICENSETERMS /AGTSVCPASSWORD=\"{0}\" /SECURITYMODE=SQL /SAPWD=\"{0}\" /ADDCURRENTUSERASSQLADMIN /TCPENABLED=1 /NPENABLED=1", _Password, InstanceName); ;
            }
        }

        public static List<string> Exceptions
        {
            // A single shared list. The setter replaces it for every reader.
            get { return exceptions; }
            set { exceptions = value; }
        }

        public static string SetupDirectory
        {
            get
            {
                return @"C:\SelravikEczane\";
            }
        }

        /// <summary>
        /// Writes linkName.lnk to the current user's desktop through the Windows Script Host COM
        /// interop. The shortcut's working directory is set to the target file's folder.
        /// </summary>
        public static void CreateShortCut(string file, string linkName)
        {
            var desktopLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShellClass();
            string shortcutAddress = desktopLocation + @"\" + linkName + ".lnk";
            IWshRuntimeLibrary.IWshShortcut Shortcut = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(shortcutAddress);
            Shortcut.Description = linkName; // The description of the shortcut 
            Shortcut.TargetPath = file;

            Shortcut.WorkingDirectory = Path.GetDirectoryName(file);
            Shortcut.Save(); // Save the shortcut
        }

        public static string MainPcName { get; set; }
        /// <summary>
        /// Set by SetupTypeSelect to 0, 1 or 3.
        /// </summary>
        public static int SetupType { get; set; }

        public static string ExtractPath { get { return TempPath + @"exPath\"; } }
        #region Bağlantılar
        /// <summary>
        /// Returns the connectionString of the first add element named eczanes in the installed
        /// program's config. It returns an empty string when the file is missing or no element
        /// matches.
        /// </summary>
        public static string KuruluSelravikConnectionString
        {
            get
            {
                string connection = "";
                if (Directory.Exists(@"C:\SelravikEczane") && File.Exists(@"C:\SelravikEczane\SelravikEczane.exe.config"))
                {
                    var x = new XmlDocument();
                    // With a null resolver, the loader does not fetch external DTDs or entities
                    // referenced by the file.
                    x.XmlResolver = null;
                    x.Load(@"C:\SelravikEczane\SelravikEczane.exe.config");
                    var xlist = x.SelectNodes("configuration/connectionStrings/add");
                    foreach (XmlNode item in xlist)
                    {
                        if (item.Attributes["name"].Value == "eczanes")
                        {
                            connection = item.Attributes["connectionString"].Value;
                            break;
                        }
                    }
                }
                return connection;
            }
        }

        /// <summary>
        /// Read from this installer's own application configuration, so a KurulumData entry must be
        /// present there.
        /// </summary>
        public static string KurulumDataConnectionString { get { return System.Configuration.ConfigurationManager.ConnectionStrings["KurulumData"].ConnectionString; } }

        #endregion


        public static bool Yonetici
        {
            get
            {
                return yonetici;
            }
            set
            {
                // The callback runs on every assignment, even when the value does not change.
                yonetici = value;
                if (YoneticiChanged != null)
                {
                    YoneticiChanged(value);
                }
            }
        }

        private static string _temizlikteKalacakTablolar;

        /// <summary>
        /// The first non-empty download is cached. An empty result falls back to the built-in list
        /// and is retried on the next read. Downloaded names are lower-cased; the fallback is written
        /// in lower case, as the reset compares it with the lower-cased table name.
        /// </summary>
        public static string[] TemizlikteKalacakTablolar
        {
            get
            {
                if (string.IsNullOrEmpty(_temizlikteKalacakTablolar))
                {
                    _temizlikteKalacakTablolar = Tools.AdrestenVeriCek("https://setup-server.example/destek/temizliktekalacaktablolar");
                }
                if (!string.IsNullOrEmpty(_temizlikteKalacakTablolar))
                {
                    return _temizlikteKalacakTablolar.ToLower().Split(',');
                }
                else
                {
                    return varsayilanKalacakTablolar;
                }
            }
        }
        /// <summary>
        /// A settable property, not an event, so assigning it with = drops any handlers already
        /// added with +=.
        /// </summary>
        public static Action<bool> YoneticiChanged { get; set; }

        /// <summary>
        /// The same array instance is returned on every fallback read, so a caller that changes an
        /// element changes it for later reads too.
        /// </summary>
        static string[] varsayilanKalacakTablolar = new string[]
        {
    "atc",
"ayar",
"ayarlar",
"barkod",
"bilgi",
"birim",
"birlestirme",
"brans",
"depoefatura",
"eskifiyatortak",
"etkenmadde",
"etkenmaddebirimleri",
"etkin",
"etkinmadde",
"faturayazdirmaolculeri",
"firma",
"guncelleme",
"guncellemekontrol",
"hastane",
"ıcd",
"kapsam",
"kdv",
"kullanim",
"majistralambalajturu",
"majistralboyut",
"majistralhammaddelistesi",
"majistralpreparataltturu",
"majistralpreparatturu",
"mesajlar",
"pros",
"prosbaslik",
"provizyontipi",
"raporkodlari",
"raporturu",
"recetealtturu",
"receterenk",
"resimler",
"sehir",
"sertifika",
"sinonimurun",
"smssirket",
"sut",
"teshis",
"ulke",
"urun",
"urunadiıd",
"urunbilgi",
"urunetkenmadde",
"uruntip",
"vrsnlr",
"yakinlikturu",
"yaziparametreleri",
"umt",
"umtbrans",
"umtfarmasotik",
"umtmesaj",
"umtmiktartur",
"umtodeme",
"umtozeldurum",
"umtrapor",
"umtraporıcd",
"umtreceteteshis",
"umtsut",
"umtsutbrans",
"umtsutrapor",
"umtsutreceteteshis",
"umtsuttesis",
"umttakipyontem",
"umttesis",
"umturunmesaj",
"umturunozeldurum",
"erxtahmin",
"urunuyari"
        };
        public static bool CtrlBasili { get; internal set; }
    }


}
