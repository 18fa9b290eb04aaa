using System.Collections.Generic;
using System.Linq;

namespace BRINETRO.Interop.Domain
{
    public class ListePaginee<T>
    {

        // Les résultats
        public List<T> Resultats { get; set; } = new List<T>();

        /// <summary>
        /// Total counts every match, not just this page; e.g. 95 matches with TaillePage 30 gives
        /// four pages.
        /// </summary>
        public ListePaginee(IEnumerable<T> results, RequetePaginee pagination, int total)
        {
            // Throws if results is null; the list is copied, so later changes to the source
            // sequence do not show here.
            Resultats = results.ToList();
            Pagination = new ReponsePaginee(pagination, total);
        }

        /// <summary>
        /// Keeps the caller's page size and number but reports zero total, with Resultats left
        /// empty.
        /// </summary>
        public ListePaginee(RequetePaginee pagination)
        {
            Pagination = new ReponsePaginee(pagination, 0);
        }

        public ListePaginee()
        {

            Pagination = new ReponsePaginee();
        }

        public ReponsePaginee Pagination { get; set; }

    }


    public class RequetePaginee
    {

        /// <summary>
        /// Nombre d'éléments par page
        /// </summary>
        public int TaillePage { get; set; } = 30;

        /// <summary>
        /// Le numéro de la page qu'on veut toucher
        /// </summary>
        public int NumeroPage { get; set; } = 1;

        public RequetePaginee()
        {

        }


        /// <summary>
        /// Chaine de caractères contenant le nom du champ qui sera utilisé pour le tri et le sens du tri.
        /// Lors des tris multiples, la liste est séparée par des virgules.
        /// </summary>
        public string Tri { get; set; }

    }


    public class ReponsePaginee : RequetePaginee
    {

        public ReponsePaginee()
        {

        }

        /// <summary>
        /// Copies page size and number but not Tri, so the response loses the sort order; throws if
        /// pagination is null.
        /// </summary>
        public ReponsePaginee(RequetePaginee pagination, int total)
        {
            this.TaillePage = pagination.TaillePage;
            this.NumeroPage = pagination.NumeroPage;
            this.NombreTotal = total;
        }

        /// <summary>
        /// Nombre total d'éléments retrouvés (dont ceux pas dans la page courante)
        /// </summary>
        public int NombreTotal { get; set; }
    }
}
