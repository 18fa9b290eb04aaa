/*
 * Wraps one mention-de-depot flux behind a single API and sends every call to one of two model
 * objects, chosen by the Schema given at construction: ActEnEntreprise goes to FluxMentionDepotV4
 * and Ea2014 to FluxMentionDepotV1. Any other Schema value makes each method throw
 * ArgumentOutOfRangeException. Only FillFromFile and FillFromBase64Value assign the wrapped
 * object, so one of them must run before the other methods, which call straight into it. Dispose
 * releases whichever object is held and drops both references.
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
    /// Represente un FLUX-MENTION-Depot normalise ActEnEntreprise v.4 (FLUX)
    ///  un FLUX-MENTION-Depot normalise ActEnEntreprise v.1 (OLD FLUX)
    /// </summary>
    public class FluxMentionDepotFacade : IDisposable
    {
        /// <summary>
        /// Holds the ActEnEntreprise flux and stays null until a Fill method runs with that schema.
        /// Being private, callers reach it only through this facade or GetFluxBase.
        /// </summary>
        private FluxMentionDepotV4 FluxMentionDepotV4 { get; set; }

        /// <summary>
        /// Counterpart for the Ea2014 schema. For a given instance, only the member matching Schema
        /// is ever assigned.
        /// </summary>
        private FluxMentionDepotV1 FluxMentionDepotV1 { get; set; }

        /// <summary>
        /// Read-only after construction, so the branch every method takes never changes for the
        /// life of the instance.
        /// </summary>
        public SchemaEcaase Schema { get; }

        /// <summary>
        /// Set once Dispose has run, so that a later call returns without touching the members
        /// again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Leaves Schema at its enum default; being private, it can only be used from inside the
        /// class.
        /// </summary>
        private FluxMentionDepotFacade() { }

        public FluxMentionDepotFacade(SchemaEcaase schema)
        {
            Schema = schema;
        }

        /// <summary>
        /// Fournit un container des documents pour que les differents Gestionnaires sachent acceder aux bytes
        /// </summary>
        /// <returns>DocumentsFlux</returns>
        public DocumentsFlux GetDocuments()
        {
            // Returns the documents container of the held flux so callers can read the document
            // bytes; the flux must have been filled first.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:

                    return FluxMentionDepotV4.GetDocuments();

                case SchemaEcaase.Ea2014:

                    return FluxMentionDepotV1.GetDocuments();
                default:
                    // Reached for any Schema value other than the two handled ones; every method
                    // below applies the same rule.
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string SaveMentionDepotToFile(UserPathes userPathes)
        {
            // Delegates saving to the held flux with the given user paths and passes back the
            // string that the flux returns.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:

                    return FluxMentionDepotV4.SaveMentionDepotToFile(userPathes);

                case SchemaEcaase.Ea2014:

                    return FluxMentionDepotV1.SaveMentionDepotToFile(userPathes);
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }


        public void FillFromFile(string filePath)
        {
            // Replaces the member for Schema with a new object built from the file; the other
            // member is not touched.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxMentionDepotV4 = FluxMentionDepotV4.CreateFromFile(filePath);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxMentionDepotV1 = FluxMentionDepotV1.CreateFromFile(filePath);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void Initialiser(string crpcenOffice, string index, string notaireRef, string noChronoMicenActe, DateTime dateEtablissement)
        {
            // Forwards all five identifiers unchanged to the held flux, which must already be
            // loaded by a Fill method.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxMentionDepotV4.Initialiser(crpcenOffice, index, notaireRef, noChronoMicenActe, dateEtablissement);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxMentionDepotV1.Initialiser(crpcenOffice, index, notaireRef, noChronoMicenActe, dateEtablissement);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string SerialiseToString()
        {
            // Returns the held flux rendered as a string by its own serialiser.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxMentionDepotV4.SerialiseToString();

                case SchemaEcaase.Ea2014:
                    return FluxMentionDepotV1.SerialiseToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string MentionDepotBase64NonZippeValue()
        {
            // Returns the base64 text produced by the held flux itself; nothing is encoded here.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxMentionDepotV4.MentionDepotBase64NonZippeValue();

                case SchemaEcaase.Ea2014:
                    return FluxMentionDepotV1.MentionDepotBase64NonZippeValue();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void ExtraireDocuments(string path)
        {
            // Unlike the other methods, this goes through the static FluxMentionDepotExtensions
            // helper, handing it the held flux and the target path.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxMentionDepotExtensions.ExtraireDocuments(FluxMentionDepotV4, path);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxMentionDepotExtensions.ExtraireDocuments(FluxMentionDepotV1, path);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void Validate()
        {
            // Runs the held flux's validation; Validated is the separate query that returns a bool
            // from the same object.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxMentionDepotV4.Validate();
                    break;

                case SchemaEcaase.Ea2014:

                    FluxMentionDepotV1.Validate();

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void Dispose()
        {
            // Releases the members first, then tells the GC that no finalization is needed for
            // this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls do nothing.
            if (disposed)
                return;

            if (disposing)
            {
                // Null-conditional calls are used because at most the member matching Schema has
                // been assigned. Nulling both afterwards means later calls through the facade find
                // no object.
                FluxMentionDepotV1?.Dispose();
                FluxMentionDepotV4?.Dispose();
                FluxMentionDepotV1 = null;
                FluxMentionDepotV4 = null;
            }
            disposed = true;
        }


        /// <summary>
        /// Initialise la mention de dépôt à partir de la référence du notaire et de la date d'établissement
        /// </summary>
        /// <param name="notaireRef"></param>
        /// <param name="dateEtablissement"></param>
        public void Initialiser(string notaireRef, DateTime dateEtablissement)
        {
            // Shorter overload that takes only the notary reference and creation date. It
            // dispatches by the same schema rule as the five-argument version.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxMentionDepotV4.Initialiser(notaireRef, dateEtablissement);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxMentionDepotV1.Initialiser(notaireRef, dateEtablissement);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Modifie le document corpsMention et le texteMention
        /// </summary>
        /// <param name="texteMention"></param>
        /// <param name="byteCorpsMention"></param>
        public void ModifierDocument(string texteMention, byte[] byteCorpsMention)
        {
            // Both values go to the held flux unchanged; no check on null or empty bytes is made
            // here.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxMentionDepotV4.ModifierDocument(texteMention, byteCorpsMention);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxMentionDepotV1.ModifierDocument(texteMention, byteCorpsMention);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public void FillFromBase64Value(string mentionDepotBase64)
        {
            // Alternative to FillFromFile: builds the member from a base64 string instead of a
            // path, replacing any object held before.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    FluxMentionDepotV4 = FluxMentionDepotV4.CreateFromBase64Value(mentionDepotBase64);
                    break;

                case SchemaEcaase.Ea2014:
                    FluxMentionDepotV1 = FluxMentionDepotV1.CreateFromBase64Value(mentionDepotBase64);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public ValidableObject GetFluxBase()
        {
            // Exposes the held flux as a ValidableObject; returns null if no Fill method has run
            // yet.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxMentionDepotV4;

                case SchemaEcaase.Ea2014:
                    return FluxMentionDepotV1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public bool Validated()
        {
            // Returns the validation flag of the held flux.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxMentionDepotV4.Validated();

                case SchemaEcaase.Ea2014:
                    return FluxMentionDepotV1.Validated();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string GetTraces()
        {
            // Builds the trace of the held flux and returns it as text.
            switch (Schema)
            {
                case SchemaEcaase.ActEnEntreprise:
                    return FluxMentionDepotV4.ToTrace().ToString();

                case SchemaEcaase.Ea2014:
                    return FluxMentionDepotV1.ToTrace().ToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }
    }
}
