using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;

namespace Ralbenex.Common.SecuNav
{
    public static class ServiceHelper
    {
        /// <summary>
        /// Le service passe par le proxy du système, avec les identifiants de proxy enregistrés.
        /// </summary>
        public static void ParametrerConnexionProxy(Service service)
        {
            ServiceLicence.ParametrerConnexionProxy(service, null);
        }
    }
}
