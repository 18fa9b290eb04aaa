/*
 * Wraps a deserialised MinuteType and exposes parts of its acte, such as metadata, body image and
 * text, annexes, technical data and CRPCEN, as properties and getters. It can load the minute from
 * a file or from base64, and write it back to a file, to base64 (zipped or not) or to an XML
 * string. The properties reach straight through Minute.Acte.DonneesSigneesCommunes and throw if a
 * link in that chain is null, while the Get* readers use null-conditional access and return null
 * instead. Validate installs a null check on Minute and an XSD check that reserialises this
 * object, and IsValide runs it lazily. When a signature is recorded, the body text gets the
 * signature frame appended and, for the instrumenting notary, the formatted date prepended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Flux.ValidationRules;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;

namespace Ralbenex.GALRONEX.Flux.Core
{
    /// <summary>
    /// Holds one minute: every instance member reads or writes that single MinuteType, while the
    /// base class supplies serialisation, certificates, documents and the Validators/RulesValidated
    /// machinery.
    /// </summary>
    public class FluxMinuteV1 : FluxBase, IDisposable
    {
        #region Properties & champs

        /// <summary>
        /// Null after Dispose or when the public constructor received null; ContainsMinute reports
        /// which case applies.
        /// </summary>
        private MinuteType Minute { get; set; }

        /// <summary>
        /// Set by the first Dispose so that a second call returns before reaching the base Dispose
        /// again.
        /// </summary>
        private bool disposed = false;
        #endregion Properties & champs

        #region Constructeur

        private FluxMinuteV1() { }

        public FluxMinuteV1(MinuteType minute)
        {
            this.Minute = minute;
        }

        #endregion Constructeur

        #region Méthodes statiques

        public static FluxMinuteV1 CreateFromFile(string filePath)
        {
            // The inherited generic CreateFromFile<MinuteType> does the reading; this overload
            // only wraps its result.
            return new FluxMinuteV1(CreateFromFile<MinuteType>(filePath));
        }

        public static FluxMinuteV1 CreateFromBase64Value(string fluxMinuteBase64)
        {
            // A null string yields null rather than a wrapper, but an empty string still reaches
            // the deserialiser.
            return (null != fluxMinuteBase64) ? new FluxMinuteV1(DeserialisationBase64NonZippe<MinuteType>(fluxMinuteBase64)) : null;
        }

        #endregion Méthodes statiques

        #region Gestion briques venant de FluxMinuteV4

        /// <summary>
        /// Reads and writes the digest on the minute itself, so any later serialisation carries it.
        /// </summary>
        internal byte[] DigestControl { get { return Minute.DigestControl; } set { Minute.DigestControl = value; } }

        public string Objet
        {
            get
            {
                // Throws NullReferenceException if Minute, Acte, DonneesSigneesCommunes or
                // ActeMetadonnees is null; the other direct accessors behave the same way.
                return Minute.Acte.DonneesSigneesCommunes.ActeMetadonnees.Objet;
            }
            set
            {
                Minute.Acte.DonneesSigneesCommunes.ActeMetadonnees.Objet = value;
            }
        }

        public string ChronoOffice
        {
            get
            {
                return Minute.Acte.DonneesSigneesCommunes.ActeMetadonnees.NoChronoOffice;
            }
            set
            {
                Minute.Acte.DonneesSigneesCommunes.ActeMetadonnees.NoChronoOffice = value;
            }
        }

        public MetadonneesActeDocument GetMetadonneesActe()
        {
            return Minute?.Acte?.GetMetadonneesActeDocument();
        }

        public AnnexesAnnexe[] GetAnnexesCorps()
        {
            return Minute?.Acte?.DonneesSigneesCommunes?.Annexes;
        }

        public DonneesTechniquesAnnexe[] GetDonneesTechniquesAnnexes()
        {
            return Minute?.Acte?.GetDonneesTechniquesAnnexes();
        }

        public string CrpcenOffice
        {
            get
            {
                return Minute.DonneesTechniquesActe.CRPCEN;
            }
            set
            {
                Minute.DonneesTechniquesActe.CRPCEN = value;
            }
        }

        public NotaireType NotaireType
        {
            get
            {
                // Fixed value: this flux always reports the instrumenting notary, whatever is
                // assigned.
                return NotaireType.NotaireInstrumentaire;
            }
            set { }
        }

        public DocumentFormatableRestitueTypeImageCorps ImageCorpsAAE
        {
            get { return Minute.Acte.DonneesSigneesCommunes.CorpsActe.ImageCorps; }
            set { Minute.Acte.DonneesSigneesCommunes.CorpsActe.ImageCorps = value; }
        }

        public DonneesTechniquesMinute GetDonneesTechniquesMinute()
        {
            return Minute.GetDonneesTechniquesMinute();
        }

        internal AnnexesTypeAnnexe[] GetAnnexesActe()
        {
            // The cast requires DonneesSigneesCommunes to be a DonneesSigneesCommuneType,
            // otherwise InvalidCastException; ToRalbenexType then converts the annexes.
            return ((DonneesSigneesCommuneType)this.Minute.Acte.DonneesSigneesCommunes).Annexes.ToRalbenexType();
        }

        public void SaveMinuteToFile(string filePath, bool backup)
        {
            if (string.IsNullOrEmpty(filePath)) throw new ArgumentException("Le nom du fichier n'est pas défini.");

            string backupPath = null;
            if (backup)
            {
                // Only a backup run has a backup path; otherwise null is handed to
                // OptimiserDiskSpace.
                backupPath = FileUtil.BackupFile(filePath);
            }
            // The backup is taken before SaveToFile overwrites the file.
            SaveToFile(Minute, filePath);

            FileUtil.OptimiserDiskSpace(filePath, backupPath);
        }
        internal Certificats GetCertificats()
        {
            return base.Certificats;
        }

        internal DocumentsFlux GetDocuments()
        {
            return Documents;
        }

        internal void SetCorpsAnnexe(string id, byte[] corpsAnnexe)
        {
            AnnexesAnnexe[] annexes = Minute?.Acte?.DonneesSigneesCommunes?.Annexes;

            if (null != annexes)
            {
                // Only the first annexe with that id is updated; no match, or no annexes at all,
                // leaves the minute unchanged without error.
                var annexe = annexes.Where(a => a.id == id).FirstOrDefault();

                if (null != annexe)
                {
                    annexe.Value = corpsAnnexe;
                }
            }
        }

        public override string SerialiseToString()
        {
            // SchemaV4Validator parses exactly this output, so it must stay well-formed XML.
            return this.SerialisationToString(Minute, false);
        }

        #region Gestion des minutes

        public string MinuteBase64NonZippeValue()
        {
            return SerialisationBase64NonZippe(Minute);
        }

        public string MinuteBase64ZippeValue()
        {
            return SerialisationBase64Zippe(Minute);
        }

        internal bool ContainsMinute()
        {
            return null != Minute;
        }

        #endregion Gestion des minutes

        #region Gestion des recueils

        public RecueilType GetRecueilNotaireInstrumentaire()
        {
            return null;
        }

        public RecueilType[] GetRecueilsNotairesParticipants()
        {
            return null;
        }

        public int? GetIndexRecueilNotaireInstrumentaire()
        {
           return null;
        }

        public void SetRecueilNotaireInstrumentaire(RecueilType recueilNotaireInstrumentaire)
        {          
        }

        #endregion Gestion des recueils

        #endregion Gestion briques venant de FluxMinuteV4

        public override void Validate()
        {
            // Rebuilt on every call, replacing any earlier list: first a null check on Minute,
            // then the schema check that reserialises this instance.
            Validators = new Validators
                {
                    new NotNullObjectsValidator(new Dictionary<string, object>
                        {
                            {"Minute", Minute}
                        }),
                        new SchemaV4Validator(this)
                };

            // IsValide relies on this call leaving RulesValidated set.
            base.Validate();
        }

        /// <summary>
        /// Rempli le tableau contenant les informations des certificats à extraire
        /// </summary>
        internal void ExtraireCertificats()
        {
            // Passes the current minute, so this must run before Dispose clears it.
            base.ExtraireCertificats(Minute);
        }

        public void ModifierFluxADeposer(string identifiantRecueil, string identifiantSignataire, NaturePartie natureSignataire,
                    byte[] signature, byte[] corpsRecueil, byte[] acteModifieParNotaireInstrumentaire, CadreSignatureContent cadreSignatureContent)
        {
            // Order matters: the frame text is appended first and the date is then prepended above
            // the whole text. With frame F and date D, body T becomes D, blank line, T, blank
            // line, F.
            this.SetSignaturesRecueil(identifiantRecueil, identifiantSignataire, natureSignataire, signature, corpsRecueil, cadreSignatureContent);

            this.SetTexteCorpsAAECadreSignature(cadreSignatureContent.ToTexteBrut());

            // Only the instrumenting notary's signature stamps the date and replaces the body
            // image; other signers only add their frame text.
            if (natureSignataire == NaturePartie.NotaireInstrumentaire)
            {
                this.SetTexteCorpsAAEDateSignature(cadreSignatureContent.DateSignatureFormattee);
                // DateSignature must have a value here, because SetDateEtablissement reads .Value.
                this.SetDateEtablissement(cadreSignatureContent.DateSignature);

                this.CorpsAAE = acteModifieParNotaireInstrumentaire;  // Stockage de le corps de l'acte au notaire instrumentaire
            }
        }

        internal bool ContainsAnnexesActe()
        {
            AnnexesAnnexe[] annexes = Minute?.Acte?.DonneesSigneesCommunes?.Annexes;

            // An empty array counts as having no annexes.
            return null != annexes && annexes.Length > 0;
        }

        public void ExtraireAnnexes(string annexeFolderPath)
        {
            // A blank folder path skips extraction entirely and leaves annexe contents in memory.
            if (string.IsNullOrWhiteSpace(annexeFolderPath))
                return;

            // Throws if the acte is null; a minute without annexes extracts nothing.
            foreach (var annexe in ((DonneesSigneesCommuneType)Minute.Acte.DonneesSigneesCommunes).Annexes ?? new AnnexesAnnexe[0])
            {
                // The file name comes from the annexe id through Constantes, so annexes with equal
                // ids map to the same file.
                string annexeName = Constantes.KeyImageCorpsAnnexeActe(annexe.id, false);
                string destinationFile = Path.Combine(annexeFolderPath, annexeName);

                // An existing file is kept, not overwritten.
                if (!File.Exists(destinationFile))
                    DocumentFlux.Extraire(annexe.Value, destinationFile);

                // Content is dropped even when the file already existed, so the minute afterwards
                // serialises without annexe bodies.
                annexe.Value = null;
            }
        }

        public void SetSignaturesRecueil(string identifiantRecueil, string identifiantSignataire, NaturePartie natureSignataire,
            byte[] signature, byte[] corpsRecueil, CadreSignatureContent cadreSignatureContent)
        {
            throw new NotImplementedException("SetSignaturesRecueil non implémenté");
        }

        public void SetDateEtablissement(DateTime? dateSignature)
        {
            // .Value throws InvalidOperationException when the date is null.
            this.Minute.Acte.DonneesSigneesCommunes.ActeMetadonnees.DateEtablissement = dateSignature.Value;
        }

        public byte[] CorpsAAE
        {
            // Same bytes as ImageCorpsAAE.Value; throws if ImageCorpsAAE is null.
            get { return this.ImageCorpsAAE.Value; }
            set { this.ImageCorpsAAE.Value = value; }
        }

        public void SetTexteCorpsAAEDateSignature(string dateSignature)
        {
            if (string.IsNullOrWhiteSpace(dateSignature))
                return;

            // The date is not trimmed, but the existing text is kept as is: with date D and text T
            // the result is "D\n\nT\n".
            var texteCorpsAAEActuel = new StringBuilder(dateSignature).AppendLine();

            texteCorpsAAEActuel.AppendLine();
            texteCorpsAAEActuel.AppendLine(this.Minute.Acte.DonneesSigneesCommunes.CorpsActe.Texte.DonneesTexte);

            this.Minute.Acte.DonneesSigneesCommunes.CorpsActe.Texte.DonneesTexte = texteCorpsAAEActuel.ToString();
        }

        public void SetTexteCorpsAAECadreSignature(string cadreSignatureTexte)
        {
            if (string.IsNullOrWhiteSpace(cadreSignatureTexte))
                return;

            // The current text is trimmed before appending, so repeated signings keep exactly one
            // blank line between blocks; a null DonneesTexte throws here.
            var texteCorpsAAE = this.Minute.Acte.DonneesSigneesCommunes.CorpsActe.Texte.DonneesTexte.Trim();

            var texteCorpsAAEActuel = new StringBuilder(texteCorpsAAE).AppendLine();
            texteCorpsAAEActuel.AppendLine();

            texteCorpsAAEActuel.AppendLine(cadreSignatureTexte.Trim());

            this.Minute.Acte.DonneesSigneesCommunes.CorpsActe.Texte.DonneesTexte = texteCorpsAAEActuel.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            if (disposing)
            {
                // Only managed references are released; the flag is set in both branches so the
                // base is disposed once from here.
                Minute = null;
                base.Certificats = null;
            }

            this.disposed = true;
            base.Dispose(disposing);
        }

        public bool IsValide()
        {
            // Null means Validate has not run yet; an earlier result is reused, so edits made
            // after validation are not rechecked unless Validate is called again.
            if (RulesValidated == null)
            {
                Validate();
            }

            return RulesValidated != null && RulesValidated.Value;
        }

        internal RecueilType[] GetRecueils()
        {
            return null;
        }

        internal ValidationResult CheckMinute()
        {
            return new ValidationResult();
        }

        internal MentionPosterieureSigneeType GetMentionsDeposees()
        {
            return Minute?.MentionPosterieure;
        }

        internal bool Validated()
        {
            // Throws InvalidOperationException if validation never ran; IsValide triggers it
            // instead.
            return RulesValidated.Value;
        }
    }
}
