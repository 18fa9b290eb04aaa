/*
 * Turns a mention-deposit flow, in its V4 or V1 shape, into a fresh list of documents written
 * under an extraction folder. The public ExtraireDocuments resets flux.Documents and, when a
 * MentionDepot is present, calls the mention-body extractor and then the annex extractor. Each
 * extractor writes its payload to the folder joined with a key built by Constantes, then appends a
 * DocumentFlux holding that key, a document type, the path and metadata. The V4 and V1 members
 * have the same bodies and differ only in the flow type they extend.
 */
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.IO;
using Ralbenex.GALRONEX.Modele.Core;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Modele;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
    /// <summary>
    /// Extensions des fichiers de flux de dépôt de mention
    /// </summary>
    public static class FluxMentionDepotExtensions
    {
        /// <summary>
        /// Extraire les documents du flux
        /// </summary>
        /// <param name="flux">Le flux de dépôt de mention</param>
        /// <param name="dossierExtractionDocuments">Le dossier d'extraction des documents</param>
        /// <returns>Toujours true</returns>
        public static bool ExtraireDocuments(this FluxMentionDepotV4 flux, string dossierExtractionDocuments)
        {
            // The old collection is cleared before it is replaced, so any other holder of that
            // reference also sees it empty. The new instance means repeated calls never pile up
            // documents from an earlier run.
            flux.Documents?.Clear();
            flux.Documents = new DocumentsFlux();

            // With no MentionDepot the flow ends with an empty document list and still reports
            // true, as every path here does.
            if (flux.MentionDepot == null) return true;

            // The order fixes the resulting list: the mention body is appended before any annex,
            // so it comes first.
            flux.ExtraireDocumentMentionADeposer(dossierExtractionDocuments);
            flux.ExtraireDocumentsAnnexesMentionADeposer(dossierExtractionDocuments);

            return true;
        }

        /// <summary>
        /// Extraire les documents du flux
        /// </summary>
        /// <param name="flux">Le flux de dépôt de mention</param>
        /// <param name="dossierExtractionDocuments">Le dossier d'extraction des documents</param>
        /// <returns>Toujours true</returns>
        public static bool ExtraireDocuments(this FluxMentionDepotV1 flux, string dossierExtractionDocuments)
        {
            // Repeats the V4 overload step for step, for the V1 flow type.
            flux.Documents?.Clear();
            flux.Documents = new DocumentsFlux();

            if (flux.MentionDepot == null) return true;

            flux.ExtraireDocumentMentionADeposer(dossierExtractionDocuments);
            flux.ExtraireDocumentsAnnexesMentionADeposer(dossierExtractionDocuments);

            return true;
        }

        /// <summary>
        /// Extracts the mention body and registers it as MentionPosterieureASigner; unlike the other extraction
        /// paths, this one does not guard against a null MentionDepot.
        /// </summary>
        private static void ExtraireDocumentMentionADeposer(this FluxMentionDepotV4 flux, string dossierExtractionDocuments)
        {
            var imageCorps = flux.MentionDepot.GetImageCorps();
            // The key serves both as the document identifier and as the file name under the
            // extraction folder. It is built from the mention's chrono and identifier.
            var keyImageCorps = Constantes.KeyImageCorpsMention(flux.MentionDepot.GetChronoMicen(), flux.MentionDepot.GetIdentifiantMention());
            var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

            // A missing body skips the write, but the document is still registered below, with a
            // path that then has no file written by this call.
            if (imageCorps != null)
            {
                DocumentFlux.Extraire(imageCorps.Value, cheminImageCorps);
            }

            flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.MentionPosterieureASigner, cheminImageCorps, flux?.MentionDepot?.GetMetadonneesMentionDocument(), flux.MentionDepot.GetDonneesTechniquesMention()));
        }

        private static void ExtraireDocumentMentionADeposer(this FluxMentionDepotV1 flux, string dossierExtractionDocuments)
        {
            var imageCorps = flux.MentionDepot.GetImageCorps();
            var keyImageCorps = Constantes.KeyImageCorpsMention(flux.MentionDepot.GetChronoMicen(), flux.MentionDepot.GetIdentifiantMention());
            var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

            if (imageCorps != null)
            {
                DocumentFlux.Extraire(imageCorps.Value, cheminImageCorps);
            }

            flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.MentionPosterieureASigner, cheminImageCorps, flux?.MentionDepot?.GetMetadonneesMentionDocument(), flux.MentionDepot.GetDonneesTechniquesMention()));
        }

        private static void ExtraireDocumentsAnnexesMentionADeposer(this FluxMentionDepotV4 flux, string dossierExtractionDocuments)
        {
            // Any link of this chain may be null; a missing annex array simply adds no documents.
            var annexes = flux?.MentionDepot?.MentionPosterieure?.DonneesSignees?.Annexes;
            if (annexes == null) return;

            foreach (var annexe in annexes)
            {
                // Mention annexes only get generated metadata: for an annex with id A1, both the
                // title and the description become "Annexe A1".
                var metadonneesDocument = new MetadonneesDocument { Identifiant = annexe.id, Descriptif = "Annexe " + annexe.id, Titre = "Annexe " + annexe.id };
                // The annex key combines the annex id with the mention's chrono and identifier, so
                // annexes of one mention differ only by their id.
                var keyImageCorps = Constantes.KeyImageCorpsAnnexeMention(annexe.id, flux.MentionDepot.GetChronoMicen(), flux.MentionDepot.GetIdentifiantMention());
                var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

                DocumentFlux.Extraire(annexe.Value, cheminImageCorps);

                // Annex documents carry no technical data, hence the null last argument.
                flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.AnnexeMentionPosterieure, cheminImageCorps, metadonneesDocument, null));
            }
        }
        
        private static void ExtraireDocumentsAnnexesMentionADeposer(this FluxMentionDepotV1 flux, string dossierExtractionDocuments)
        {
            var annexes = flux?.MentionDepot?.MentionPosterieure?.DonneesSignees?.Annexes;
            if (annexes == null) return;

            foreach (var annexe in annexes)
            {
                var metadonneesDocument = new MetadonneesDocument { Identifiant = annexe.id, Descriptif = "Annexe " + annexe.id, Titre = "Annexe " + annexe.id };
                var keyImageCorps = Constantes.KeyImageCorpsAnnexeMention(annexe.id, flux.MentionDepot.GetChronoMicen(), flux.MentionDepot.GetIdentifiantMention());
                var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

                DocumentFlux.Extraire(annexe.Value, cheminImageCorps);

                flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.AnnexeMentionPosterieure, cheminImageCorps, metadonneesDocument, null));
            }
        }
    }
}
