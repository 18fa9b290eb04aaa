/*
 * Extracts the document images carried by a minute flux (V4 or V1) to local files and registers
 * each one in flux.Documents as a DocumentFlux with its key, type, path, metadata and technical
 * data. The public ExtraireDocuments entry point rebuilds the collection and then fills it in a
 * fixed order: the act body, the annexes matched against their technical data, the recueils (V4
 * only), and finally the chain of posterior mentions with their annexes. Extraction sets the
 * embedded image values to null once written, so the in-memory model is changed by these calls.
 * CompterMentionsPosterieures walks the same mention chain with the same stop condition as the
 * extraction.
 */
using System;
using System.IO;
using System.Linq;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.Core;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DOM.Extensions;
using ecaaseV1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
using ecaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
    /// <summary>
    /// Classe d'extensions pour la classe FluxMinute
    /// </summary>
    public static class FluxMinuteExtensions
    {

        /// <summary>
        /// Rebuilds flux.Documents from the V4 minute and returns true on every path. userPathes
        /// supplies two folders: the act, recueils and mentions go to
        /// ExtractionDocumentsOriginauxTempPath, and the annexes are looked up in
        /// AnnexesExternesLocalPath.
        /// </summary>
        public static bool ExtraireDocuments(this FluxMinuteV4 flux, UserPathes userPathes, ProgressionViewModel progression)
        {
            // Any previous content is cleared and replaced, so a second call does not add to the
            // documents of the first.
            flux.Documents?.Clear();
            flux.Documents = new DocumentsFlux();

            // A flux with no minute ends with an empty Documents collection and still returns
            // true.
            if (!flux.ContainsMinute()) return true;
            
            // Récupération des données communes
            MetadonneesActeDocument metadonneesActe = flux.GetMetadonneesActe();

            // Récupération des données minutes:
            // Document corps de l'acte
            ecaaseV4.CorpsTypeImageCorps acteCorps = flux.ImageCorpsAAE;
            
            // Extraction des documents
            ExtraireDocumentActe(flux, metadonneesActe, acteCorps, userPathes.ExtractionDocumentsOriginauxTempPath);
            // Extraction des annexes déclarées dans les données techniques annexes
            DonneesTechniquesAnnexe[] donneesTechniquesAnnexes = flux.GetDonneesTechniquesAnnexes();
            // The technical data decide which annexes are kept. An annex body with no matching
            // technical-data Id produces no document.
            ecaaseV4.AnnexesTypeAnnexe[] annexesCorps = flux.GetAnnexesCorps();
            ExtraireDocumentsAnnexesActe(flux, donneesTechniquesAnnexes, annexesCorps, userPathes.AnnexesExternesLocalPath, progression);

            // Extraction des documents recueils
            RecueilType[] recueilsCorps = flux.GetRecueils();
            // Recueils exist only in the V4 model. The V1 overload has no equivalent step.
            ExtraireDocumentsRecueilsActe(flux, recueilsCorps, userPathes.ExtractionDocumentsOriginauxTempPath);

            // Extraction des mentions et de leurs annexes
            ecaaseV4.MentionPosterieureSigneeType mentionPosterieure = flux.GetMentionsDeposees();
            // Mentions come last, so their documents follow the act, annex and recueil entries in
            // flux.Documents.
            ExtraireDocumentsMentionsPosterieures(flux, mentionPosterieure, userPathes.ExtractionDocumentsOriginauxTempPath);

            return true;
        }

        /// <summary>
        /// Same sequence as the V4 overload on the V1 model types, without the recueil step.
        /// </summary>
        public static bool ExtraireDocuments(this FluxMinuteV1 flux, UserPathes userPathes, ProgressionViewModel progression)
        {
            flux.Documents?.Clear();
            flux.Documents = new DocumentsFlux();

            if (!flux.ContainsMinute()) return true;
            
            // Récupération des données communes
            MetadonneesActeDocument metadonneesActe = flux.GetMetadonneesActe();

            // Récupération des données minutes:
            // Document corps de l'acte
            ecaaseV1.DocumentFormatableRestitueTypeImageCorps acteCorps = flux.ImageCorpsAAE;
            
            // Extraction des documents
            ExtraireDocumentActe(flux, metadonneesActe, acteCorps, userPathes.ExtractionDocumentsOriginauxTempPath);
            // Extraction des annexes déclarées dans les données techniques annexes
            DonneesTechniquesAnnexe[] donneesTechniquesAnnexes = flux.GetDonneesTechniquesAnnexes();
            ecaaseV1.AnnexesAnnexe[] annexesCorps = flux.GetAnnexesCorps();
            ExtraireDocumentsAnnexesActe(flux, donneesTechniquesAnnexes, annexesCorps, userPathes.AnnexesExternesLocalPath, progression);
            
            // Extraction des mentions et de leurs annexes
            ecaaseV1.MentionPosterieureSigneeType mentionPosterieure = flux.GetMentionsDeposees();
            ExtraireDocumentsMentionsPosterieures(flux, mentionPosterieure, userPathes.ExtractionDocumentsOriginauxTempPath);
            return true;
        }

        /// <summary>
        /// Each recueil writes its own documents into the shared flux.Documents. A null array adds
        /// nothing.
        /// </summary>
        private static void ExtraireDocumentsRecueilsActe(this FluxMinuteV4 flux, RecueilType[] recueilsCorps, string dossierExtractionDocuments)
        {
            if (recueilsCorps == null) return;
            foreach(var recueilTypeDossier in recueilsCorps)
            {
                recueilTypeDossier.ExtraireDocumentsRecueil(flux.Documents, dossierExtractionDocuments);
            }
        }

        /// <summary>
        /// Writes the act body image to a file named after the act key in the extraction folder,
        /// then adds it to the flux as a DocumentType.Acte document with the minute's technical
        /// data.
        /// </summary>
        private static void ExtraireDocumentActe(this FluxMinuteV4 flux,
            MetadonneesDocument metadonneesActe, ecaaseV4.CorpsTypeImageCorps acteCorps, string dossierExtractionDocuments)
        {
            // Extraction de l'acte
            string keyImageCorpsActe = Constantes.KeyImageCorpsActe();
            // The key serves as both the file name and the document key, so they always match.
            string imageCorpsActeLocalPath = Path.Combine(dossierExtractionDocuments, keyImageCorpsActe);

            // The value is cleared right after it is written. A later run on the same model object
            // therefore no longer has the image bytes.
            DocumentFlux.Extraire(acteCorps.Value, imageCorpsActeLocalPath);

            // Remise de la valeur à null pour éviter des problèmes de lenteur au chargement du code source
            acteCorps.Value = null;

            // Récupération des données techniques
            DonneesTechniquesMinute donneesTechniquesMinute = flux.GetDonneesTechniquesMinute();

            // Ajout du document acte au flux
            flux.Documents.Add(new DocumentFlux(keyImageCorpsActe, DocumentType.Acte, imageCorpsActeLocalPath,
                metadonneesActe, donneesTechniquesMinute));
        }

        

        /// <summary>
        /// V1 counterpart of the act extraction. Only the type of the body differs.
        /// </summary>
        private static void ExtraireDocumentActe(this FluxMinuteV1 flux,
            MetadonneesDocument metadonneesActe, ecaaseV1.DocumentFormatableRestitueTypeImageCorps acteCorps, string dossierExtractionDocuments)
        {
            // Extraction de l'acte
            string keyImageCorpsActe = Constantes.KeyImageCorpsActe();
            string imageCorpsActeLocalPath = Path.Combine(dossierExtractionDocuments, keyImageCorpsActe);

            DocumentFlux.Extraire(acteCorps.Value, imageCorpsActeLocalPath);

            // Remise de la valeur à null pour éviter des problèmes de lenteur au chargement du code source
            acteCorps.Value = null;

            // Récupération des données techniques
            DonneesTechniquesMinute donneesTechniquesMinute = flux.GetDonneesTechniquesMinute();

            // Ajout du document acte au flux
            flux.Documents.Add(new DocumentFlux(keyImageCorpsActe, DocumentType.Acte, imageCorpsActeLocalPath,
                metadonneesActe, donneesTechniquesMinute));
        }

        /// <summary>
        /// Registers one Annexe document for each pair whose body annex id equals the
        /// technical-data Id. With a single entry on each side and the same id, one document is
        /// added. A duplicated id adds one document per match.
        /// </summary>
        private static void ExtraireDocumentsAnnexesActe(this FluxMinuteV4 flux, DonneesTechniquesAnnexe[] donneesTechniquesAnnexes,
            ecaaseV4.AnnexesTypeAnnexe[] annexesCorps, string dossierExtractionDocuments, ProgressionViewModel progression)
        {
            // With no technical data, no annex is registered, even if annex bodies are present.
            if (donneesTechniquesAnnexes == null) return;
            // Extraction des annexes
            foreach (DonneesTechniquesAnnexe donneesTechniquesAnnexe in donneesTechniquesAnnexes)
            {
                foreach (ecaaseV4.AnnexesTypeAnnexe annexe in annexesCorps)
                {
                    if (annexe.id != donneesTechniquesAnnexe.Id) continue;
                    // Extraction du document
                    string imageKeyAnnexeActe = Constantes.KeyImageCorpsAnnexeActe(annexe.id, false);
                    // The uncompressed file path is the one recorded in the document. The annex's
                    // own Value is never read here; the image is expected on disk in the given
                    // folder.
                    string imageAnnexeActeLocalPath = Path.Combine(dossierExtractionDocuments, imageKeyAnnexeActe);
                    
                    // Same key with the compressed flag, used to find a compressed copy next to
                    // the target.
                    string imageKeyAnnexeActeCompresse = Constantes.KeyImageCorpsAnnexeActe(annexe.id, true);
                    string imageAnnexeActeLocalPathCompresse = Path.Combine(dossierExtractionDocuments, imageKeyAnnexeActeCompresse);
                    // Decompresses only when the plain file is missing and the compressed one
                    // exists, reporting through progression. An existing plain file is reused. If
                    // neither file exists, the document is still added with a path to a file that
                    // is not there.
                    if (!File.Exists(imageAnnexeActeLocalPath) && File.Exists(imageAnnexeActeLocalPathCompresse))
                        DocumentFlux.ExtraireAnnexeActe(imageAnnexeActeLocalPathCompresse, imageAnnexeActeLocalPath, progression);

                    // Ajout du document au flux
                    flux.Documents.Add(new DocumentFlux(imageKeyAnnexeActe, DocumentType.Annexe, imageAnnexeActeLocalPath,
                        donneesTechniquesAnnexe.GetMetadonneesDocument(), donneesTechniquesAnnexe));
                }
            }
        }

        /// <summary>
        /// V1 counterpart of the annex matching, with identical rules.
        /// </summary>
        private static void ExtraireDocumentsAnnexesActe(this FluxMinuteV1 flux, DonneesTechniquesAnnexe[] donneesTechniquesAnnexes,
            ecaaseV1.AnnexesAnnexe[] annexesCorps, string dossierExtractionDocuments, ProgressionViewModel progression)
        {
            if (donneesTechniquesAnnexes == null) return;
            // Extraction des annexes
            foreach (DonneesTechniquesAnnexe donneesTechniquesAnnexe in donneesTechniquesAnnexes)
            {
                foreach (ecaaseV1.AnnexesAnnexe annexe in annexesCorps)
                {
                    if (annexe.id != donneesTechniquesAnnexe.Id) continue;
                    // Extraction du document
                    string imageKeyAnnexeActe = Constantes.KeyImageCorpsAnnexeActe(annexe.id, false);
                    string imageAnnexeActeLocalPath = Path.Combine(dossierExtractionDocuments, imageKeyAnnexeActe);
                    
                    string imageKeyAnnexeActeCompresse = Constantes.KeyImageCorpsAnnexeActe(annexe.id, true);
                    string imageAnnexeActeLocalPathCompresse = Path.Combine(dossierExtractionDocuments, imageKeyAnnexeActeCompresse);
                    if (!File.Exists(imageAnnexeActeLocalPath) && File.Exists(imageAnnexeActeLocalPathCompresse))
                        DocumentFlux.ExtraireAnnexeActe(imageAnnexeActeLocalPathCompresse, imageAnnexeActeLocalPath, progression);

                    // Ajout du document au flux
                    flux.Documents.Add(new DocumentFlux(imageKeyAnnexeActe, DocumentType.Annexe, imageAnnexeActeLocalPath,
                        donneesTechniquesAnnexe.GetMetadonneesDocument(), donneesTechniquesAnnexe));
                }
            }
        }


        /// <summary>
        /// Extracts one posterior mention body and its annexes, after first recursing into the
        /// mention nested in DonneesSignees.MentionPosterieure. Nested mentions are therefore added
        /// to flux.Documents before the mention that contains them.
        /// </summary>
        internal static void ExtraireDocumentsMentionsPosterieures(this FluxMinuteV4 flux,
            ecaaseV4.MentionPosterieureSigneeType mentionPosterieure,
            string dossierExtractionDocuments)
        {
            // Stops the recursion. The chain ends at the first mention lacking either a body image
            // value or metadata, even if deeper mentions are complete. Because the image value is
            // set to null below, a second call on the same objects stops here and adds nothing.
            if (mentionPosterieure?.DonneesSignees?.CorpsMention?.ImageCorps?.Value == null ||
                mentionPosterieure?.DonneesSignees?.MentionMetadonnees == null)
                return;

            // The nested mention is handled before this one, so the innermost mention is written
            // and registered first.
            ExtraireDocumentsMentionsPosterieures(flux, mentionPosterieure.DonneesSignees.MentionPosterieure, dossierExtractionDocuments);
            
            string idMention = mentionPosterieure.id;
            // Extraction du corps de la mention
            DonneesTechniquesMention donneesTechniquesMention = new DonneesTechniquesMention
            {
                DateEtablissement = mentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement,
                IndexMention = mentionPosterieure.DonneesSignees.MentionMetadonnees.Index,
                LibelleMention = mentionPosterieure.DonneesSignees.MentionMetadonnees.Libelle,
                Nature = mentionPosterieure.DonneesSignees.MentionMetadonnees.Nature.ToNatureMention(),
                NumeroChronoMicenActe = mentionPosterieure.DonneesSignees.MentionMetadonnees.NoChronoMicenActe
            };
            ecaaseV4.CorpsType corpsMention = mentionPosterieure.DonneesSignees.CorpsMention;
            // The mention id alone determines the file name and the document key.
            string keyImageCorpsMention = Constantes.KeyMention(mentionPosterieure.id);
            string imageCorpsMentionLocalPath = Path.Combine(dossierExtractionDocuments, keyImageCorpsMention);
            DocumentFlux.Extraire(mentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value, imageCorpsMentionLocalPath);
            // Clearing the value after writing is also what makes the guard above skip this
            // mention on any later pass.
            mentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value = null;
            flux.Documents.Add(new DocumentFlux(keyImageCorpsMention, DocumentType.MentionPosterieure, imageCorpsMentionLocalPath,
                mentionPosterieure.GetMetadonneesMentionDocument(), donneesTechniquesMention));

            // Extraction des annexes
            var annexesMention = mentionPosterieure.DonneesSignees.Annexes;
            // A mention without annexes ends after its body document.
            if (annexesMention == null || !annexesMention.Any()) return;
            // Extraction des annexes
            foreach (ecaaseV4.AnnexesTypeAnnexe annexe in annexesMention)
            {
                // Annexes whose Value is null are skipped individually, and the loop continues
                // with the rest.
                if (annexe.Value == null) continue;
                // The key combines the mention id and the annex id, so annexes with the same id
                // under different mentions get distinct files.
                string keyImageAnnexeMention = Constantes.KeyAnnexeMention(mentionPosterieure.id, annexe.id);
                string imageAnnexeMentionLocalPath = Path.Combine(dossierExtractionDocuments, keyImageAnnexeMention);

                // No technical data exist for mention annexes, so the metadata are built from the
                // id alone. For id "3", the title and description are both "Annexe 3".
                MetadonneesDocument metadonneesAnnexeMention = new MetadonneesDocument()
                {
                    Identifiant = annexe.id,
                    Descriptif = "Annexe "+annexe.id,
                    Titre = "Annexe "+annexe.id
                };

                DocumentFlux.Extraire(annexe.Value, imageAnnexeMentionLocalPath);
                annexe.Value = null;

                // These documents carry null technical data, unlike the act, annexes and mention
                // bodies.
                flux.Documents.Add(new DocumentFlux(keyImageAnnexeMention, DocumentType.AnnexeMentionPosterieure, imageAnnexeMentionLocalPath,
                    metadonneesAnnexeMention, null));
            }
        }

        /// <summary>
        /// V1 counterpart of the mention extraction. The chrono number comes from NoChrono instead
        /// of NoChronoMicenActe.
        /// </summary>
        internal static void ExtraireDocumentsMentionsPosterieures(this FluxMinuteV1 flux,
            ecaaseV1.MentionPosterieureSigneeType mentionPosterieure,
            string dossierExtractionDocuments)
        {
            if (mentionPosterieure?.DonneesSignees?.CorpsMention?.ImageCorps?.Value == null ||
                mentionPosterieure?.DonneesSignees?.MentionMetadonnees == null)
                return;

            ExtraireDocumentsMentionsPosterieures(flux, mentionPosterieure.DonneesSignees.MentionPosterieure, dossierExtractionDocuments);
            
            string idMention = mentionPosterieure.id;
            // Extraction du corps de la mention
            DonneesTechniquesMention donneesTechniquesMention = new DonneesTechniquesMention
            {
                DateEtablissement = mentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement,
                IndexMention = mentionPosterieure.DonneesSignees.MentionMetadonnees.Index,
                LibelleMention = mentionPosterieure.DonneesSignees.MentionMetadonnees.Libelle,
                Nature = mentionPosterieure.DonneesSignees.MentionMetadonnees.Nature.ToNatureMention(),
                NumeroChronoMicenActe = mentionPosterieure.DonneesSignees.MentionMetadonnees.NoChrono
            };
            ecaaseV1.DocumentRestitueType corpsMention = mentionPosterieure.DonneesSignees.CorpsMention;
            string keyImageCorpsMention = Constantes.KeyMention(mentionPosterieure.id);
            string imageCorpsMentionLocalPath = Path.Combine(dossierExtractionDocuments, keyImageCorpsMention);
            DocumentFlux.Extraire(mentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value, imageCorpsMentionLocalPath);
            mentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value = null;
            flux.Documents.Add(new DocumentFlux(keyImageCorpsMention, DocumentType.MentionPosterieure, imageCorpsMentionLocalPath,
                mentionPosterieure.GetMetadonneesMentionDocument(), donneesTechniquesMention));

            // Extraction des annexes
            var annexesMention = mentionPosterieure.DonneesSignees.Annexes;
            if (annexesMention == null || !annexesMention.Any()) return;
            // Extraction des annexes
            foreach (ecaaseV1.AnnexesAnnexe annexe in annexesMention)
            {
                if (annexe.Value == null) continue;
                string keyImageAnnexeMention = Constantes.KeyAnnexeMention(mentionPosterieure.id, annexe.id);
                string imageAnnexeMentionLocalPath = Path.Combine(dossierExtractionDocuments, keyImageAnnexeMention);

                MetadonneesDocument metadonneesAnnexeMention = new MetadonneesDocument()
                {
                    Identifiant = annexe.id,
                    Descriptif = "Annexe "+annexe.id,
                    Titre = "Annexe "+annexe.id
                };

                DocumentFlux.Extraire(annexe.Value, imageAnnexeMentionLocalPath);
                annexe.Value = null;

                flux.Documents.Add(new DocumentFlux(keyImageAnnexeMention, DocumentType.AnnexeMentionPosterieure, imageAnnexeMentionLocalPath,
                    metadonneesAnnexeMention, null));
            }
        }

        /// <summary>
        /// Counts the mentions along the nested chain: 1 for each link that passes the guard, and
        /// the count stops at the first link that fails.
        /// </summary>
        internal static int CompterMentionsPosterieures(this FluxMinuteV4 flux, ecaaseV4.MentionPosterieureSigneeType mentionPosterieure)
        {
            int index = 0;
            // Uses the same stop condition as ExtraireDocumentsMentionsPosterieures. The result
            // therefore equals the number of mention body documents that extraction would add from
            // the same, not yet extracted, model.
            if (mentionPosterieure?.DonneesSignees?.CorpsMention?.ImageCorps?.Value == null ||
                mentionPosterieure?.DonneesSignees?.MentionMetadonnees == null)
                return index;

            index++;

            // Example: an outer mention with an image and metadata, whose nested mention has an
            // image but no metadata, gives 1 + 0 = 1.
            return index + CompterMentionsPosterieures(flux, mentionPosterieure.DonneesSignees.MentionPosterieure);
        }

        /// <summary>
        /// V1 counterpart of the recursive count, with the same stop condition.
        /// </summary>
        internal static int CompterMentionsPosterieures(this FluxMinuteV1 flux, ecaaseV1.MentionPosterieureSigneeType mentionPosterieure)
        {
            int index = 0;
            if (mentionPosterieure?.DonneesSignees?.CorpsMention?.ImageCorps?.Value == null ||
                mentionPosterieure?.DonneesSignees?.MentionMetadonnees == null)
                return index;

            index++;

            return index + CompterMentionsPosterieures(flux, mentionPosterieure.DonneesSignees.MentionPosterieure);
        }

        /// <summary>
        /// Counts starting from the deposited mentions of the V4 minute. The count uses image
        /// values that extraction sets to null, so it reflects what is still present in the model
        /// at the time of the call.
        /// </summary>
        public static int CompterMentionsPosterieures(this FluxMinuteV4 fluxMinute)
        {
            ecaaseV4.MentionPosterieureSigneeType mentionPosterieure = fluxMinute.GetMentionsDeposees();
            return CompterMentionsPosterieures(fluxMinute, mentionPosterieure);
        }

        /// <summary>
        /// V1 counterpart of the public count.
        /// </summary>
        public static int CompterMentionsPosterieures(this FluxMinuteV1 fluxMinute)
        {
            ecaaseV1.MentionPosterieureSigneeType mentionPosterieure = fluxMinute.GetMentionsDeposees();
            return CompterMentionsPosterieures(fluxMinute, mentionPosterieure);
        }
    }
}
