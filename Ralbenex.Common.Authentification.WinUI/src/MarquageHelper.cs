using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;

namespace Ralbenex.Common.Authentification.WinUI
{
    /// <summary>
    /// Le marqueur du poste : le fichier que le service des licences RALBENEX délivre au client (code client et
    /// clé ou code personnel RALBENEX). Il est rangé dans les données communes des applications, dossier RALBENEX.
    /// </summary>
    [Guid("6B0C5E53-0E1D-4C0F-9F38-2C4B9E5A7D10")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MarquageHelper : IMarquageHelper
    {
        public static string CheminMarqueur
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RALBENEX"), "Marqueur.lic"); }
        }

        public bool VerifierMarqueurLocal()
        {
            return File.Exists(CheminMarqueur) && EstLicenceValide(File.ReadAllText(CheminMarqueur));
        }

        /// <summary>
        /// Le marqueur est une licence SecuNav : il ne vaut que si la vérification de la licence (signature comprise) la trouve valide.
        /// </summary>
        internal static bool EstLicenceValide(string marqueur)
        {
            try
            {
                Licence licence = new Licence(marqueur, true);
                // Le marqueur ne garde que la chaîne : le module stocké est celui de la chaîne (comme pour le plug-in SecuNav).
                licence.IdModuleStocke = licence.CodeModuleLicence;
                return licence.Verifier(false, false).Code == CodeVerificationLicence.Valide;
            }
            catch (Exception ex)
            {
                Log.WriteSync("RALBENEX Authentification", ex);
                return false;
            }
        }

        public bool AjouterMarqueurParLogiciel(string codeModule, string codeClient, string cle, string proxyAddress, string proxyLogin, string proxyPassword)
        {
            return DemanderMarqueur(codeClient, cle, codeModule, proxyAddress, proxyLogin, proxyPassword);
        }

        /// <summary>
        /// Ouvre l'assistant (code client, connexion au service, identifiants) ; vrai si un marqueur est alors présent.
        /// </summary>
        public bool AfficherSaisieMarqueur(bool afficherChrome, string codeClient, string proxyAddress, string proxyLogin, string proxyPassword)
        {
            using (MarqueurForm form = new MarqueurForm(afficherChrome, codeClient, proxyAddress, proxyLogin, proxyPassword))
            {
                return form.ShowDialog() == DialogResult.OK && VerifierMarqueurLocal();
            }
        }

        /// <summary>
        /// Demande le marqueur au service des licences et l'enregistre s'il est une licence valide ; faux (erreur journalisée) sinon.
        /// </summary>
        internal static bool DemanderMarqueur(string codeClient, string codePersonnel, string codeModule, string proxyAddress, string proxyLogin, string proxyPassword)
        {
            try
            {
                Service service = new Service();
                ServiceLicence.ParametrerConnexionProxy(service, proxyAddress, proxyLogin, proxyPassword);
                string marqueur = service.ObtenirLicence(codeClient, codePersonnel, codeModule, new Guid[0]);
                if (String.IsNullOrEmpty(marqueur) || !EstLicenceValide(marqueur))
                    return false;
                Directory.CreateDirectory(Path.GetDirectoryName(CheminMarqueur));
                File.WriteAllText(CheminMarqueur, marqueur);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteSync("RALBENEX Authentification", ex);
                return false;
            }
        }
    }
}
