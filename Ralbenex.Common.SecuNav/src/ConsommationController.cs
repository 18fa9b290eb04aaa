using System;
using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;

namespace Ralbenex.Common.SecuNav
{
    public static class ConsommationController
    {
        /// <summary>
        /// Les consommations ne sont envoyées qu'à un service dont l'adresse est connue.
        /// </summary>
        public static bool ValiderEnvoi(Service service)
        {
            return service != null && !String.IsNullOrEmpty(service.Url);
        }
    }
}
