using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.Authentification.WinUI
{
    /// <summary>
    /// Interface permettant la gestion du processus de saisie du marqueur  requis dans le cas d'une connexion à
    /// un service privé. Autorise les clients RALBENEX à générer le fichier de marqueur à l'aide de leurs identifiants RALBENEX
    /// </summary>
    [Guid("FE6EEC2B-40B4-4833-A265-36113E1E1DD1")]
    [ComVisible(true)]
    public interface IMarquageHelper
    {
        /// <summary>
        /// Indique si le fichier de marqueur est présent dans le poste local
        /// </summary>
        bool VerifierMarqueurLocal();

        /// <summary>
        /// Cette fonction permet de générer un fichier de licence local à l'aide des informations de licences
        /// </summary>
        /// <param name="codeModule">Code du module cible</param>
        /// <param name="codeClient">Code numérique du client</param>
        /// <param name="cle">Clé approuvée par RALBENEX contenant les informations de licences</param>
        /// <param name="proxyAddress">Proxy pour la connexion a internet</param>
        /// <param name="proxyLogin">login de connexion au proxy</param>
        /// <param name="proxyPassword">mot de passe de connexion au proxy</param>
        bool AjouterMarqueurParLogiciel(string codeModule, string codeClient, string cle, string proxyAddress, string proxyLogin, string proxyPassword);

        /// <summary>
        /// Cette fonction permet de générer un fichier de licence local à l'aide du moteur de licences RALBENEX.
        /// </summary>
        /// <param name="afficherChrome">Afficher le contrôle d'authentification d'abord dans une forme puis dans le chrome</param>
        /// <param name="codeClient">Code numérique du client</param>
        /// <param name="proxyAddress">Proxy pour la connexion a internet</param>
        /// <param name="proxyLogin">login de connexion au proxy</param>
        /// <param name="proxyPassword">mot de passe de connexion au proxy</param>
        bool AfficherSaisieMarqueur(bool afficherChrome, string codeClient, string proxyAddress, string proxyLogin, string proxyPassword);
    }
}
