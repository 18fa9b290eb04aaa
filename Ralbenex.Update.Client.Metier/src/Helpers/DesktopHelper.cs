/*
 * Manages a "RALBENEX Update" folder on the all-users desktop. It holds installation shortcuts
 * (.lnk), an "Envoi" subfolder of files to send and a "Historique" subfolder of archived
 * shortcuts. The folder path comes from the shell API, is created if absent and is cached. When a
 * native DLL is missing, the path lookups fall back to managed equivalents. Shortcuts are read and
 * written through the Windows Script Host COM object.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Ralbenex.Common;
using IWshRuntimeLibrary;
using File = System.IO.File;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    public static class DesktopHelper
    {
        private const int MAX_PATH = 260;
        private const int CSIDL_COMMON_DESKTOPDIRECTORY = 25;

        /// <summary>
        /// Cached folder path, filled on the first successful read of DossierBureauFU;
        /// HistoriserLienInstallation reads this field directly.
        /// </summary>
        private static string _dossierBureauFU;

        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        internal static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);

        public static string DossierBureauFU
        {
            get
            {
                try
                {
                    // Resolution and creation run only while the cache is empty; later calls
                    // return the cached path.
                    if (String.IsNullOrEmpty(_dossierBureauFU))
                    {
                        var dosierBureauAllUsers = GetDossierBureauPourAllUsers();
                        _dossierBureauFU = Path.Combine(dosierBureauAllUsers, "RALBENEX Update");
                        if (!Directory.Exists(_dossierBureauFU))
                            Directory.CreateDirectory(_dossierBureauFU);
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                    // On failure callers get an empty string, so derived paths become relative,
                    // e.g. DossierEnvoi yields just "Envoi".
                    return string.Empty;
                }
                return _dossierBureauFU;
            }
        }

        public static string DossierEnvoi
        {
            get
            {
                // Not created here, so GetFichiersEnvoi throws DirectoryNotFoundException when the
                // folder does not exist.
                return Path.Combine(DossierBureauFU, "Envoi");
            }
        }

        /// <summary>
        /// The API's return code is ignored, so when it fails (for instance on a path that does not
        /// exist) the untouched buffer yields an empty string.
        /// </summary>
        public static string ObtenirCheminCourt(string chemin)
        {
            var builder = new StringBuilder(255);
            try
            {
                GetShortPathName(chemin, builder, builder.Capacity);
            }
            catch (DllNotFoundException)
            {
                // Hors Windows (Mono) : pas de noms courts, le chemin est déjà le bon
                return chemin;
            }
            return builder.ToString();
        }

        public static string[] GetLiensInstallation()
        {
            return Directory.GetFiles(DossierBureauFU, "*.lnk");
        }

        public static FileInfo[] GetFichiersEnvoi()
        {
            var dirInfo = new DirectoryInfo(DossierEnvoi);
            return dirInfo.GetFiles();
        }

        /// <summary>
        /// Returns the shortcut target as a full path, or an empty string when the .lnk file does
        /// not exist.
        /// </summary>
        public static string GetCibleLien(string linkPath)
        {
            if (File.Exists(linkPath))
            {
                var shell = new WshShellClass();

                var shellLink = shell.CreateShortcut(linkPath) as IWshShortcut;

                return Path.GetFullPath(shellLink.TargetPath);
            }
            return string.Empty;
        }

        /// <summary>
        /// Création ou mise à jour d'un lien avec l'objet Shell
        /// </summary>
        /// <param name="useShortPath">True si on veut forcer l'utilisation du court format de nom de fichier pour la cible et le répertoire de travail</param>
        public static void CreerLien(string linkPath, string targetPath, string arguments, string description, string workingDirectory, bool useShortPath)
        {
            // The parent folder must exist before Save can write the shortcut file.
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(linkPath))))
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(linkPath)));

            var shell = new WshShellClass();

            // CreateShortcut opens an existing .lnk or starts a new one; every property below is
            // overwritten before Save, so the same call both creates and updates.
            var shellLink = shell.CreateShortcut(linkPath) as IWshShortcut;

            shellLink.TargetPath = useShortPath ? ObtenirCheminCourt(targetPath) : targetPath; 
            shellLink.Arguments = arguments;
            shellLink.Description = description;
            shellLink.WorkingDirectory = useShortPath ? ObtenirCheminCourt(workingDirectory) : workingDirectory;
            shellLink.Save();
        }

        public static void HistoriserLienInstallation(string linkPath)
        {
            // Requires DossierBureauFU to have been read earlier in the process; otherwise the
            // field is null and Path.Combine throws ArgumentNullException.
            var repertoireHistorique = Path.Combine(_dossierBureauFU, "Historique");
            if (!Directory.Exists(repertoireHistorique))
                Directory.CreateDirectory(repertoireHistorique);

            // The archive keeps only the latest shortcut of each file name, because an older copy
            // is deleted before the move.
            var nomFichier = Path.GetFileName(linkPath);
            var fichierHistorique = Path.Combine(repertoireHistorique, nomFichier);

            // Si on a déjà un fichier historique ancien on le supprime
            if (File.Exists(fichierHistorique))
                File.Delete(fichierHistorique);

            // On déplace le lien
            File.Move(linkPath, fichierHistorique);
        }

        private static string GetDossierBureauPourAllUsers()
        {
            // SHGetFolderPath's result code is ignored; on failure the buffer stays empty and so
            // does the returned path.
            var sb = new StringBuilder(DesktopHelper.MAX_PATH);
            try
            {
                SHGetFolderPath(System.IntPtr.Zero, DesktopHelper.CSIDL_COMMON_DESKTOPDIRECTORY, System.IntPtr.Zero, 0, sb);
            }
            catch (DllNotFoundException)
            {
                // Hors Windows (Mono) : pas de bureau commun, celui de l'utilisateur du service
                var bureauCommun = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
                // Falls back to the current user's desktop when the platform reports no common
                // desktop.
                return string.IsNullOrEmpty(bureauCommun) ? Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) : bureauCommun;
            }
            return sb.ToString();
        }
    }
}
