/*
 * Declares the asynchronous file transfers of a connector. Each Telecharger method resolves to a
 * Stream for a document named by its owner's id and its own id. Each Charger method sends a Stream
 * with its metadata and resolves to a string. RemplacerDossierDocument also takes the id of the
 * document it replaces.
 */
using System.IO;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain.norm02;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>Downloads and uploads of the documents of case files, acts, persons and properties.</summary>
    public interface IFichier
    {
        /// <summary>
        /// Leaving out the option passes Auto (value 0), which is the same value as Automatique.
        /// </summary>
        Task<Stream> TelechargerDossierActe(string dossierid, string acteid, TelechargerActeOption option = TelechargerActeOption.Auto);

        Task<Stream> TelechargerDossierActeDocument(string dossierid, string acteid, string documentid);

        Task<Stream> TelechargerDossierDocument(string dossierid, string documentid, string nature = null);

        Task<Stream> TelechargerPersonneDocument(string personneid, string documentid);

        Task<Stream> TelechargerBienDocument(string immeubleid, string documentid);

        Task<string> ChargerDossierActe(string dossierid, DocumentActeType metadata, Stream file);

        Task<string> ChargerDossierActeDocument(string dossierid, string acteid, FichierType metadata, Stream file);

        Task<string> ChargerDossierDocument(string dossierid, FichierType metadata, Stream file);

        Task<string> ChargerPersonneDocument(string personneid, FichierType metadata, Stream file);

        Task<string> ChargerBienDocument(string bienid, FichierType metadata, Stream file);

        Task<string> RemplacerDossierDocument(string dossierid, string documentid, FichierType metadata, Stream file);
    }
}
