using System;
using System.IO;
using Ralbenex.Common;
using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    /// <summary>
    /// Dossiers de téléchargement des étapes de déploiement : un sous-dossier nommé par l'id de l'étape dans l'un
    /// des dossiers de téléchargement
    /// </summary>
    public static class FUTempHelper
    {
        /// <summary>
        /// Le dossier existant de l'étape, sinon celui à créer sur le disque qui a le plus d'espace libre
        /// </summary>
        public static string GetDossierTelechargement(string idEtapeDeploiement)
        {
            foreach (string dossier in Constantes.Configuration.DossiersTelechargement)
            {
                string dossierEtape = Path.Combine(dossier, idEtapeDeploiement);
                if (Directory.Exists(dossierEtape))
                    return dossierEtape;
            }
            return Path.Combine(Constantes.Configuration.DossierTelechargementAvecEspaceLibreMax, idEtapeDeploiement);
        }

        public static string GetCreateDossierTelechargement(string idEtapeDeploiement)
        {
            string dossierEtape = GetDossierTelechargement(idEtapeDeploiement);
            Directory.CreateDirectory(dossierEtape);
            return dossierEtape;
        }

        public static bool CheckDossierTelechargement(string idEtapeDeploiement)
        {
            foreach (string dossier in Constantes.Configuration.DossiersTelechargement)
            {
                if (Directory.Exists(Path.Combine(dossier, idEtapeDeploiement)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Supprime les dossiers d'étapes qui ne sont plus déployées et n'ont pas été modifiés depuis la durée de
        /// péremption des téléchargements ; seuls les dossiers nommés par un identifiant sont concernés.
        /// </summary>
        public static void SupprimerAnciensDossierTelechargement(ElementDeploiement[] elements)
        {
            foreach (string dossier in Constantes.Configuration.DossiersTelechargement)
            {
                if (!Directory.Exists(dossier))
                    continue;
                foreach (string dossierEtape in Directory.GetDirectories(dossier))
                {
                    string id = Path.GetFileName(dossierEtape);
                    if (!ProcessHelper.GuidValide(id))
                        continue;
                    if (elements != null && Array.Exists(elements, e => string.Equals(e.IdEtapeDeploiement, id, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    if (DateTime.Now - Directory.GetLastWriteTime(dossierEtape) < Constantes.Configuration.DureePeremptionTelechargements)
                        continue;
                    try
                    {
                        Directory.Delete(dossierEtape, true);
                    }
                    catch (Exception ex)
                    {
                        Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                    }
                }
            }
        }
    }
}
