/*
 * Grants access when a local marker exists. Otherwise it may first ask MarquageHelper to add a
 * marker using the product, client and module codes and the proxy credentials. If the marker is
 * still missing, it opens a manual entry dialog. The result of a last local check is returned.
 */
using Ralbenex.Common.Authentification.WinUI;
using Ralbenex.Common.Web;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using System.Linq;

namespace Ralbenex.WinNotaires.Business.Authentification
{
    public class RalbenexAuthentificationFacade
    {
        public static bool GererRalbenexAuthentification()
        {
            var parametrageProxy = new ParametrageProxy
            {
                Login = ParametresEtude.Current.LoginProxy,
                Password = ParametresEtude.Current.MotDePasseProxy
            };

            var marqueurHelper = new MarquageHelper();

            string codeProduit = "WNOT";
            // Uses the first licence's code, which stays null if GetAll returns null or no
            // licences.
            string codeClient = LicenceClientCollection.GetAll()?.FirstOrDefault()?.Code;

            string codeModuleWebServiceRalbenexV4 = "CODE_MODULE_PLACEHOLDER";

            // When the marker is already present, no add attempt and no dialog take place.
            if (marqueurHelper.VerifierMarqueurLocal())
            {
                return true;
            }
            else
            {
                if (ParametresIni.AjoutMarqueur)
                {
                    marqueurHelper.AjouterMarqueurParLogiciel(codeProduit, codeClient, codeModuleWebServiceRalbenexV4, "", parametrageProxy.Login, parametrageProxy.Password);
                }

                if (!marqueurHelper.VerifierMarqueurLocal())
                {
                    marqueurHelper.AfficherSaisieMarqueur(false, codeClient, "", parametrageProxy.Login, parametrageProxy.Password);
                }

                // A final check returns true if either the automatic add or the manual entry left
                // a valid marker.
                return marqueurHelper.VerifierMarqueurLocal();
            }
        }
    }
}
