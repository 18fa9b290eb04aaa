/*
 * Each search takes a criteria string and a RequetePaginee, and resolves to a ListePaginee of
 * FicheType whatever kind of object it looks for.
 */
using System.Threading.Tasks;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.Domain.Rights;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>Paged searches and short summaries of case files, acts, persons and properties.</summary>
    public interface IRecherche
    {
        /// <summary>
        /// GrantTarget aliases share values, so DOSSIER and DossierNotarial ask for the same kind
        /// as Dossier.
        /// </summary>
        Task<string> ResumeObjet(GrantTarget target, string targetObjectId);

        Task<ListePaginee<FicheType>> ChercherDossiers(string criteria, RequetePaginee pagination);

        Task<ListePaginee<FicheType>> ChercherActes(string criteria, RequetePaginee pagination);

        Task<ListePaginee<FicheType>> ChercherPersonnes(string criteria, RequetePaginee pagination);

        Task<ListePaginee<FicheType>> ChercherBiens(string criteria, RequetePaginee pagination);
    }
}
