using System;
using System.IO;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace ZalsaRen.Common.Zip
{
    /// <summary>
    /// The per-file zip archives of the office documents (SharpZipLib). Entries are stored under
    /// their bare file name; a non-empty password encrypts and decrypts them.
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// Adds or replaces the files in the archive, which is created when missing.
        /// </summary>
        public static bool AddFilesToZip(string zipPath, params string[] files)
        {
            ZipFile zip = File.Exists(zipPath) ? new ZipFile(zipPath) : ZipFile.Create(zipPath);
            using (zip)
            {
                zip.BeginUpdate();
                foreach (string file in files)
                    zip.Add(file, Path.GetFileName(file));
                zip.CommitUpdate();
            }
            return true;
        }

        public static bool ExtractFileFromZip(string zipPath, string folder, string fileName, string password)
        {
            using (ZipFile zip = new ZipFile(zipPath))
            {
                if (!string.IsNullOrEmpty(password))
                    zip.Password = password;
                ZipEntry entry = zip.GetEntry(fileName);
                if (entry == null)
                    return false;
                Directory.CreateDirectory(folder);
                using (Stream input = zip.GetInputStream(entry))
                using (FileStream output = File.Create(Path.Combine(folder, fileName)))
                    input.CopyTo(output);
            }
            return true;
        }

        /// <summary>
        /// Extracts every file of a .tar.gz archive into the folder (created when missing).
        /// </summary>
        public static void ExtractFileFromTarGz(string tarGzPath, string folder)
        {
            Directory.CreateDirectory(folder);
            using (Stream input = File.OpenRead(tarGzPath))
            using (Stream gzip = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(input))
            using (ICSharpCode.SharpZipLib.Tar.TarArchive tar = ICSharpCode.SharpZipLib.Tar.TarArchive.CreateInputTarArchive(gzip, System.Text.Encoding.UTF8))
                tar.ExtractContents(folder);
        }

        public static bool DeleteFileFromZip(string zipPath, string fileName, string password)
        {
            using (ZipFile zip = new ZipFile(zipPath))
            {
                if (!string.IsNullOrEmpty(password))
                    zip.Password = password;
                ZipEntry entry = zip.GetEntry(fileName);
                if (entry == null)
                    return false;
                zip.BeginUpdate();
                zip.Delete(entry);
                zip.CommitUpdate();
            }
            return true;
        }

        public static bool ZipIsEmpty(string zipPath)
        {
            using (ZipFile zip = new ZipFile(zipPath))
                return zip.Count == 0;
        }

        /// <summary>
        /// The CRC-32 stored for the entry; 0 when the archive lacks it.
        /// </summary>
        public static int GetCrcfromFileInZip(string zipPath, string fileName, string password)
        {
            using (ZipFile zip = new ZipFile(zipPath))
            {
                ZipEntry entry = zip.GetEntry(fileName);
                return entry == null ? 0 : unchecked((int)entry.Crc);
            }
        }

        public static int GetCrc32fromFile(string file)
        {
            Crc32 crc = new Crc32();
            crc.Update(File.ReadAllBytes(file));
            return unchecked((int)crc.Value);
        }
    }
}
