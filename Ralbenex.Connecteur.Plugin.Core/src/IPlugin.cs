/*
 * Contract a connector plugin implements: lookups of clients, dossiers, actes and immeubles by
 * Identifiant or by search fields, lists of GED libraries, users and document titles, filing of
 * documents against each entity, and listing and download of a dossier's documents. Every method
 * but GetPluginName returns a GlobalObject, so results come back in its ReturnValue list with its
 * Exception and Message carried alongside. PluginFactory.CreatePlugin returns the first instance
 * it can build from a matching assembly in its directory.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IPlugin
    {
        string GetPluginName();

        /// <summary>
        /// renvoiMax defaults to 0 here and in GetImmeuble, while the dossier and acte searches
        /// have no default for it.
        /// </summary>
        GlobalObject<IClient> GetClient(string nom, string prenom, EnumPersonnes personType, int renvoiMax = 0);
        GlobalObject<IClient> GetClientByIdentifiant(string identifiant);

        GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForDossier();
        GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForClients();
        GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForActes();
        GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForAAE();
        GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForImmeubles();

        GlobalObject<IDossier> GetDossierByReference(string reference, int renvoiMax);
        GlobalObject<IDossier> GetDossierByIdentifiant(string identifiant);
        GlobalObject<IDossier> GetDossierByIntitule(string intitule, int renvoiMax);
        GlobalObject<IDossier> GetDossierByIntituleOrReference(string intitule, string reference, int renvoiMax);

        GlobalObject<IActe> GetActeByIdentifiant(string identifiant);
        GlobalObject<IActe> GetActesByIntitule(string intitule, EnumSigned signed, int renvoiMax, bool isAAE = false);
        /// <summary>
        /// Unlike the other acte searches, isAAE has no default here or in
        /// GetActesByIntituleOrReference.
        /// </summary>
        GlobalObject<IActe> GetActesByDossier(IDossier dossier, EnumSigned signed, int renvoiMax, bool isAAE);
        GlobalObject<IActe> GetActesByReference(string reference, EnumSigned signed, int renvoiMax, bool isAAE = false);
        GlobalObject<IActe> GetActesByIntituleOrReference(string intitule, string reference, EnumSigned signed, int renvoiMax, bool isAAE);

        GlobalObject<IImmeuble> GetImmeubleByIdentifiant(string identifiant);
        GlobalObject<IImmeuble> GetImmeuble(string adresse, string codePostal = null, string commune = null, string prefixeCad = null, string numeroPlanCad = null,
                string numeroSectionCad = null, string lieuDit = null, int renvoiMax = 0);

        GlobalObject<IUtilisateur> GetUtilisateurs();
        GlobalObject<ITitreDocument> GetTitresDocument();

        /// <summary>
        /// Files a scanned document stored at doc into the library bibliothequeId; nbPagesDocument
        /// is the scanned page count.
        /// </summary>
        GlobalObject<IFichier> AjouterFichierDossier(IDossier dossier, string titreDocument, int nbPagesDocument = 0, string doc = null, string bibliothequeId = null);
        GlobalObject<IFichier> AjouterFichierActe(IDossier dossier, IActe acte, string libelleDocument, int nbPagesDocument = 0, string doc = null, string bibliothequeId = null);
        GlobalObject<IFichier> AjouterFichierClient(IClient client, string libelleDocument, int nbPagesDocument = 0, string doc = null, string bibliothequeId = null);
        GlobalObject<IFichier> AjouterFichierImmeuble(IImmeuble immeuble, string libelleDocument, int nbPagesDocument = 0, string doc = null, string bibliothequeId = null);
        /// <summary>
        /// Takes no page count or library identifier, and doc has no default here.
        /// </summary>
        GlobalObject<IFichier> AjouterFichierAAE(IActe acte, string libelleDocument, string doc);

        GlobalObject<IBooleanRequest> IsGedOnlineEnabled();

        /// <summary>
        /// dossierId is a plain string; DownloadDocument then takes an IGenericDocument, such as
        /// one of the returned items, and wraps its content in an IDocumentStream.
        /// </summary>
        GlobalObject<IGenericDocument> GetDocumentsOfFolder(string dossierId);
        GlobalObject<IDocumentStream> DownloadDocument(IGenericDocument document);
    }
}
