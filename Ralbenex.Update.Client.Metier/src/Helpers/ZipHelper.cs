using System;
using System.IO;
using System.IO.Compression;

namespace Ralbenex.Update.Common.FileHandling.Zip
{
    /// <summary>
    /// Décompression des archives zip des déploiements
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// Extrait l'archive dans le dossier (créé au besoin), en écrasant les fichiers existants ;
        /// une entrée dont le chemin sort du dossier est refusée.
        /// </summary>
        public static void Unzip(string zipFilePath, string destDir)
        {
            string racine = Path.GetFullPath(destDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
            {
                foreach (ZipArchiveEntry entree in archive.Entries)
                {
                    string chemin = Path.GetFullPath(Path.Combine(racine, entree.FullName.Replace('\\', '/')));
                    if (!chemin.StartsWith(racine, StringComparison.OrdinalIgnoreCase))
                        throw new InvalidOperationException(string.Format("L'entrée '{0}' sort du dossier '{1}'.", entree.FullName, destDir));
                    if (entree.FullName.EndsWith("/") || entree.FullName.EndsWith("\\"))
                    {
                        Directory.CreateDirectory(chemin);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(chemin));
                    entree.ExtractToFile(chemin, true);
                }
            }
        }
    }
}
