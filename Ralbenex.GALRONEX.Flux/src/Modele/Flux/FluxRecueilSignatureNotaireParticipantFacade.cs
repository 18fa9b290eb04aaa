/*
 * Presents a FluxRecueilSignatureNotaireParticipant flux through one API whatever its ECAASE
 * schema, by switching on the Schema fixed at construction. For EcaaseV400 each call is forwarded
 * to the FluxRecueilSignatureNotaireParticipantV4 held in FluxRecueilNPV4. That field must first
 * be populated by a Fill method or the public setter. For EcaaseV500 the methods do nothing and
 * return neutral values (null, false, true or an empty string), and any other schema value raises
 * ArgumentOutOfRangeException. Dispose releases the wrapped V4 instance and clears the field.
 */
using System;

using Ralbenex.GALRONEX.Flux.DTO;

using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;

using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Flux.Core;

using DocumentsFlux = Ralbenex.GALRONEX.Flux.Modele.DocumentsFlux;

// ReSharper disable once CheckNamespace
// L'espace de nom est volontairement différent de la structure de répertoire pour une plus grande compatibilité avec Crater
// ReSharper disable once SwitchStatementMissingSomeCases
namespace Ralbenex.GALRONEX.Modele.Flux
{
    /// <summary>
    /// Every member repeats the same three-way switch, so a new schema value must get a case in
    /// each one; otherwise it falls into the default branch and throws.
    /// </summary>
    public class FluxRecueilSignatureNotaireParticipantFacade : IDisposable
    {
        /// <summary>
        /// Null until a Fill method or the setter assigns it; V400 members dereference it without a
        /// check, so calling them first throws NullReferenceException. Dispose sets it back to
        /// null.
        /// </summary>
        public FluxRecueilSignatureNotaireParticipantV4 FluxRecueilNPV4 { get; set; }
        /// <summary>
        /// Get-only, so the schema chosen in the constructor decides the branch taken by every call
        /// for the object's whole lifetime.
        /// </summary>
        public SchemaEcaase Schema { get; }

        /// <summary>
        /// Set by Dispose(bool) so that a second Dispose returns early instead of disposing
        /// FluxRecueilNPV4 again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Private, so outside code must supply a schema; an instance built here would keep Schema
        /// at the enum's default value.
        /// </summary>
        private FluxRecueilSignatureNotaireParticipantFacade() { }

        public FluxRecueilSignatureNotaireParticipantFacade(SchemaEcaase schema)
        {
            Schema = schema;
        }

        /// <summary>
        /// For V500 nothing is cleared, since no V4 content is held for that schema.
        /// </summary>
        internal void ClearDocuments()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400:    FluxRecueilNPV4.ClearDocuments();    break;
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// The V500 null means callers must handle a missing document set, not merely an empty one.
        /// </summary>
        public DocumentsFlux GetDocuments()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.GetDocuments();
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public RecueilType GetRecueilSignature()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.GetRecueilSignature();
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// V500 reports false, in line with GetRecueilSignature returning null for that schema.
        /// </summary>
        internal bool ContainsRecueilSignature()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.ContainsRecueilSignature();
                case SchemaEcaase.EcaaseV500: return false;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Reads the property straight from the wrapped V4 flux; the V500 null cannot be told apart
        /// from a V400 flux whose value is null.
        /// </summary>
        public string GetCrpcen()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.Crpcen;
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string GetRecueilId()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.RecueilId;
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Replaces FluxRecueilNPV4 with a new instance built from the file; for V500 the field is
        /// left as it was.
        /// </summary>
        public void FillFromFile(string filePath)
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400:    FluxRecueilNPV4 = FluxRecueilSignatureNotaireParticipantV4.CreateFromFile(filePath);   break;
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Takes the zipped base64 form, while FillFromBase64UnzippeValue takes the unzipped one;
        /// both assign FluxRecueilNPV4 from the matching V4 factory.
        /// </summary>
        public void FillFromBase64ZippeValue(string fluxBase64Zippe)
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: FluxRecueilNPV4 = FluxRecueilSignatureNotaireParticipantV4.CreateFromBase64ZippeValue(fluxBase64Zippe); break;
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// For V500 nothing is written, and SerialisationFilePath returns null for that schema as
        /// well.
        /// </summary>
        public void SaveRecueilSignatureToFile(UserPathes pathes)
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400:    FluxRecueilNPV4.SaveRecueilSignatureToFile(pathes);    break;
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string SerialiseToString()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.SerialiseToString();
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// The zipped and unzipped base64 outputs come from two separate V4 methods; both give null
        /// for V500.
        /// </summary>
        public string RecueilSignatureBase64ZippeValue()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.SerialisationBase64Zippe();
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        public string RecueilSignatureBase64NonZippeValue()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.SerialisationBase64NonZippe();
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Validate runs the V4 validation and returns nothing, while Validated reports a result;
        /// for V500 this is a no-op.
        /// </summary>
        public void Validate()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400:    FluxRecueilNPV4.Validate();    break;
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Forwards all five arguments unchanged to the V4 flux; under V500 they are ignored and
        /// the signature bytes are not recorded anywhere.
        /// </summary>
        public void ModifierFluxADeposer(string identifiantSignataire, NaturePartie natureSignataire, byte[] signature, byte[] corpsRecueil, CadreSignatureContent cadreSignatureContent)
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400:    FluxRecueilNPV4.ModifierFluxADeposer(identifiantSignataire, natureSignataire, signature, corpsRecueil, cadreSignatureContent);    break;
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// The path is computed by the V4 flux from pathes; V500 gives null.
        /// </summary>
        public string SerialisationFilePath(UserPathes pathes)
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.SerialisationFilePath(pathes);
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Returns null for V500, so callers comparing digests need a null check first.
        /// </summary>
        public byte[] GetDigestCode()
        {
            switch (Schema)
            {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.GetDigestCode();
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Calls a static V4 method, so FluxRecueilNPV4 does not need to be filled for this one.
        /// For V500 the switch breaks and the final return hands back acteImparfait unchanged, e.g.
        /// passing "X" returns "X".
        /// </summary>
        public string IncorporeRecueilNPtoActeImparfait(string acteImparfait, string recueilDezippe)
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilSignatureNotaireParticipantV4.IncorporeRecueilNPtoActeImparfait(acteImparfait, recueilDezippe);
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
            // Reached only through the V500 branch, since V400 returns inside the switch and other
            // values throw.
            return acteImparfait;
        }
        
        /// <summary>
        /// Assigns FluxRecueilNPV4 from the unzipped base64 text; V500 leaves the field untouched.
        /// </summary>
        public void FillFromBase64UnzippeValue(string recueilDezippe)
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: FluxRecueilNPV4 = FluxRecueilSignatureNotaireParticipantV4.CreateFromBase64UnzippeValue(recueilDezippe);   break;
                case SchemaEcaase.EcaaseV500: break;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// V500 returns true, so a V500 facade always counts as validated even though Validate did
        /// nothing.
        /// </summary>
        public bool Validated()
        {
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.Validated();
                case SchemaEcaase.EcaaseV500: return true;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// Unlike the other getters, V500 yields string.Empty rather than null, so the result can
        /// be appended or logged directly.
        /// </summary>
        public string GetTraces()
        {
            switch (Schema) {
                // indentLevel 0 starts the trace at the outermost level before it is turned into
                // text.
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.ToTrace(indentLevel: 0).ToString();
                case SchemaEcaase.EcaaseV500: return string.Empty;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        #region IDisposable

        public void Dispose()
        {
            // Explicit disposal takes the disposing path; SuppressFinalize then follows the
            // standard dispose pattern.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false only the flag is set, and the wrapped V4 object is released only on
        /// an explicit Dispose.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // The null-conditional call skips disposal when no Fill method ever ran. Clearing
                // the field afterwards makes later V400 calls fail on null instead of using a
                // disposed flux.
                FluxRecueilNPV4?.Dispose();
                FluxRecueilNPV4 = null;
            }

            disposed = true;
        }

        #endregion

        /// <summary>
        /// Fonction qui récupère le certificat signataire dans le recueil de signature
        /// </summary>
        /// <returns>le certificat signataire ou null s'il n'y en a pas.</returns>
        public Certificat GetCertificat()
        {
            // V500 returns null, the same value the summary gives for a flux without a signing
            // certificate, so callers see the two cases alike.
            switch (Schema) {
                case SchemaEcaase.EcaaseV400: return FluxRecueilNPV4.GetCertificat();
                case SchemaEcaase.EcaaseV500: return null;
                default:                      throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }
    }
}
