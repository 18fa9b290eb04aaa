using System;
using Microsoft.Win32;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    /// <summary>
    /// Accès aux clés de registre par leur chemin complet ("HKEY_LOCAL_MACHINE\SOFTWARE\...")
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// Ouvre la clé en lecture (vue 64 bits puis 32 bits) ; null si elle n'existe pas
        /// </summary>
        public static RegistryKey GetKey(string chemin)
        {
            int separateur = chemin.IndexOf('\\');
            string racine = separateur < 0 ? chemin : chemin.Substring(0, separateur);
            string sousCle = separateur < 0 ? string.Empty : chemin.Substring(separateur + 1);
            RegistryHive ruche;
            switch (racine.ToUpperInvariant())
            {
                case "HKEY_LOCAL_MACHINE": case "HKLM": ruche = RegistryHive.LocalMachine; break;
                case "HKEY_CURRENT_USER": case "HKCU": ruche = RegistryHive.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": case "HKCR": ruche = RegistryHive.ClassesRoot; break;
                case "HKEY_USERS": case "HKU": ruche = RegistryHive.Users; break;
                default: return null;
            }
            foreach (RegistryView vue in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            {
                RegistryKey cle = RegistryKey.OpenBaseKey(ruche, vue).OpenSubKey(sousCle);
                if (cle != null)
                    return cle;
            }
            return null;
        }
    }
}
