/*
 * Temporary-file helpers. One waits until a file can be opened exclusively, one creates a folder
 * and logs any failure, and the others build random file names inside a folder. All random-name
 * helpers go through the one-argument GetRandomFileName, which creates the folder first, so the
 * returned path's directory exists but the file itself is not created.
 */
using System;
using System.IO;
using System.Threading;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements.Log;

namespace Ralbenex.WinNotaires.AAE.Services
{
    public static class Util
    {
        /// <summary>
        /// Tries up to eleven times to open the file for exclusive read-write access and sleeps one
        /// second after each of the first ten failures, so it gives up and returns false after
        /// about ten seconds. Any exception counts as a failure, including a missing file or one
        /// that cannot be opened for writing.
        /// </summary>
        public static bool WaitForFile(string fullPath)
        {
            
            int numTries = 0;
            while (true)
            {
                ++numTries;
                try
                {
                    // Attempt to open the file exclusively.
                    using (FileStream fs = new FileStream(fullPath,
                        FileMode.Open, FileAccess.ReadWrite, FileShare.None, 100))
                    {
                        // On an empty file ReadByte returns -1 without throwing, so an empty file
                        // still counts as ready.
                        fs.ReadByte();

                        // If we got this far the file is ready
                        break;
                    }
                }
                catch (Exception)
                {
                    if (numTries > 10)
                        return false;

                    // Wait for the lock to be released
                    System.Threading.Thread.Sleep(1000);
                }
            }
            return true;

       }

        /// <summary>
        /// A failure is logged through Trace with the Err_CreationRepertoire code, then rethrown as
        /// an ApplicationException whose message names the path and whose inner exception is the
        /// original one.
        /// </summary>
        public static void CreateDirectoryIfNotExist(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            catch (Exception exception)
            {
                Trace.TraceException(exception, string.Format(@"Une erreur s'est produite pendant la création du répertoire {0}", path), Erreurs.Err_CreationRepertoire);
                throw new ApplicationException(string.Format(@"Une erreur s'est produite pendant la création du répertoire {0}", path), exception);
            }

        }

        public static string GetRandomLogFileName(string path)
        {
            return GetRandomFileName(path, ".log");
        }

        public static string GetRandomFileName(string path)
        {
            CreateDirectoryIfNotExist(path);
            return Path.Combine(path, Path.GetRandomFileName());
        }

        /// <summary>
        /// Path.GetRandomFileName yields a name such as abcdefgh.xyz, and ChangeExtension replaces
        /// the random extension, so ".pdf" gives abcdefgh.pdf.
        /// </summary>
        public static string GetRandomFileName(string path, string extension)
        {
            return Path.ChangeExtension(GetRandomFileName(path), extension);
        }

        public static string GetRandomDocFileName(string path)
        {
            return GetRandomFileName(path, ".doc");
        }

        public static string GetRandomPdfFileName(string path)
        {
            return GetRandomFileName(path, ".pdf");
        }

        public static string GetRandomXmlFileName(string path)
        {
            return GetRandomFileName(path, ".xml");
        }

        public static string GetRandomTxtFileName(string path)
        {
            return GetRandomFileName(path, ".txt");
        }

        public static string GetRandomHtmlFileName(string path)
        {
            return GetRandomFileName(path, ".html");
        }

        public static string GetRandomHtmFileName(string path)
        {
            return GetRandomFileName(path, ".htm");
        }
    }
}
