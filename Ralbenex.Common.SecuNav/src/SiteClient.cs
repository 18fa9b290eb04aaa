using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using Ralbenex.Common.Text;
using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Le site du client (agence) dont ce poste dépend : gardé par le plug-in SecuNav, sinon en données du module SN.
    /// Les sites d'un client viennent du service des licences.
    /// </summary>
    public static class SiteClient
    {
        private const string CleIdSite = "ID_SITE";
        private const string CleAdresseSite = "ADRESSE_SITE";

        public static string CurrentIdSite
        {
            get { return Lire(0, CleIdSite); }
        }

        public static string CurrentAdresseSite
        {
            get { return Lire(1, CleAdresseSite); }
        }

        private static string Lire(int index, string cle)
        {
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
            {
                string[] site = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirSite();
                return site == null || site.Length <= index ? null : site[index];
            }
            StoredObjectList<Donnee> donnees = Donnee.LoadDonneesModuleFromCle(cle, "SN");
            return donnees == null || donnees.Count == 0 ? null : donnees[0].Valeur;
        }

        /// <summary>
        /// Le libellé et l'adresse du site sur une ligne, sans les parties vides.
        /// </summary>
        public static string FormaterAdresse(SiteLicence site)
        {
            List<string> parties = new List<string>();
            foreach (string partie in new string[] { site.Libelle, site.Adresse1, site.Adresse2, (site.CodePostal + " " + site.Ville).Trim() })
                if (!String.IsNullOrEmpty(partie))
                    parties.Add(partie);
            return String.Join(", ", parties.ToArray());
        }

        public static void EnregistrerSite(SiteLicence site)
        {
            string adresse = FormaterAdresse(site);
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
            {
                Plugins.SecuNavPluginHelper.SecuNavPlugin.EnregistrerSite(site.IdSite, adresse);
                return;
            }
            Ecrire(CleIdSite, site.IdSite);
            Ecrire(CleAdresseSite, adresse);
        }

        private static void Ecrire(string cle, string valeur)
        {
            StoredObjectList<Donnee> donnees = Donnee.LoadDonneesModuleFromCle(cle, "SN");
            Donnee donnee = donnees != null && donnees.Count > 0 ? donnees[0] : new Donnee(true) { IdModule = "SN", Cle = cle };
            donnee.Valeur = valeur;
            donnee.Save();
        }

        /// <summary>
        /// Le site devient celui du poste (rien sans site).
        /// </summary>
        public static void ChangerSite(SiteLicence site)
        {
            if (site != null)
                EnregistrerSite(site);
        }

        /// <summary>
        /// Les sites du code client principal, donnés par le service des licences.
        /// </summary>
        public static SiteLicence[] GetSitesClient()
        {
            Service service = ServiceLicence.Service;
            return service.GetSitesClient(CryptoUtil.CrypteSymetrique(CodeClient.CodePrincipal.Code, Licence.CleCryptageValeur), ServiceLicence.GetClientInfo());
        }

        /// <summary>
        /// Crée le site auprès du service des licences, qui lui donne son identifiant.
        /// </summary>
        public static string CreerSiteClient(SiteLicence site)
        {
            site.IdSite = ServiceLicence.Service.CreateSiteClient(site);
            return site.IdSite;
        }
    }
}
