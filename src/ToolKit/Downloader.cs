using System.IO;
using System.IO.Compression;
using System.Net;
using TalreTo;

namespace ToolKit
{
    public static class Downloader
    {
        /// <summary>
        /// Downloads url into localPath, after the App.config server map. Synchronous; throws on failure and then
        /// leaves no file behind. progress, when given, is called once the file is written.
        /// </summary>
        public static void DownloadFile(string url, string localPath, ProgressEventHandler progress)
        {
            using (WebClient istemci = new WebClient())
            {
                byte[] veri = istemci.DownloadData(Tools.AdresCevir(url));
                File.WriteAllBytes(localPath, veri);
            }
            if (progress != null)
            {
                progress(new ProgressChangeEventArgs());
            }
        }

        /// <summary>
        /// Extracts every entry to targetDirectory + its name with '\' for '/', the way the callers build their
        /// paths, overwriting existing files.
        /// </summary>
        public static void UnZipFiles(string zipPath, string targetDirectory)
        {
            using (ZipArchive arsiv = ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in arsiv.Entries)
                {
                    string hedef = targetDirectory + entry.FullName.Replace('/', '\\');
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(hedef);
                        continue;
                    }
                    string klasor = Path.GetDirectoryName(hedef);
                    if (!string.IsNullOrEmpty(klasor))
                    {
                        Directory.CreateDirectory(klasor);
                    }
                    entry.ExtractToFile(hedef, true);
                }
            }
        }
    }
}
