/*
 * Declares asynchronous reads by id, which resolve to norm02 objects, and creations, which take a
 * norm02 object and resolve to a string. Persons are created through two overloads, chosen by the
 * compile-time type of the argument.
 */
using System.Threading.Tasks;
using BRINETRO.Interop.Domain.norm02;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>Reads and creates case files, persons, properties and their documents, mapped to norm02.</summary>
    public interface IObjet
    {
        /// <summary>
        /// Every flag defaults to false, so LireDossier(id) asks for the case file without annexes,
        /// acts or finance.
        /// </summary>
        Task<DossierType> LireDossier(string id, bool avecAnnexes = false, bool avecActes = false, bool avecFinance = false);

        Task<DossierType> LireDossierAssociations(string id);

        Task<FicheType> LirePersonne(string id, bool avecDocuments = false);

        Task<ImmeubleType> LireBien(string id, bool avecDocuments = false);

        Task<DocumentActeType> LireDossierActe(string dossierid, string acteid);

        Task<DocumentSimpleType> LireDossierActeAnnexe(string dossierid, string acteid, string documentid);

        /// <summary>
        /// nature is optional and is null when left out.
        /// </summary>
        Task<DocumentSimpleType> LireDossierDocument(string dossierid, string documentid, string nature = null);

        Task<DocumentSimpleType> LirePersonneDocument(string personneid, string documentid);

        Task<DocumentSimpleType> LireBienDocument(string bienid, string documentid);

        Task<string> CreerDossier(DossierType dto);

        Task<string> CreerPersonne(PersonneMoraleType dto);

        Task<string> CreerPersonne(PersonnePhysiqueType dto);

        Task<string> CreerImmeuble(ImmeubleType dto);
    }
}
