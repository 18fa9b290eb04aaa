using System;
using System.Diagnostics;
using System.IO;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    /// <summary>
    /// Lancement et recherche des processus d'installation
    /// </summary>
    public static class ProcessHelper
    {
        public static bool GuidValide(string valeur)
        {
            Guid guid;
            return Guid.TryParse(valeur, out guid);
        }

        /// <summary>
        /// Vrai si un processus de cet exécutable est déjà lancé
        /// </summary>
        public static bool VerifierProcessus(string chemin)
        {
            string cheminComplet = Path.GetFullPath(chemin);
            foreach (Process processus in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(chemin)))
            {
                try
                {
                    if (string.Compare(Path.GetFullPath(processus.MainModule.FileName), cheminComplet, StringComparison.OrdinalIgnoreCase) == 0)
                        return true;
                }
                catch
                {
                    // processus terminé entre temps ou inaccessible
                }
            }
            return false;
        }

        /// <summary>
        /// Lance l'exécutable dans son dossier et attend sa fin ; au-delà du délai (ms) il est arrêté et une
        /// TimeoutException est levée. Retourne le code de sortie.
        /// </summary>
        public static int CreerProcessus(string chemin, string arguments, int timeout)
        {
            ProcessStartInfo info = new ProcessStartInfo(chemin, arguments ?? string.Empty)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(chemin))
            };
            using (Process processus = Process.Start(info))
            {
                if (!processus.WaitForExit(timeout))
                {
                    try { processus.Kill(); } catch { }
                    throw new TimeoutException(string.Format("'{0}' ne s'est pas terminé en {1} ms.", chemin, timeout));
                }
                return processus.ExitCode;
            }
        }
    }
}
