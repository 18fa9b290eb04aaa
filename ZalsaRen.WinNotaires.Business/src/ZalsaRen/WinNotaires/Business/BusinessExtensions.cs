using System.Collections.Generic;
using System.Linq;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Regroupement des méthodes d'extension spécifiques aux Biz.
    /// </summary>
    public static class BusinessExtensions
    {
        /// <summary>
        /// Renvoie une liste d'EffetRelatif triée par dates de signature croissantes.
        /// </summary>
        /// <param name="efrs"></param>
        /// <returns></returns>
        public static IEnumerable<EffetRelatif> SortedByDateSignature(this IEnumerable<EffetRelatif> efrs)
        {
            // OrderBy is a stable sort, so deeds with the same signing date keep their input
            // order; nothing is read from the source until the first item is requested.
            var ensOrdered = efrs.OrderBy(efr => efr.DateSignature);

            foreach (EffetRelatif efr in ensOrdered)
                yield return efr;
        }
    }
}
