/*
 * Checks an export destination before files are copied: one method checks that the directory
 * exists, the other that the disk holding it will keep a safety margin of free bytes after the
 * copy. Each method either returns true or throws ExceptionMetier, using a message from Messages.
 * Free space comes from WMI on Windows NT; on other platforms it comes from the mount point that
 * contains the path.
 */
using System;
using Ralbenex.Common;
using Ralbenex.Common.Data;
using System.IO;
using Ralbenex.GED.Common;
using System.Management;


namespace Ralbenex.GED.Metier
{
    public class ExportManager
    {
        public static bool VerifierEspaceDisqueDisponible(string destinationChemin, Int64 longueurFichiersOctets)
        {
            Int64 espaceDisqueLibreOctets;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The first two characters are taken as the WMI device id, so "C:\export" gives
                // "C:"; a path shorter than two characters makes Substring throw.
                String deviceID = destinationChemin.Substring(0, 2);
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + deviceID + "\"");
                disk.Get();

                espaceDisqueLibreOctets = Convert.ToInt64(disk["FreeSpace"]);
            }
            else
                espaceDisqueLibreOctets = EspaceLibreHorsWindows(destinationChemin);
            
            // With 50,000 bytes free and 45,000 to copy, 5,000 remain, which is below the 10,000
            // margin, so the copy is refused.
            if (espaceDisqueLibreOctets - longueurFichiersOctets < Messages.EspaceDisqueMinimumRequis)
                throw new ExceptionMetier(Messages.EspaceDisqueFaible);

            return true;
        }

        /// <summary>
        /// Sans WMI (hors Windows) : l'espace libre du point de montage qui contient le chemin.
        /// </summary>
        private static Int64 EspaceLibreHorsWindows(string destinationChemin)
        {
            string chemin = Path.GetFullPath(destinationChemin);
            DriveInfo lecteur = null;
            foreach (DriveInfo d in DriveInfo.GetDrives())
                if (chemin.StartsWith(d.RootDirectory.FullName) && (lecteur == null || d.RootDirectory.FullName.Length > lecteur.RootDirectory.FullName.Length))
                    lecteur = d;
            return lecteur.AvailableFreeSpace;
        }

        public static bool VerifierCheminRepertoire(string destinationChemin)
        {
            if (!Directory.Exists(destinationChemin))
                throw new ExceptionMetier(Messages.CheminRepertoireNonValide);

            return true;
        }
    }
}
