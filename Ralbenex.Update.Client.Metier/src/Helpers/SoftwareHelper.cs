using System;
using System.Collections.Generic;
using System.IO;
using Ralbenex.Update.Client.Metier.DeploiementService;
using Microsoft.Win32;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    public class SoftwareHelper
    {
        public List<RalbenexSoftware> GetApplicationsInstallees()
        {
            var softwares = new List<RalbenexSoftware>();

            // Both the native and the Wow6432Node path are read; a product registered under both
            // appears twice, with no deduplication.
            var cle = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Constantes.CleRegistreRalbenex);
            if (cle != null)
            {
                softwares.AddRange(LireApplications(cle));
            }

            cle = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\" + Constantes.CleRegistreRalbenex);
            if (cle != null)
            {
                softwares.AddRange(LireApplications(cle));
            }

            return softwares;
        }



        /// <summary>
        /// A path ending with a separator has no file name and is checked as a directory, e.g.
        /// "C:\App\" versus "C:\App\app.exe". Relative paths are resolved against the current
        /// directory.
        /// </summary>
        public bool VerifierInstallationFichier(string chaineVerification)
        {
            var info = Path.GetFileName(chaineVerification);

            if (String.IsNullOrEmpty(info))
                // C'est surement un répertoire
                return Directory.Exists(Path.GetFullPath(chaineVerification));

            return File.Exists(Path.GetFullPath(chaineVerification));
        }

        public bool VerifierInstallationRegistre(string chaineVerification)
        {

            var ret = false;

            // On retire la barre de split terminale
            var chaine = chaineVerification.TrimEnd('\\');
            // On a un clé avec sous-clé, et controle du résultat désiré
            var splitted = chaine.Split('\\');

            if (splitted.Length > 0 && splitted[splitted.Length - 1].Contains("="))
            {

                // on extrait le "=" pour avoir le dernier élément ValueName=ValueData
                var valueInfo = splitted[splitted.Length - 1].Split('=');
                // Le reste de chaine constitue le chemin racine, la Key doit Exister
                chaine = chaine.Remove(chaine.LastIndexOf('\\'));
                var cle = RegistryHelper.GetKey(chaine);

                if (cle != null)
                {
                    // On a la cle, on vérifie la ValuerData
                    var o = cle.GetValue(valueInfo[0]);

                    // "Name=" splits into two parts and compares against an empty string; the
                    // other branch is reached only with two or more '=', as in "A=B=C".
                    if (valueInfo.Length == 2)
                    {
                        // On a la value si on a valueName=ValueData, on vérifie la valueData
                        if (string.Compare(valueInfo[0], "Version", true) == 0 && chaineVerification.ToUpper().StartsWith(@"HKEY_LOCAL_MACHINE\SOFTWARE\RALBENEX\")) // Le check de version est non significatif en x64
                        {
                            try
                            {
                                var versionInstallee = new RalbenexVersion(Convert.ToString(o));
                                ret = (o != null && versionInstallee.ToString() == valueInfo[1]);
                            }
                            catch
                            {
                                ret = (o != null && Convert.ToString(o) == valueInfo[1]);
                            }

                        }
                        else
                        {
                            return o != null && Convert.ToString(o) == valueInfo[1];
                        }
                    }
                    else
                    {
                        // On n'a pas de valueData, la valueName est cherchée
                        return (o == null || string.IsNullOrEmpty(Convert.ToString(o)));
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // On est juste en vérification de clé sans controle de valeur -- véritable usage de la méthode --
                var cle = RegistryHelper.GetKey(chaine);
                // Without "=", the whole path is first tried as a key; only if absent is the last
                // segment read as a value name under the parent key, which also needs a '\' in the
                // path.
                if (cle != null)
                    return true;

                // Spécial utilisation du Name/Value la clé ne doit pas être nulle, et on cherche
                var valueName = splitted[splitted.Length - 1];
                chaine = chaine.Remove(chaine.LastIndexOf('\\'));
                cle = RegistryHelper.GetKey(chaine);
                if (cle == null)
                    return false;

                var valeur = cle.GetValue(valueName);
                return (valeur != null) ? true : false;

            }

            // Reached only from the Version branch.
            return ret;

        }

        /// <summary>
        /// lit les applications installées dans le registre
        /// </summary>
        private static IEnumerable<RalbenexSoftware> LireApplications(RegistryKey cleRalbenex)
        {
            var logiciels = cleRalbenex.GetSubKeyNames();
            foreach (var l in logiciels)
            {
                // The iterator is lazy: registry reads happen while the caller enumerates, which
                // AddRange does at once.
                var cleLogiciel = cleRalbenex.OpenSubKey(l);
                var logiciel = new RalbenexSoftware();
                logiciel.NomOfficiel = l;
                logiciel.Libelle = l;
                // The version value must be a string; another registry type makes the cast throw.
                logiciel.Version = (string)cleLogiciel.GetValue(Constantes.ValeurRegistreVersion);
                // Licence data is read only for the "Update" entry (case-insensitive) and only
                // when LicenceAcceptee is the string "1".
                if (string.Compare(logiciel.NomOfficiel, "Update", true) == 0)
                {
                    // Gestion Licence
                    var licenceAcceptee = (string)cleLogiciel.GetValue("LicenceAcceptee");
                    if (licenceAcceptee == "1")
                    {
                        var dateAcceptationLicence = (string)cleLogiciel.GetValue("DateAcceptationLicence");
                        logiciel.Complement = "DateAcceptationLicence=" + dateAcceptationLicence;
                    }
                }

                yield return logiciel;
            }
        }
    }
}
