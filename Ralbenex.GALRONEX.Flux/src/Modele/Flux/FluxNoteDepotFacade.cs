/*
 * Wraps one note-de-depot flux behind a single API and routes each call, by the Schema fixed at
 * construction, to FluxNoteDepotV4 for ActEnEntreprise or to FluxNoteDepotV1 for Ea2014. Any other
 * Schema value makes the method throw ArgumentOutOfRangeException. The wrapped objects start null,
 * and are filled either by FillFromFile or FillFromBase64Value or by direct assignment, since both
 * properties are public. That filling must happen before saving, serialising, validating or
 * extracting, because those methods call the held object directly. Dispose releases both objects
 * and clears the references.
 */
using System;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Modele.Core;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.Validation;

namespace Ralbenex.GALRONEX.Modele.Flux
{
    /// <summary>
    /// Represente un FLUX-NOTE-DEPOT normalise ActEnEntreprise v.4 (FLUX)
    ///  un FLUX-NOTE-DEPOT normalise ActEnEntreprise v.1 (OLD FLUX)
    /// </summary>
    public class FluxNoteDepotFacade : IDisposable
    {
        /// <summary>
        /// Public with a setter, so callers can supply or read the Ea2014 flux directly as well as
        /// through the Fill methods.
        /// </summary>
        public FluxNoteDepotV1 FluxNoteDepotV1 { get; set; }

        /// <summary>
        /// ActEnEntreprise counterpart, also publicly settable. Nothing here stops a caller from
        /// setting the member that does not match Schema, and that member is then ignored by every
        /// dispatching method.
        /// </summary>
        public FluxNoteDepotV4 FluxNoteDepotV4 { get; set; }

        /// <summary>
        /// Fixed at construction; it decides which of the two properties every method uses.
        /// </summary>
        public SchemaEcaase Schema { get; }

        /// <summary>
        /// Set at the end of Dispose so that further calls return early.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Private, so code outside the class must always provide a Schema.
        /// </summary>
        private FluxNoteDepotFacade() { }

        public FluxNoteDepotFacade(SchemaEcaase schema)
        {
            Schema = schema;
        }

        /// <summary>
        /// Returns the documents container of the held flux; if nothing has been filled yet, the
        /// call is made on an unset property.
        /// </summary>
        public DocumentsFlux GetDocuments()
        {
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxNoteDepotV4.GetDocuments();
                case SchemaEcaase.Ea2014:
                    return FluxNoteDepotV1.GetDocuments();
                default:
                    // Thrown for any Schema value outside the two handled cases; every method
                    // below follows the same pattern.
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Permet de sauvegarder la note de dépot
        /// </summary>
        /// <param name="userPathes"></param>
        public void SaveNoteDepotToFile(UserPathes userPathes)
        {
            // Unlike the mention facade, this save returns nothing, so callers get no path or text
            // back from here.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotV4.SaveNoteDepotToFile(userPathes);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxNoteDepotV1.SaveNoteDepotToFile(userPathes);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void FillFromFile(string filePath)
        {
            // Builds a new flux object from the file and stores it in the property for Schema,
            // replacing whatever was held.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotV4 = FluxNoteDepotV4.CreateFromFile(filePath);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxNoteDepotV1 = FluxNoteDepotV1.CreateFromFile(filePath);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string SerialiseToString()
        {
            // Returns the held flux serialised to a string by its own code.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxNoteDepotV4.SerialiseToString();

                case SchemaEcaase.Ea2014:
                    return FluxNoteDepotV1.SerialiseToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void Initialiser(string crpcenOffice, string index, string notaireRef, string noChronoMicenActe, string libelle, DateTime dateEtablissement)
        {
            // Passes all six values, including the note label, unchanged to the held flux.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotV4.Initialiser(crpcenOffice, index, notaireRef, noChronoMicenActe, libelle, dateEtablissement);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxNoteDepotV1.Initialiser(crpcenOffice, index, notaireRef, noChronoMicenActe, libelle, dateEtablissement);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string NoteDepotBase64NonZippeValue()
        {
            // Returns the base64 text produced by the held flux; no encoding happens in the
            // facade.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxNoteDepotV4.NoteDepotBase64NonZippeValue();
                case SchemaEcaase.Ea2014:
                    return FluxNoteDepotV1.NoteDepotBase64NonZippeValue();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string GetLibelleNote()
        {
            // Reads the note label from the held flux; this label is the same kind of value passed
            // as libelle to the six-argument Initialiser.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxNoteDepotV4.GetLibelleNote();
                case SchemaEcaase.Ea2014:
                    return FluxNoteDepotV1.GetLibelleNote();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void Validate()
        {
            // Triggers validation on the held flux; its outcome is read separately through
            // Validated.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotV4.Validate();
                    break;

                case SchemaEcaase.Ea2014:

                    FluxNoteDepotV1.Validate();

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Initialise la note de dépôt à partir de la référence du notaire et de la date d'établissement
        /// </summary>
        /// <param name="notaireRef"></param>
        /// <param name="dateEtablissement"></param>
        public void Initialiser(string notaireRef, DateTime dateEtablissement)
        {
            // Two-argument overload that takes only the notary reference and creation date,
            // dispatched by the same schema rule.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotV4.Initialiser(notaireRef, dateEtablissement);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxNoteDepotV1.Initialiser(notaireRef, dateEtablissement);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void ModifierDocument(string newTexteNote, byte[] byteCorpsNote)
        {
            // Forwards the new note text and body bytes as given; null or empty values are not
            // checked here.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotV4.ModifierDocument(newTexteNote, byteCorpsNote);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxNoteDepotV1.ModifierDocument(newTexteNote, byteCorpsNote);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void FillFromBase64Value(string noteDepotBase64)
        {
            // Builds the flux from a base64 string rather than a file, replacing any object held
            // for that schema.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotV4 = FluxNoteDepotV4.CreateFromBase64Value(noteDepotBase64);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxNoteDepotV1 = FluxNoteDepotV1.CreateFromBase64Value(noteDepotBase64);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Extrait les documents du flux dans <code>extractionDocumentsOriginauxTempPath</code>
        /// </summary>
        /// <param name="isNoteADeposer"></param>
        /// <param name="extractionDocumentsOriginauxTempPath"></param>
        public void ExtraireDocuments(bool isNoteADeposer, string extractionDocumentsOriginauxTempPath)
        {
            // Goes through the static FluxNoteDepotExtensions helper rather than a method on the
            // flux, passing the isNoteADeposer flag and the target path through unchanged.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxNoteDepotExtensions.ExtraireDocuments(FluxNoteDepotV4, isNoteADeposer, extractionDocumentsOriginauxTempPath);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxNoteDepotExtensions.ExtraireDocuments(FluxNoteDepotV1, isNoteADeposer, extractionDocumentsOriginauxTempPath);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void Dispose()
        {
            // Releases the members, then tells the GC that this instance needs no finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // A second Dispose call stops here.
            if (disposed)
                return;

            if (disposing)
            {
                // Null-conditional calls skip whichever property was never assigned; both are then
                // cleared so that the facade no longer holds either object.
                FluxNoteDepotV1?.Dispose();
                FluxNoteDepotV4?.Dispose();
                FluxNoteDepotV1 = null;
                FluxNoteDepotV4 = null;
            }
            disposed = true;
        }

        public ValidableObject GetFluxBase()
        {
            // Returns the held flux as a ValidableObject, or null if neither a Fill method nor a
            // direct assignment has set it.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxNoteDepotV4;

                case SchemaEcaase.Ea2014:
                    return FluxNoteDepotV1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public bool Validated()
        {
            // Returns the bool validation state reported by the held flux.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxNoteDepotV4.Validated();

                case SchemaEcaase.Ea2014:
                    return FluxNoteDepotV1.Validated();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string GetTraces()
        {
            // Asks the held flux for its trace and converts it to a string.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxNoteDepotV4.ToTrace().ToString();

                case SchemaEcaase.Ea2014:
                    return FluxNoteDepotV1.ToTrace().ToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }
    }
}
