/*
 * Runs one install page on a worker thread, logging each step as a coloured row in the list view.
 * Calistir starts Calis, which ensures the working folders exist and installs the required .NET
 * Framework versions. For a server install it then installs SQL Server if its instance is missing,
 * downloads and unpacks the database backup, creates the database and restores the backup. Both
 * server and client installs then download and unpack the application, create shortcuts and save
 * the pharmacy record. Client installs also point the config file at the main PC, and server
 * installs also add firewall rules. Every path is built by plain string concatenation, so each
 * SetupVariables directory must end with a backslash.
 */
using TalreTo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace TalreTo.SetupPages
{
    public partial class SelravikProcess : MyUserControl, ISetupPage
    {
        /// <summary>
        /// Leaves IsClient false, so Calis follows the server path with SQL Server, database and
        /// firewall setup.
        /// </summary>
        public SelravikProcess()
        {
            InitializeComponent();
            // This is a static property, so it turns off the cross-thread check for every control
            // in the process, not just this page.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// Passing true gives a client install, which skips SQL Server, the database and firewall
        /// rules but rewrites the config to reach the main PC's instance.
        /// </summary>
        public SelravikProcess(bool isClient)
        {
            IsClient = isClient;
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// Read by Calis at three points: before the SQL region, before ChangeConfig and before
        /// FirewallSetup.
        /// </summary>
        public bool IsClient
        {
            get;
            set;
        }
        /// <summary>
        /// Returns at once; all work and logging happen on the new thread.
        /// </summary>
        public void Calistir()
        {
            // A new Thread is a foreground thread by default, so the process stays alive until
            // Calis finishes unless one of the Environment.Exit(0) calls ends it sooner.
            System.Threading.Thread th = new Thread(Calis);
            th.Start();
        }

        /// <summary>
        /// Appends one row whose cells line up with the four designer columns: time, stage (asama),
        /// operation (islem) and status (durum), with renk as the row colour.
        /// </summary>
        private void AddEvent(string asama, string islem, string durum, Color renk)
        {
            // The install thread logs too; the list is changed on the window's thread.
            this.PencereninIsParcaciginda(() =>
            {
                ListViewItem lis = new ListViewItem();
                // The first column comes from Form1.Time; the three sub-items fill the remaining
                // columns in order.
                lis.Text = Form1.Time;
                lis.SubItems.Add(asama);
                lis.SubItems.Add(islem);
                lis.SubItems.Add(durum);
                lis.BackColor = renk;
                lstP.Items.Add(lis);
                // Scrolls the list so the newest row, always the last one added, stays in view.
                lstP.Items[lstP.Items.Count - 1].EnsureVisible();
            });
        }
        /// <summary>
        /// Runs the whole install in order on the worker thread. Failures in most steps either ask
        /// the user through a Yes/No box, where No ends the process with Environment.Exit(0), or
        /// are only logged. Only a failed application download or unzip stops the method early.
        /// </summary>
        private void Calis()
        {
            // Next stays disabled until the final block re-enables it, and that happens only if
            // the application archive was downloaded and unpacked.
            ChangeButtonState(SetupButtons.NextButton, new ButtonState() { Enable = false });
            #region Hazırlık
            // Later steps write into these three folders without checking for them first, so they
            // are created here before anything else runs.
            if (!Directory.Exists(SetupVariables.TempPath))
                Directory.CreateDirectory(SetupVariables.TempPath);

            if (!Directory.Exists(SetupVariables.SetupDirectory))
                Directory.CreateDirectory(SetupVariables.SetupDirectory);

            if (!Directory.Exists(SetupVariables.ExtractPath))
                Directory.CreateDirectory(SetupVariables.ExtractPath);
            #endregion
            // Runs for client and server installs alike, before the IsClient check.
            SetupFrameworks();

            #region SQL Kurulum
            // The whole SQL Server, database and restore sequence runs only for non-client
            // installs.
            if (!IsClient)
            {
                Version systemVersion = Environment.OSVersion.Version;

                // Only major version 6 has a real check: minor 0 must report exactly "Service Pack
                // 2" and minor 1 exactly "Service Pack 1", or the app exits. Every other major or
                // minor version passes through with no check.
                switch (systemVersion.Major)
                {
                    case 5: //Windows XP
                        switch (systemVersion.Minor)
                        {
                            case 1: //Windows XP
                                break;

                            case 2: //Windows XP 64-Bit Edition
                                break;
                        }
                        break;
                    case 6: //Windows Vista or 7
                        switch (systemVersion.Minor)
                        {
                            case 0: //Windows Vista
                                // The string comparison is exact, so any other ServicePack text,
                                // including an empty string, counts as missing.
                                if (Environment.OSVersion.ServicePack != "Service Pack 2")
                                {
                                    System.Windows.Forms.MessageBox.Show("Windows Vista işletim sistemi kullanmaktasınız. \nİşletim sisteminizin Gerekli Service Pack'i kurulu değil. \nLütfen Vista Service Pack 2 Kurunuz.");
                                    System.Windows.Forms.Application.Exit();
                                    return;
                                }
                                break;
                            case 1: //Windows 7
                                if (Environment.OSVersion.ServicePack != "Service Pack 1")
                                {
                                    System.Windows.Forms.MessageBox.Show("Windows 7 işletim sistemi kullanmaktasınız.\nİşletim sisteminizin Gerekli Service Pack'i kurulu değil. \nLütfen Windows 7 Service Pack 1'i Kurunuz.");
                                    System.Windows.Forms.Application.Exit();
                                    return;
                                }
                                break;

                            case 2: //Windows 8
                                break;
                        }
                        break;
                }
                bool sqlSetup = false;
                // Label changes go through PencereninIsParcaciginda, the same route AddEvent uses
                // for the list.
                this.PencereninIsParcaciginda(() => lblTitle.Text = "MSSQL Server Kuruluyor...");
                ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
                AddEvent("MSSQL Kurulumu", "Kontrol Ediliyor.", "Başladı", Color.LightGreen);
                // The install is skipped when the instance name is already registered. Download,
                // unzip and setup below run only when it is missing.
                if (!CheckSQL())
                {
                    // SystemBitIndex picks which archive name to use from MSSQLNames, and the same
                    // name is used for the server URL and the local temp file.
                    string zipname = SetupVariables.MSSQLNames[SetupVariables.SystemBitIndex];
                    string execname = "setup.exe";
                    string zipPath = SetupVariables.TempPath + zipname;

                    // An archive already in TempPath is reused without being downloaded again.
                    if (!File.Exists(zipPath))
                    {
                        ChangeButtonState(SetupButtons.CancelButton, new ButtonState() { Enable = true, Visible = true });
                        AddEvent("MSSQL Kurulumu", " İndirme İşlemi", "Başladı", Color.LightGreen);
                        try
                        {
                            // The empty progress handler throws away progress reports, so the
                            // marquee bar is the only activity shown.
                            ToolKit.Downloader.DownloadFile(SetupVariables.ServerURL + zipname, zipPath, new ProgressEventHandler(x =>
                            {
                            }));
                            AddEvent("MSSQL Kurulumu", "İndirme İşlemi", "Tamamlandı", Color.LightGreen);
                        }
                        catch (Exception x)
                        {
                            AddEvent("MSSQL Kurulumu", "İndirme İşlemi", "Hata", Color.IndianRed);
                            // Choosing Yes carries on to the unzip step with whatever is at
                            // zipPath; No ends the process immediately.
                            if (MessageBox.Show("MSSQL Kurulumu İndirilemedi. Kurulum Devam Etsin Mi? Hata Mesajı:\n" + x.Message, "MSSQL İndirme Hatası", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                            {
                                Environment.Exit(0);
                            }

                        }
                    }
                    string extractPath = SetupVariables.ExtractPath;

                    if (!Directory.Exists(extractPath))
                        Directory.CreateDirectory(extractPath);

                    AddEvent("MSSQL Kurulumu", "Zip dosyası açılıyor..", "Başladı", Color.LightGreen);
                    try
                    {
                        // The archive is expected to contain an MSSQL folder holding setup.exe,
                        // which the check below looks for.
                        ToolKit.Downloader.UnZipFiles(SetupVariables.TempPath + zipname, extractPath);
                        AddEvent("MSSQL Kurulumu", "Zip dosyası açıldı..", "Tamamlandı", Color.LightGreen);

                    }
                    catch (Exception x)
                    {
                        AddEvent("MSSQL Kurulumu", "Zip dosyası açılamadı!", "Hata", Color.IndianRed);
                        if (MessageBox.Show("Zip Dosyası Açılırken Hata Oluştu Devam Edilsin mi? Hata Mesajı:\n" + x.Message, "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                            Environment.Exit(0);


                    }

                    // When setup.exe is missing the step is only logged, and the database steps
                    // below still run.
                    if (File.Exists(extractPath + "MSSQL\\" + execname))
                    {

                        AddEvent("MSSQL Kurulumu", "MSSQL Server Kuruluyor...", "Başladı", Color.LightGreen);
                        try
                        {
                            // Blocks the worker thread until the SQL Server setup process exits.
                            SetupSQL(extractPath + "MSSQL\\" + execname, SetupVariables.SQLSetupParameters);
                            sqlSetup = true;
                            AddEvent("MSSQL Kurulumu", "MSSQL Server Kuruldu", "Tamamlandı", Color.LightGreen);
                        }
                        catch (Exception x)
                        {
                            AddEvent("MSSQL Kurulumu", "MSSQL Kurulamadı!", "Hata", Color.IndianRed);
                            if (MessageBox.Show("MSSQL Kurulumu Sırasında Hata Oluştu!! Devam Edilsin mi? Hata Mesajı:\n" + x.Message, "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                                Environment.Exit(0);
                        }
                        ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = true, Visible = true });

                    }
                    else
                    {
                        AddEvent("MSSQL Kurulumu", "setup.exe dosyası bulunamadı.", "Hata", Color.IndianRed);
                    }


                }
                else
                {
                    AddEvent("MSSQL Kurulumu", "MSSQL Zaten Kurulu", "Bilgi", Color.LightGreen);
                }
                #endregion

                #region Veritabanı Kurulumu
                // Stays empty if DownloadBak throws and the user chooses to continue, and it is
                // then passed to the unzip step as is.
                string bakPath = "";
                try
                {
                    AddEvent("Veritabanı", "İndiriliyor...", "Başladı", Color.LightGreen);
                    // Returns the local path in TempPath, whether the file was just downloaded or
                    // reused.
                    bakPath = DownloadBak();
                    AddEvent("Veritabanı", "İndirildi", "Tamamlandı.", Color.LightGreen);
                }
                catch (Exception x)
                {
                    AddEvent("Veritabanı", "İndirilirken Bir hata oluştu.", "Hata", Color.IndianRed);
                    if (MessageBox.Show("Veritabanı İndirilirken !! Devam Edilsin mi? Hata Mesajı:\n" + x.Message, "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                        Environment.Exit(0);
                }
                #region Veritabanı Açma ve Kurma
                AddEvent("Veritabanı", "Zip dosyası Açılıyor..", "Başladı", Color.LightGreen);
                try
                {
                    if (!Directory.Exists(SetupVariables.BakDirectory))
                        Directory.CreateDirectory(SetupVariables.BakDirectory);

                    // Extracts into BakDirectory; RestoreBakFile later reads selravik.bak from
                    // that folder.
                    ToolKit.Downloader.UnZipFiles(bakPath, SetupVariables.BakDirectory);
                    AddEvent("Veritabanı", "Zip Dosyası Açıldı.", "Tamamlandı", Color.LightGreen);
                }
                catch (Exception x)
                {
                    AddEvent("Veritabanı", "Zip Dosyası Açılırken Bir Hata oluştu", "Hata", Color.IndianRed);
                    if (MessageBox.Show("Zip Dosyası Açılırken Hata Oluştu !! Devam Edilsin mi? Hata Mesajı:\n" + x.Message, "Zip Açma Hatası", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                        Environment.Exit(0);
                }
                AddEvent("Veritabanı", "Veritabanı Kuruluyor..", "Başladı", Color.LightGreen);
                try
                {
                    // The database files are created and restored under SetupDirectory's DATA
                    // folder, so it must exist before CreateDatabase and RestoreBakFile run.
                    if (!Directory.Exists(SetupVariables.SetupDirectory + "DATA\\"))
                        Directory.CreateDirectory(SetupVariables.SetupDirectory + "DATA\\");
                    CreateDatabase();
                    AddEvent("Veritabanı", "Veritabanı Oluşturuldu.", "Tamamlandı", Color.LightGreen);
                }
                catch (Exception x)
                {

                    AddEvent("Veritabanı", "Veritabanı Oluşturulurken Bir Hata ile karşılaşıldı..", "Hata", Color.IndianRed);
                    if (MessageBox.Show("Veritabanı Oluşturulurken Bir Hata Oluştu !! Devam Edilsin mi? Hata Mesajı:\n" + x.Message, "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                        Environment.Exit(0);
                }
                #endregion
                // Runs after CreateDatabase because the restore batch begins by altering the
                // existing database. It handles its own errors and never throws to this point.
                RestoreBakFile();
                #endregion
            }
            #region Selravik Eczane İndirme
            // From here on both client and server installs follow the same path.
            this.PencereninIsParcaciginda(() => lblTitle.Text = "Selravik Kuruluyor...");
            ChangeButtonState(SetupButtons.All, new ButtonState() { Enable = false, Visible = true });
            // DownloadFile returns null on any failure rather than throwing.
            string zipFile = DownloadFile();
            if (String.IsNullOrEmpty(zipFile))
            {
                MessageBox.Show("Selravik dosyaları indirilirken bir hata oluştu. Kurulum devam edemez. Çıkılıyor.");
            }
            else
            {
                try
                {

                    AddEvent("Selravik Eczane", "Zip Açılıyor", "Başlangıç", Color.LightGreen);
                    // Extracts straight into SetupDirectory, so shortcuts and the config edit
                    // below depend on this step succeeding.
                    UnzipFile(zipFile);
                    AddEvent("Selravik Eczane", "Zip Açılıyor", "Tamamlandı", Color.LightGreen);
                }
                catch (Exception x)
                {
                    AddEvent("Selravik Eczane", x.Message, "Hata", Color.IndianRed);
                    MessageBox.Show("Zip Dosyası Açılamadı Kurulum Devam Edemez Çıkılıyor. Hata Mesajı:\n" + x.Message);
                    // Returning here skips shortcuts, config, the pharmacy record, firewall and
                    // the final button changes.
                    return;
                }
                // Shortcut failures are only logged, so the install goes on.
                CreateShortCut();
                if (IsClient)
                {
                    ChangeConfig();
                }
                ClearTemp();
                // When Tools.Eczanem is set, it is inserted through SQLConnectionString (not the
                // master connection); the result's State only picks the row colour, green on
                // Success and red otherwise.
                if (Tools.Eczanem != null)
                {
                    SqlConnection connection = new SqlConnection(SetupVariables.SQLConnectionString);
                    Result res = Tools.Insert<Eczanem>(connection, Tools.Eczanem);
                    if (res.State == ResultState.Success)
                    {
                        AddEvent("Benim Eczanem", "Kart Oluşturma", "Oluşturuldu", Color.LightGreen);
                    }
                    else
                    {
                        AddEvent("Benim Eczanem", "Kart Oluşturma", "Oluşturuldu", Color.IndianRed);
                    }
                }
                if (!IsClient)
                {
                    FirewallSetup();
                }

                AddEvent("Kurulum", "Kurulum Tamamlandı", "Tamamlandı", Color.Green);
                // The designer left Maximum at its default of 100, so Value 100 shows a full bar
                // once the style leaves Marquee.
                this.PencereninIsParcaciginda(() => { progressBar1.Style = ProgressBarStyle.Blocks; progressBar1.Value = 100; });
                // At the end, Previous is hidden while Cancel and Next are shown and enabled.
                ChangeButtonState(SetupButtons.PrevButton, new ButtonState() { Enable = false, Visible = false });
                ChangeButtonState(SetupButtons.CancelButton, new ButtonState() { Enable = true, Visible = true });
                ChangeButtonState(SetupButtons.NextButton, new ButtonState() { Enable = true, Visible = true });
            }


            #endregion
        }

        #region SQL Kurulum
        /// <summary>
        /// Returns true only when a value named exactly SetupVariables.InstanceName exists under
        /// the SQL Server instance-names key; a missing key returns false.
        /// </summary>
        private bool CheckSQL()
        {
            // Each value name under this key is an installed instance name, which is why value
            // names rather than subkeys are searched.
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL");

            bool sqlExp = false;
            if (Key != null)
            {
                string[] InstanceNames = Key.GetValueNames();
                foreach (string k in InstanceNames)
                {
                    // The == comparison is ordinal and case-sensitive.
                    if (k == SetupVariables.InstanceName)
                    {
                        sqlExp = true;
                        break;
                    }
                }
            }
            return sqlExp;
        }
        /// <summary>
        /// Starts the setup program hidden with args as its command line and waits for it to end.
        /// </summary>
        private void SetupSQL(string path, string args)
        {
            Process p = new Process();
            p.StartInfo.FileName = path;
            p.StartInfo.Arguments = args;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            // Calis counts the step as done when the process starts and exits; the exit code is
            // not read.
            p.WaitForExit();

        }
        /// <summary>
        /// Deletes BakDirectory and everything in it. Directory.Delete throws if the folder does
        /// not exist.
        /// </summary>
        private void ClearBakFile()
        {
            Directory.Delete(SetupVariables.BakDirectory, true);
        }
        #endregion
        /// <summary>
        /// Restores the downloaded backup over the database through the master connection. Any
        /// failure is logged and followed by the continue-or-exit prompt, and the connection is
        /// closed in finally.
        /// </summary>
        private void RestoreBakFile()
        {
            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(SetupVariables.SQLMasterConnectionString);
            try
            {
                AddEvent("Yedek Yükleme", "Yedek Yükleniyor..", "Başlangıç", Color.LightGreen);
                // The batch forces single-user mode, rolling back other sessions, so RESTORE with
                // REPLACE can overwrite the database. It moves the logical files eczane and
                // eczane_log into SetupDirectory's DATA folder, then restores multi-user mode. The
                // database name is written into the batch rather than taken from DatabaseName.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(string.Format(@"ALTER DATABASE [eczane] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; RESTORE DATABASE [eczane] FROM  DISK = N'{0}selravik.bak' WITH  FILE = 1,  MOVE N'eczane' TO N'{1}DATA\eczane.mdf',  MOVE N'eczane_log' TO N'{1}DATA\eczane.LDF',  NOUNLOAD, REPLACE,  STATS = 5;ALTER DATABASE [eczane] SET MULTI_USER;", SetupVariables.BakDirectory, SetupVariables.SetupDirectory), con);
                if (con.State != System.Data.ConnectionState.Open)
                    con.Open();
                cmd.ExecuteNonQuery();
                AddEvent("Yedek Yükleme", "Yedek Yüklemesi Tamamlandı.", "Tamamlandı", Color.LightGreen);
            }
            catch (Exception x)
            {
                AddEvent("Yedek Yükleme", "Yedek Yüklemesi Tamamlanamadı Lütfen Tekrar Deneyiniz..", "Hata", Color.IndianRed);
                if (MessageBox.Show("Yedek Yüklenirken Hata Oluştu !! Devam Edilsin mi? Hata Mesajı:\n" + x.Message, "Hata", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                    Environment.Exit(0);
            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Downloads BakFileName from ServerURL into TempPath and returns the local path. If the
        /// file is already there, the user chooses between downloading it again and reusing it.
        /// </summary>
        private string DownloadBak()
        {
            try
            {
                string FileName = SetupVariables.BakFileName;
                string remoteFile = SetupVariables.ServerURL + FileName;
                string localFile = SetupVariables.TempPath + FileName;
                // Answering No keeps the existing file, and its path is still returned.
                if (File.Exists(localFile))
                {
                    if (MessageBox.Show(string.Format("Yedek Zaten İndirilmiş Tekrar indirilsin mi?"), "Yedek Zaten var", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        AddEvent("Yedek Yükleme", "Yedek İndiriliyor", "Başlangıç", Color.LightGreen);
                        ToolKit.Downloader.DownloadFile(remoteFile, localFile, new ProgressEventHandler(x => { }));
                        AddEvent("Yedek Yükleme", "Yedek İndirildi", "Tamamlandı", Color.LightGreen);

                    }
                    else
                    {
                        AddEvent("Yedek Yükleme", "Yedek Zaten İnmiş", "Tamamlandı", Color.LightGreen);
                    }
                }
                else
                {
                    AddEvent("Yedek Yükleme", "Yedek İndiriliyor", "Başlangıç", Color.LightGreen);
                    ToolKit.Downloader.DownloadFile(remoteFile, localFile, new ProgressEventHandler(x => { }));
                    AddEvent("Yedek Yükleme", "Yedek İndirildi", "Tamamlandı", Color.LightGreen);
                }
                return localFile;

            }
            catch (Exception x)
            {
                AddEvent("Yedek Yükleme", "Yedek İndirilemedi", "Hata", Color.IndianRed);
                // Rethrows so Calis shows its own continue-or-exit prompt after this error row.
                throw;
            }
        }
        /// <summary>
        /// Checks whether DatabaseName already exists on the server. If it does, the user may drop
        /// it; otherwise the database is created with its files under SetupDirectory. Errors are
        /// logged and rethrown, except a drop failure, which is only shown in a message box.
        /// </summary>
        private void CreateDatabase()
        {
            AddEvent("Veritabanı Oluşturma", "Veritabanı Oluşturuluyor", "Başlangıç", Color.LightGreen);
            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(SetupVariables.SQLMasterConnectionString);
            try
            {
                // A null DatabaseName is sent as an empty string, so the count is then 0 and the
                // create branch runs.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select Count(*) from sys.Databases where Name=@name", con);
                cmd.Parameters.AddWithValue("@name", SetupVariables.DatabaseName ?? string.Empty);
                con.Open();
                // COUNT(*) returns an int, so the direct unboxing cast matches the scalar's type.
                int c = (int)cmd.ExecuteScalar();
                con.Close();
                if (c > 0)
                {
                    if (MessageBox.Show("Veritabanı Zaten Kurulmuş. Silinip yeniden kurulsun mu?", "Veritabanı Kurulmuş", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // The name is inserted into the statement text directly, not as a
                            // parameter.
                            System.Data.SqlClient.SqlCommand dropCmd = new System.Data.SqlClient.SqlCommand(string.Format("DROP Database {0}", SetupVariables.DatabaseName), con);
                            if (con.State != System.Data.ConnectionState.Open)
                                con.Open();
                            dropCmd.ExecuteNonQuery();
                            if (con.State != System.Data.ConnectionState.Closed)
                                con.Close();
                        }
                        catch (Exception x)
                        {
                            // A drop failure is shown but not rethrown, so the caller still logs
                            // success.
                            MessageBox.Show("Veritabanı Silinmesi sırasında Hata oluştu Lütfen sistem yöneticinize ekran görüntüsü gönderiniz.\n" + x.Message, "Veritabanı Silinemedi", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
                else
                {
                    // Example: with DatabaseName "eczane" and SetupDirectory "C:\App\", the files
                    // are C:\App\Data\eczane.mdf (5 MB, grows by 1 MB) and
                    // C:\App\Data\eczane_log.ldf (1 MB, grows by 10%).
                    System.Data.SqlClient.SqlCommand createCmd = new System.Data.SqlClient.SqlCommand(string.Format(@"Create Database {0} ON  PRIMARY ( NAME = N'{0}', FILENAME = N'{1}Data\{0}.mdf' , SIZE = 5120KB , FILEGROWTH = 1024KB ) LOG ON ( NAME = N'{0}_log', FILENAME = N'{1}Data\{0}_log.ldf' , SIZE = 1024KB , FILEGROWTH = 10%)", SetupVariables.DatabaseName, SetupVariables.SetupDirectory), con);

                    if (con.State != System.Data.ConnectionState.Open)
                        con.Open();

                    createCmd.ExecuteNonQuery();
                    con.Close();

                }
                AddEvent("Veritabanı Oluşturma", "Oluşturuldu", "Tamamlandı", Color.LightGreen);
            }
            catch (Exception x)
            {
                AddEvent("Veritabanı Oluşturma", x.Message, "Hata", Color.IndianRed);
                throw;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Client installs only. This finds the connectionStrings entry named eczanes in
        /// SelravikEczane.exe.config and replaces its server part with MainPcName\InstanceName,
        /// then saves the file. Any failure is only logged.
        /// </summary>
        private void ChangeConfig()
        {
            AddEvent("Config Ayarı", "App.Config Ayarları Yapılıyor", "Başlangıç", Color.LightGreen);
            try
            {
                XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(SetupVariables.SetupDirectory + "SelravikEczane.exe.config");
                // Assumes a configuration root with a connectionStrings child. If either is
                // missing, SelectSingleNode returns null and the next call throws into the catch
                // below.
                System.Xml.XmlNodeList Xnodes = xml.SelectSingleNode("configuration").SelectSingleNode("connectionStrings").SelectNodes("add");
                string connectionString = "";
                XmlElement el = null;
                // Only the first add element named eczanes is used. If none matches, el stays null
                // and the string stays empty, and the steps below then throw into the catch.
                foreach (XmlElement item in Xnodes)
                {
                    if (item.Attributes["name"].Value == "eczanes")
                    {
                        el = item;
                        connectionString = item.Attributes["connectionString"].Value;
                        break;
                    }
                }
                // The search runs on a lowercased copy so "Server=" or "SERVER=" also match.
                // ToLower maps one char to one char, so the index is valid in the original string.
                // The +7 skips past "server=".
                int serverStart = connectionString.ToLower().IndexOf("server=") + 7;
                // Example: "Server=OLD\X;Database=d;" gives serverStart 7 and serverEnd 12, so
                // Remove(7, 5) drops "OLD\X". If no ';' follows, IndexOf returns -1 and Remove
                // throws, which lands in the catch.
                int serverEnd = connectionString.IndexOf(";", serverStart);
                connectionString = connectionString.Remove(serverStart, serverEnd - serverStart);
                // The new value goes in at the same index, keeping the "Server=" prefix and
                // everything from the ';' onward.
                connectionString = connectionString.Insert(serverStart, SetupVariables.MainPcName + "\\" + SetupVariables.InstanceName);
                el.SetAttribute("connectionString", connectionString);
                xml.Save(SetupVariables.SetupDirectory + "SelravikEczane.exe.config");

                AddEvent("Config Ayarı", "App.Config Ayarları Yapıldı", "Tamamlandı", Color.LightGreen);
            }
            catch (Exception x)
            {
                AddEvent("Config Ayarı", x.Message, "Hata", Color.IndianRed);
            }
        }
        private void ClearTemp()
        {
        }
        /// <summary>
        /// Creates four shortcuts to executables in SetupDirectory through
        /// SetupVariables.CreateShortCut. An exception stops the remaining ones, is logged, and
        /// does not stop the install.
        /// </summary>
        private void CreateShortCut()
        {
            try
            {
                AddEvent("Kısayollar", "Kısayollar Oluşturuluyor", "Başlangıç", Color.LightGreen);

                SetupVariables.CreateShortCut(string.Format("{0}{1}", SetupVariables.SetupDirectory, "selravikeczane.exe"), "Selravik Eczane");
                SetupVariables.CreateShortCut(string.Format("{0}{1}", SetupVariables.SetupDirectory, "selravikefatura.exe"), "Selravik E-Fatura");
                SetupVariables.CreateShortCut(string.Format("{0}{1}", SetupVariables.SetupDirectory, "selravikmedula.exe"), "Selravik Medula");
                SetupVariables.CreateShortCut(string.Format("{0}{1}", SetupVariables.SetupDirectory, "SelravikAlpemix.exe"), "Selravik Uzaktan Yardım");
                AddEvent("Kısayollar", "Kısayollar Oluşturuldu", "Tamamlandı", Color.LightGreen);
            }
            catch (Exception x)
            {
                AddEvent("Kısayollar", x.Message, "Hata", Color.IndianRed);
            }
        }
        /// <summary>
        /// Ensures SetupDirectory exists and extracts the application archive into it. Exceptions
        /// go to the caller, which treats them as fatal.
        /// </summary>
        private void UnzipFile(string zipFile)
        {
            if (!Directory.Exists(SetupVariables.SetupDirectory))
                Directory.CreateDirectory(SetupVariables.SetupDirectory);
            ToolKit.Downloader.UnZipFiles(zipFile, SetupVariables.SetupDirectory);
        }
        /// <summary>
        /// Downloads the fixed application archive from ServerURL into TempPath and returns the
        /// local path. On any error it logs the message and returns null, with no retry and no
        /// reuse of an older file.
        /// </summary>
        private string DownloadFile()
        {
            AddEvent("Selravik Eczane", "Selravik Eczane İndiriliyor", "Başlangıç", Color.LightGreen);

            try
            {
                string remoteFile = SetupVariables.ServerURL + "selravikEczane.zip";
                string tempFile = SetupVariables.TempPath + "selravikEczane.zip";
                ToolKit.Downloader.DownloadFile(remoteFile, tempFile, new ProgressEventHandler(x => { }));
                AddEvent("Selravik Eczane", "Selravik Eczane İndiriliyor", "Tamamlandı", Color.LightGreen);
                return tempFile;
            }
            catch (Exception x)
            {
                AddEvent("Selravik Eczane", x.Message, "Hata", Color.IndianRed);
                return null;
            }
        }
        /// <summary>
        /// Adds firewall entries through Tools.AddFirewall: SQL Browser and SQL Server first, then
        /// the application executables. One try covers every call, so the first failure skips the
        /// rest and is logged.
        /// </summary>
        public void FirewallSetup()
        {
            AddEvent("Firewall", "Güvenlik Duvarı Ayarlamaları Yapılıyor", "Başlandı", Color.LightGreen);
            try
            {
                // Index 0 registers SQL Browser under the "(x86)" program folder and any other
                // index uses the plain one. The SQL Server entry is the same in both branches.
                if (SetupVariables.SystemBitIndex == 0)
                {
                    Tools.AddFirewall("SelravikSQLBrowser", @"%ProgramFiles% (x86)\Microsoft SQL Server\90\Shared\sqlbrowser.exe");
                    Tools.AddFirewall("SELRAVIKSQLServer", @"%ProgramFiles%\Microsoft SQL Server\MSSQL12.SELRAVIKSQL\MSSQL\Binn\sqlservr.exe");
                    AddEvent("Firewall", "SQL Server Eklendi", "Tamamlandı", Color.LightGreen);
                }
                else
                {
                    Tools.AddFirewall("SelravikSQLBrowser", @"%ProgramFiles%\Microsoft SQL Server\90\Shared\sqlbrowser.exe");
                    Tools.AddFirewall("SELRAVIKSQLServer", @"%ProgramFiles%\Microsoft SQL Server\MSSQL12.SELRAVIKSQL\MSSQL\Binn\sqlservr.exe");
                    AddEvent("Firewall", "SQL Server Eklendi", "Tamamlandı", Color.LightGreen);
                }
                // These paths are fixed under %SystemDrive% rather than built from SetupDirectory,
                // and the %...% tokens are passed unexpanded.
                Tools.AddFirewall("SelravikEczane", @"%SystemDrive%\SelravikEczane\SelravikEczane.exe");
                Tools.AddFirewall("SelravikMedula", @"%SystemDrive%\SelravikEczane\SelravikMedula.exe");
                Tools.AddFirewall("SelravikTarama", @"%SystemDrive%\SelravikEczane\SelravikTarama.exe");
                Tools.AddFirewall("SelravikSantral1", @"%SystemDrive%\SelravikEczane\SelravikChat.Santral.exe");
                Tools.AddFirewall("SelravikSantral2", @"%SystemDrive%\SelravikEczane\SelravikChat.Santral2.exe");
                Tools.AddFirewall("SelravikSantral3", @"%SystemDrive%\SelravikEczane\SelravikChat.Santral3.exe");
                Tools.AddFirewall("SelravikSantral4", @"%SystemDrive%\SelravikEczane\SelravikChat.Santral4.exe");
                AddEvent("Firewall", "Selravik Dosyaları Eklendi", "Tamamlandı", Color.LightGreen);
            }
            catch (Exception x)
            {
                AddEvent("Firewall", "Güvenlik Duvarı Ayarlanamadı :" + x.Message, "Hata", Color.IndianRed);
            }
            AddEvent("Firewall", "Güvenlik Duvarı Ayarlamaları Yapılıyor", "Başlandı", Color.LightGreen);
        }
        /// <summary>
        /// Checks three framework versions in turn. Each is wrapped on its own, so a failure in one
        /// is logged and the next is still tried.
        /// </summary>
        public void SetupFrameworks()
        {
            try
            {
                DotNetKur("v3.5", ".Net v3.5", "dotnetfx35.zip", "dotnetfx35.exe");
            }
            catch (Exception x)
            {
                AddEvent(".Net v3.5", x.Message, "Hata", Color.IndianRed);
            }
            try
            {
                DotNetKur("v4.0", ".Net v4.0", "dotnetfx40.zip", "dotnetfx40.exe");
            }
            catch (Exception x)
            {
                AddEvent(".Net v4.0", x.Message, "Hata", Color.IndianRed);
            }
            try
            {
                // The number is passed as the minimum Release value that DotNet45Kur accepts as
                // already installed.
                DotNet45Kur(461308, ".Net v4.6.2", "dotNetFx462.zip", "dotnetfx462.exe");
            }
            catch (Exception x)
            {
                AddEvent(".Net v4.6.2", x.Message, "Hata", Color.IndianRed);
            }
        }

        /// <summary>
        /// Installs a pre-4.5 framework when the NDP key has no subkey named exactly vers (for
        /// example "v3.5"). It downloads filename if it is not cached in TempPath, unzips it into
        /// ExtractPath, runs exename and waits. Each stage catches and logs its own error, so later
        /// stages still run.
        /// </summary>
        private void DotNetKur(string vers, string vertext, string filename, string exename)
        {
            AddEvent(vertext, "Kontrol Ediliyor", "Başlangıç", Color.LightGreen);
            // Reads subkey names without a null check, so a missing NDP key throws here and is
            // caught by SetupFrameworks.
            Microsoft.Win32.RegistryKey MainKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
            string[] SubKeyNames = MainKey.GetSubKeyNames();
            if (Array.IndexOf(SubKeyNames, vers) == -1)
            {
                // A cached archive in TempPath is reused. A failed download is only logged, and
                // the unzip below then logs its own error.
                if (!File.Exists(SetupVariables.TempPath + filename))
                {

                    try
                    {
                        AddEvent(vertext, "İndiriliyor", "Başlangıç", Color.LightGreen);
                        ToolKit.Downloader.DownloadFile(SetupVariables.ServerURL + filename, SetupVariables.TempPath + filename, null);
                        AddEvent(vertext, "İndirildi", "Tamamlandı", Color.LightGreen);

                    }
                    catch (Exception ex)
                    {
                        AddEvent(vertext, ex.Message, "Hata", Color.IndianRed);
                    }

                }
                try
                {
                    AddEvent(vertext, " Zipten Çıkarılıyor", "Başlangıç", Color.LightGreen);
                    ToolKit.Downloader.UnZipFiles(SetupVariables.TempPath + filename, SetupVariables.ExtractPath);
                    AddEvent(vertext, "Zipten Çıktı", "Tamamlandı", Color.LightGreen);
                }
                catch (Exception ex)
                {
                    AddEvent(vertext, ex.Message, "Hata", Color.IndianRed);
                }
                try
                {
                    AddEvent(vertext, "Kuruluyor", "Başlangıç", Color.LightGreen);
                    Process p = new Process();
                    p.StartInfo.FileName = SetupVariables.ExtractPath + exename;
                    // The runas verb asks Windows for elevation. It takes effect only when
                    // UseShellExecute is true, which is left unchanged here.
                    p.StartInfo.Verb = "runas";
                    p.Start();
                    p.WaitForExit();
                    AddEvent(vertext, "Kuruldu", "Tamamlandı", Color.LightGreen);
                }
                catch (Exception ex)
                {
                    AddEvent(vertext, ex.Message, "Hata", Color.IndianRed);
                }
            }
            else
            {
                AddEvent(vertext, "Zaten Kurulu", "Tamamlandı", Color.LightGreen);
            }
        }
        /// <summary>
        /// Works like DotNetKur, but detects the 4.x framework by comparing the numeric Release
        /// value under v4\Full with vers instead of looking for a subkey name.
        /// </summary>
        private void DotNet45Kur(int vers, string vertext, string filename, string exename)
        {
            AddEvent(vertext, "Kontrol Ediliyor", "Başlangıç", Color.LightGreen);
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
            // A missing key or a missing Release value both become "0", so the install branch
            // runs. Example: with Release 400000 and vers 461308, 400000 < 461308 and the
            // framework is installed.
            string release = Key == null ? "0" : (Key.GetValue("Release") ?? 0).ToString();
            if (Convert.ToInt32(release) < vers)
            {                
                if (!File.Exists(SetupVariables.TempPath + filename))
                {

                    try
                    {
                        AddEvent(vertext, "İndiriliyor", "Başlangıç", Color.LightGreen);
                        ToolKit.Downloader.DownloadFile(SetupVariables.ServerURL + filename, SetupVariables.TempPath + filename, null);
                        AddEvent(vertext, "İndirildi", "Tamamlandı", Color.LightGreen);

                    }
                    catch (Exception ex)
                    {
                        AddEvent(vertext, ex.Message, "Hata", Color.IndianRed);
                    }

                }
                try
                {
                    AddEvent(vertext, " Zipten Çıkarılıyor", "Başlangıç", Color.LightGreen);
                    ToolKit.Downloader.UnZipFiles(SetupVariables.TempPath + filename, SetupVariables.ExtractPath);
                    AddEvent(vertext, "Zipten Çıktı", "Tamamlandı", Color.LightGreen);
                }
                catch (Exception ex)
                {
                    AddEvent(vertext, ex.Message, "Hata", Color.IndianRed);
                }
                try
                {
                    AddEvent(vertext, "Kuruluyor", "Başlangıç", Color.LightGreen);
                    Process p = new Process();
                    p.StartInfo.FileName = SetupVariables.ExtractPath + exename;
                    p.StartInfo.Verb = "runas";
                    p.Start();
                    p.WaitForExit();
                    AddEvent(vertext, "Kuruldu", "Tamamlandı", Color.LightGreen);
                }
                catch (Exception ex)
                {
                    AddEvent(vertext, ex.Message, "Hata", Color.IndianRed);
                }
            }
            else
            {
                AddEvent(vertext, "Zaten Kurulu", "Tamamlandı", Color.LightGreen);
            }
        }

        /// <summary>
        /// Always allows moving forward; the page controls progress by enabling and disabling Next
        /// instead.
        /// </summary>
        public bool Next()
        {
            return true;
        }
        /// <summary>
        /// Always allows moving back; Calis hides Previous once the install finishes.
        /// </summary>
        public bool Previous()
        {
            return true;
        }

        /// <summary>
        /// Fills the PC name field from Tools.PcName when the page loads.
        /// </summary>
        private void SelravikProcess_Load(object sender, EventArgs e)
        {
            lblPCName.Text = Tools.PcName;
            // Without KurulumData, both the pharmacy label and its text box are hidden instead of
            // being left empty.
            if (SetupVariables.KurulumData != null)
            {
                txtEczane.Text = SetupVariables.KurulumData.EczaneAdi;
            }
            else
                lblEczane.Visible = txtEczane.Visible = false;
        }

    }
}
