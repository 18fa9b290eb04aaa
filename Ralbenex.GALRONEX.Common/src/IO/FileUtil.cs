using System;
using System.IO;
using System.Threading;

namespace Ralbenex.GALRONEX.Common.IO
{
    /// <summary>
    /// File and folder helpers of the OSF working folders (temporary names, backups before a
    /// rewrite, waiting for a file that another step may still hold, purges).
    /// </summary>
    public static class FileUtil
    {
        /// <summary>How long WaitForFile waits for a file held by another process.</summary>
        private const int WaitForFileTimeoutMs = 10000;

        /// <summary>
        /// A new unique file name in folder, which is created if needed; "pdf", ".pdf" and null
        /// (no extension) are accepted.
        /// </summary>
        public static string NewRandomFileName(string folder, string extension = null)
        {
            TryToCreateDirectory(folder);
            string name = Guid.NewGuid().ToString("N");
            if (!string.IsNullOrWhiteSpace(extension))
                name += "." + extension.TrimStart('.');
            return Path.Combine(folder, name);
        }

        public static bool TryToCreateDirectory(string path)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path)) return false;
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void CreateDirectoryIfNotExist(string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Creates the folder that will hold filePath.
        /// </summary>
        public static bool TryToCreateFileDirectory(string filePath)
        {
            return TryToCreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
        }

        /// <summary>
        /// Returns once the file can be opened alone, or at once when it does not exist; after the
        /// time-out it returns and lets the caller's own open fail.
        /// </summary>
        public static void WaitForFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return;
            int waited = 0;
            while (File.Exists(filePath))
            {
                try
                {
                    using (new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        return;
                }
                catch (IOException)
                {
                    if (waited >= WaitForFileTimeoutMs) return;
                    Thread.Sleep(100);
                    waited += 100;
                }
                catch (UnauthorizedAccessException)
                {
                    return;
                }
            }
        }

        public static bool FileExists(string filePath)
        {
            return !string.IsNullOrEmpty(filePath) && File.Exists(filePath);
        }

        /// <summary>
        /// The bytes of the file, or null when it does not exist.
        /// </summary>
        public static byte[] FileToByteArray(string filePath)
        {
            if (!FileExists(filePath)) return null;
            return File.ReadAllBytes(filePath);
        }

        public static void WriteFile(string filePath, string content)
        {
            TryToCreateFileDirectory(filePath);
            File.WriteAllText(filePath, content ?? string.Empty);
        }

        public static void SaveInFile(string filePath, string content)
        {
            WriteFile(filePath, content);
        }

        public static void WriteAllBytes(string filePath, byte[] bytes)
        {
            TryToCreateFileDirectory(filePath);
            File.WriteAllBytes(filePath, bytes ?? new byte[0]);
        }

        /// <summary>
        /// Copies over any existing destination file.
        /// </summary>
        public static void CopyFile(string sourcePath, string destinationPath)
        {
            TryToCreateFileDirectory(destinationPath);
            File.Copy(sourcePath, destinationPath, true);
        }

        public static void DeleteFileIfExist(string filePath)
        {
            if (FileExists(filePath)) File.Delete(filePath);
        }

        public static bool TryToDelete(this string filePath)
        {
            try
            {
                DeleteFileIfExist(filePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the files of the folder; with deleteSubDirectories the sub-folders go too,
        /// otherwise only the folder's own files are removed. A missing folder is left alone.
        /// </summary>
        public static void EmptyDirectory(string path, bool deleteSubDirectories)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) return;
            foreach (var file in Directory.GetFiles(path)) TryToDelete(file);
            if (!deleteSubDirectories) return;
            foreach (var dir in Directory.GetDirectories(path))
            {
                try { Directory.Delete(dir, true); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Deletes the files last written more than nbJours days ago; with recursive, the
        /// sub-folders are purged the same way and removed once empty.
        /// </summary>
        public static void DeleteOldFolderAndFiles(string path, int nbJours, bool recursive)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) return;
            DateTime limite = DateTime.Now.AddDays(-nbJours);
            foreach (var file in Directory.GetFiles(path))
            {
                if (File.GetLastWriteTime(file) < limite) TryToDelete(file);
            }
            if (!recursive) return;
            foreach (var dir in Directory.GetDirectories(path))
            {
                DeleteOldFolderAndFiles(dir, nbJours, true);
                try
                {
                    if (Directory.GetFileSystemEntries(dir).Length == 0 && Directory.GetLastWriteTime(dir) < limite)
                        Directory.Delete(dir);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Before a file is rewritten: copies the existing file to a backup beside it and returns
        /// the backup's path, or null when there is no file to keep.
        /// </summary>
        public static string BackupFile(string filePath)
        {
            if (!FileExists(filePath)) return null;
            string backupPath = filePath + "." + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bak";
            File.Copy(filePath, backupPath, true);
            return backupPath;
        }

        /// <summary>
        /// After the rewrite: when the new file is there and not empty, the backup and the older
        /// backups of the same file are deleted; when the write failed, the backup is put back.
        /// </summary>
        public static void OptimiserDiskSpace(string filePath, string backupFilePath)
        {
            bool ecritureOk = FileExists(filePath) && new FileInfo(filePath).Length > 0;
            if (!ecritureOk && FileExists(backupFilePath))
            {
                File.Copy(backupFilePath, filePath, true);
            }
            string dossier = Path.GetDirectoryName(Path.GetFullPath(filePath));
            if (!Directory.Exists(dossier)) return;
            foreach (var backup in Directory.GetFiles(dossier, Path.GetFileName(filePath) + ".*.bak"))
                TryToDelete(backup);
        }
    }
}
