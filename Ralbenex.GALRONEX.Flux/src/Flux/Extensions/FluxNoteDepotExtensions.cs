/*
 * Turns a note-deposit flow, V4 or V1, into a fresh document list written under an extraction
 * folder. ExtraireDocuments resets flux.Documents and, when a NoteDepot exists, extracts the note
 * body as NoteASigner or Note depending on isNoteADeposer, then the annexes. Keys come from
 * Constantes using the note's chrono and index. Each payload is written to the folder joined with
 * its key and recorded as a DocumentFlux. Annex titles and descriptions are looked up by annex id
 * in the note's signed metadata, with generated defaults when none is found. The V4 and V1 members
 * are parallel copies over different model types.
 */
using Ralbenex.GALRONEX.Modele.Flux;
using System.IO;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.Core;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
    /// <summary>
    /// Extensions des fichiers de flux de dépôt de note
    /// </summary>
    public static class FluxNoteDepotExtensions
    {
        /// <summary>
        /// Extraire les documents du flux
        /// </summary>
        /// <param name="flux">Le flux de dépôt de note</param>
        /// <param name="isNoteADeposer">Est-ce que la note est à déposer ?</param>
        /// <param name="dossierExtractionDocuments">Le dossier d'extraction des documents</param>
        /// <returns>Toujours true</returns>
        public static bool ExtraireDocuments(this FluxNoteDepotV4 flux, bool isNoteADeposer, string dossierExtractionDocuments)
        {
            // Clearing and then replacing the collection means each call starts from an empty
            // list, whatever an earlier call left behind.
            flux.Documents?.Clear();
            flux.Documents = new DocumentsFlux();

            // A flow without a NoteDepot yields an empty list and still returns true.
            if (flux.NoteDepot == null) return true;

            // Both branches extract the annexes; only the main document differs, registered as
            // NoteASigner when the note is to be deposited and as Note otherwise.
            if (isNoteADeposer)
            {
                flux.ExtraireDocumentNoteADeposer(dossierExtractionDocuments);
                flux.ExtraireDocumentsAnnexesNote(dossierExtractionDocuments);
            }
            else
            {
                flux.ExtraireDocumentNoteDeposee(dossierExtractionDocuments);
                flux.ExtraireDocumentsAnnexesNote(dossierExtractionDocuments);
            }

            return true;
        }

        /// <summary>
        /// V1 counterpart with the same branching: the main document's type depends on
        /// isNoteADeposer, and annexes are extracted in both cases.
        /// </summary>
        public static bool ExtraireDocuments(this FluxNoteDepotV1 flux, bool isNoteADeposer, string dossierExtractionDocuments)
        {
            flux.Documents?.Clear();
            flux.Documents = new DocumentsFlux();

            if (flux.NoteDepot == null) return true;

            if (isNoteADeposer)
            {
                flux.ExtraireDocumentNoteADeposer(dossierExtractionDocuments);
                flux.ExtraireDocumentsAnnexesNote(dossierExtractionDocuments);
            }
            else
            {
                flux.ExtraireDocumentNoteDeposee(dossierExtractionDocuments);
                flux.ExtraireDocumentsAnnexesNote(dossierExtractionDocuments);
            }

            return true;
        }

        /// <summary>
        /// Extracts the deposited note body and registers it as Note.
        /// </summary>
        private static void ExtraireDocumentNoteDeposee(this FluxNoteDepotV4 flux, string dossierExtractionDocuments)
        {
            var imageCorps = flux?.NoteDepot?.GetImageCorps();
            // The key depends only on chrono and index, so the deposited and to-be-deposited paths
            // produce the same file name for a given note.
            var keyImageCorps = Constantes.KeyImageCorpsNote(flux.NoteDepot.GetChronoMicen(), flux.NoteDepot.GetIndex());
            var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

            // A null body skips the write, but the document is still registered below with its
            // computed path.
            if (imageCorps != null)
            {
                DocumentFlux.Extraire(imageCorps.Value, cheminImageCorps);
                // Dropping the payload once it is on disk removes it from the flow object, so
                // later code reading this body gets null and must use the written file instead.
                imageCorps.Value = null;
            }

            // Metadata and technical data both come from the note itself; annexes, by contrast,
            // get none of the latter.
            flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.Note, cheminImageCorps, flux?.NoteDepot?.GetMetadonneesNoteDocument(), flux.NoteDepot.GetDonneesTechniquesNote()));
        }

        private static void ExtraireDocumentNoteDeposee(this FluxNoteDepotV1 flux, string dossierExtractionDocuments)
        {
            var imageCorps = flux?.NoteDepot?.GetImageCorps();
            var keyImageCorps = Constantes.KeyImageCorpsNote(flux.NoteDepot.GetChronoMicen(), flux.NoteDepot.GetIndex());
            var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

            if (imageCorps != null)
            {
                DocumentFlux.Extraire(imageCorps.Value, cheminImageCorps);
                // Same release of the payload as in the V4 version.
                imageCorps.Value = null;
            }

            flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.Note, cheminImageCorps, flux?.NoteDepot?.GetMetadonneesNoteDocument(), flux.NoteDepot.GetDonneesTechniquesNote()));
        }

        /// <summary>
        /// Extracts the note to be deposited and registers it as NoteASigner; unlike the deposited
        /// case, the body is kept in the flow after writing.
        /// </summary>
        private static void ExtraireDocumentNoteADeposer(this FluxNoteDepotV4 flux, string dossierExtractionDocuments)
        {
            var imageCorps = flux?.NoteDepot?.GetImageCorps();
            var keyImageCorps = Constantes.KeyImageCorpsNote(flux.NoteDepot.GetChronoMicen(), flux.NoteDepot.GetIndex());
            var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

            if (imageCorps != null)
            {
                DocumentFlux.Extraire(imageCorps.Value, cheminImageCorps);
            }

            // Registered as NoteASigner, the type that sets this path apart from the deposited
            // one.
            flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.NoteASigner, cheminImageCorps, flux?.NoteDepot?.GetMetadonneesNoteDocument(), flux.NoteDepot.GetDonneesTechniquesNote()));
        }

        private static void ExtraireDocumentNoteADeposer(this FluxNoteDepotV1 flux, string dossierExtractionDocuments)
        {
            var imageCorps = flux?.NoteDepot?.GetImageCorps();
            var keyImageCorps = Constantes.KeyImageCorpsNote(flux.NoteDepot.GetChronoMicen(), flux.NoteDepot.GetIndex());
            var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

            if (imageCorps != null)
            {
                DocumentFlux.Extraire(imageCorps.Value, cheminImageCorps);
            }

            flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.NoteASigner, cheminImageCorps, flux?.NoteDepot?.GetMetadonneesNoteDocument(), flux.NoteDepot.GetDonneesTechniquesNote()));
        }

        private static void ExtraireDocumentsAnnexesNote(this FluxNoteDepotV4 flux, string dossierExtractionDocuments)
        {
            // Any link of this chain may be null; a missing annex array adds no documents.
            var annexes = flux?.NoteDepot?.Note?.DonneesSignees?.Annexes;

            if (annexes == null) return;

            // Read once per flow. If it is null, GetMetadonnees returns null for every annex and
            // the defaults below apply.
            var annexesMetadonnees = flux.NoteDepot.Note.DonneesSignees?.NoteMetadonnees?.AnnexeMetadonnees;
            foreach (var annexe in annexes)
            {
                var idAnnexe = annexe.id;
                var corps = annexe.Value;
                // Defaults: for annex id A1, both the title and the description read "Annexe A1"
                // unless metadata overrides them.
                var titre = "Annexe " + annexe.id;
                var description = "Annexe " + annexe.id;

                var metadonnees = GetMetadonnees(annexesMetadonnees, idAnnexe);
                // A matching entry replaces both fields, even when its own values are empty or
                // null.
                if (metadonnees != null)
                {
                    titre = metadonnees.Titre;
                    description = metadonnees.Descriptif;
                }

                var metadonneesDocument = new MetadonneesDocument { Identifiant = annexe.id, Descriptif = description, Titre = titre };
                // The annex key combines the annex id with the note's chrono and index, so annexes
                // of one note differ only by their id.
                var keyImageCorps = Constantes.KeyImageCorpsAnnexeNote(annexe.id, flux.NoteDepot.GetChronoMicen(), flux.NoteDepot.GetIndex());
                var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

                DocumentFlux.Extraire(annexe.Value, cheminImageCorps);

                // Annexes are typed AnnexeNote and carry no technical data.
                flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.AnnexeNote, cheminImageCorps, metadonneesDocument, null));
            }
        }

        private static void ExtraireDocumentsAnnexesNote(this FluxNoteDepotV1 flux, string dossierExtractionDocuments)
        {
            var annexes = flux?.NoteDepot?.Note?.DonneesSignees?.Annexes;

            if (annexes == null) return;

            var annexesMetadonnees = flux.NoteDepot.Note.DonneesSignees?.NoteMetadonnees?.AnnexeMetadonnees;
            foreach (var annexe in annexes)
            {
                var idAnnexe = annexe.id;
                var corps = annexe.Value;
                var titre = "Annexe " + annexe.id;
                var description = "Annexe " + annexe.id;

                var metadonnees = GetMetadonnees(annexesMetadonnees, idAnnexe);
                if (metadonnees != null)
                {
                    titre = metadonnees.Titre;
                    description = metadonnees.Descriptif;
                }

                var metadonneesDocument = new MetadonneesDocument { Identifiant = annexe.id, Descriptif = description, Titre = titre };
                var keyImageCorps = Constantes.KeyImageCorpsAnnexeNote(annexe.id, flux.NoteDepot.GetChronoMicen(), flux.NoteDepot.GetIndex());
                var cheminImageCorps = Path.Combine(dossierExtractionDocuments, keyImageCorps);

                DocumentFlux.Extraire(annexe.Value, cheminImageCorps);

                flux.Documents.Add(new DocumentFlux(keyImageCorps, DocumentType.AnnexeNote, cheminImageCorps, metadonneesDocument, null));
            }
        }

        /// <summary>
        /// A linear scan that returns the first entry whose id equals annexeId, so with duplicate
        /// ids the earliest one wins. A null array or no match gives null.
        /// </summary>
        private static Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.AnnexeMetaDonneesType GetMetadonnees(Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.AnnexeMetaDonneesType[] annexesMetadonnees, string annexeId)
        {
            if (annexesMetadonnees == null) return null;

            foreach (var meta in annexesMetadonnees)
            {
                if (meta.id.Equals(annexeId))
                {
                    return meta;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Same search over the V1 metadata type; the caller's array element type decides which
        /// overload runs.
        /// </summary>
        private static Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1.AnnexeMetadonneesType GetMetadonnees(Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1.AnnexeMetadonneesType[] annexesMetadonnees, string annexeId)
        {
            if (annexesMetadonnees == null) return null;

            foreach (var meta in annexesMetadonnees)
            {
                if (meta.id.Equals(annexeId))
                {
                    return meta;
                }
            }

            return null;
        }
    }
}
