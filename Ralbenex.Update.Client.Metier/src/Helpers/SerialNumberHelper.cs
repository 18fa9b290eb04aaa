using System;
using System.Collections.Generic;
using System.IO;
using System.Management;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    /// <summary>
    /// Numéros de série de la machine lus par WMI (BIOS, carte mère, Windows, volumes, disques) ;
    /// null quand WMI ne donne rien. Hors Windows, où WMI n'existe pas, le numéro de la machine est
    /// l'identifiant du système (/etc/machine-id).
    /// </summary>
    public static class SerialNumberHelper
    {
        private const string FichierIdentifiantMachine = "/etc/machine-id";

        /// <summary>
        /// Le premier numéro disponible : machine, carte mère, Windows puis volume système
        /// </summary>
        public static string GetNumeroUnique()
        {
            string numero = GetNumeroSerieMachine();
            if (EstVide(numero))
                numero = GetNumeroSerieCarteMere();
            if (EstVide(numero))
                numero = GetNumeroSerieWindows();
            if (EstVide(numero) && !string.IsNullOrEmpty(Environment.SystemDirectory))
                numero = GetNumeroSerieVolume(Environment.SystemDirectory.Substring(0, 1));
            return EstVide(numero) ? null : numero.Trim();
        }

        public static string GetNumeroSerieMachine()
        {
            string numero = Premier(LireWmi("SELECT SerialNumber FROM Win32_BIOS", "SerialNumber"));
            if (EstVide(numero) && Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(FichierIdentifiantMachine))
                numero = File.ReadAllText(FichierIdentifiantMachine).Trim();
            return numero;
        }

        public static string GetNumeroSerieCarteMere()
        {
            return Premier(LireWmi("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber"));
        }

        public static string GetNumeroSerieWindows()
        {
            return Premier(LireWmi("SELECT SerialNumber FROM Win32_OperatingSystem", "SerialNumber"));
        }

        /// <summary>
        /// Numéro de série du volume de la lettre donnée ("C")
        /// </summary>
        public static string GetNumeroSerieVolume(string lettre)
        {
            return Premier(LireWmi("SELECT VolumeSerialNumber FROM Win32_LogicalDisk WHERE DeviceID = '" + lettre.Substring(0, 1) + ":'", "VolumeSerialNumber"));
        }

        public static string[] GetNumeroSerieVolumes()
        {
            return LireWmi("SELECT VolumeSerialNumber FROM Win32_LogicalDisk", "VolumeSerialNumber").ToArray();
        }

        public static string[] GetNumeroSerieDisques()
        {
            return LireWmi("SELECT SerialNumber FROM Win32_PhysicalMedia", "SerialNumber").ToArray();
        }

        private static bool EstVide(string numero)
        {
            return string.IsNullOrEmpty(numero) || string.IsNullOrEmpty(numero.Trim());
        }

        private static string Premier(List<string> valeurs)
        {
            return valeurs.Count > 0 ? valeurs[0] : null;
        }

        /// <summary>
        /// Les valeurs non vides de la propriété ; aucune quand WMI est absent ou en erreur
        /// </summary>
        private static List<string> LireWmi(string requete, string propriete)
        {
            List<string> valeurs = new List<string>();
            try
            {
                using (ManagementObjectSearcher recherche = new ManagementObjectSearcher(requete))
                {
                    foreach (ManagementBaseObject objet in recherche.Get())
                    {
                        object valeur = objet[propriete];
                        if (valeur != null && !EstVide(valeur.ToString()))
                            valeurs.Add(valeur.ToString().Trim());
                    }
                }
            }
            catch
            {
                // WMI indisponible
            }
            return valeurs;
        }
    }
}
