/*
 * Wraps an EcaaseV4 MentionDepotType, loaded from a file or a base64 string, so it can be filled
 * in, validated and saved under a path derived from its identifier. Every member works on the
 * single DTO held in MentionDepot. The base class FluxBase supplies deserialisation,
 * serialisation, file writing and the validation run. Setters reach into DonneesTechniquesMention
 * and MentionPosterieure.DonneesSignees, so those nested objects must be present. Disposing nulls
 * the DTO, after which the setters throw.
 */
using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Interfaces;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Flux.ValidationRules;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Modele.Core
{
    public class FluxMentionDepotV4 : FluxBase, IFluxMentionDepot
    {
        public MentionDepotType MentionDepot { get; set; }

        private bool disposed;
        /// <summary>
        /// Private, so callers must pass a DTO or use CreateFromFile or CreateFromBase64Value.
        /// </summary>
        private FluxMentionDepotV4() { }

        public FluxMentionDepotV4(MentionDepotType mentionDepot)
        {
            MentionDepot = mentionDepot;
        }

        public static FluxMentionDepotV4 CreateFromFile(string filePath)
        {
            return new FluxMentionDepotV4(CreateFromFile<MentionDepotType>(filePath));
        }

        internal DocumentsFlux GetDocuments()
        {
            return Documents;
        }
        public static FluxMentionDepotV4 CreateFromBase64Value(string fluxMentionDepotBase64)
        {
            return new FluxMentionDepotV4(DeserialisationBase64NonZippe<MentionDepotType>(fluxMentionDepotBase64));
        }

        public string SaveMentionDepotToFile(UserPathes userPathes)
        {
            // The mention identifier selects the file, so each mention maps to its own path. An
            // empty or null result raises ArgumentException before anything is written.
            var fileFullName = userPathes.FluxMentionFilePath(MentionDepot.GetIdentifiantMention());
            if (String.IsNullOrEmpty(fileFullName))
                throw new ArgumentException("Le nom du fichier n'est pas défini.");

            // Backing up first keeps the previous file's content available. The backup path is
            // then handed with the new file to OptimiserDiskSpace.
            var backupFile = FileUtil.BackupFile(fileFullName);
            SaveToFile(MentionDepot, fileFullName);
            FileUtil.OptimiserDiskSpace(fileFullName, backupFile);
            return fileFullName;
        }

        public override string SerialiseToString()
        {
            return SerialisationToString(MentionDepot);
        }

        /// <summary>
        /// The same index value is written twice, once in the technical data and once in the signed
        /// metadata. The V4 DTO names its fields CrpcenOffice, NotaireRef and NoChronoMicenActe.
        /// </summary>
        internal void Initialiser(String crpcenOffice, String index, String notaireRef, String noChronoMicenActe, DateTime dateEtablissement)
        {

            MentionDepot.DonneesTechniquesMention.CrpcenOffice = crpcenOffice;
            MentionDepot.DonneesTechniquesMention.Index = index;
            MentionDepot.DonneesTechniquesMention.NotaireRef = notaireRef;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.NoChronoMicenActe = noChronoMicenActe;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.Index = index;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement = dateEtablissement;
        }

        public string MentionDepotBase64NonZippeValue()
        {
            return SerialisationBase64NonZippe(MentionDepot);
        }

        public override void Validate()
        {
            // A fresh validator list is built each time, so the not-null entry holds the current
            // MentionDepot when base.Validate is called.
            Validators = new Validators()
                            {
                                new NotNullObjectsValidator(new Dictionary<string, object>() {{"MentionDepot", MentionDepot}}),
                                new SchemaV4Validator(this)
                            };
            base.Validate();
        }

        protected override void Dispose(bool disposing)
        {
            // Repeat calls return immediately. The DTO is released only on the disposing path, and
            // base.Dispose is called once.
            if (disposed)
                return;

            if (disposing)
            {
                MentionDepot = null;
            }
            disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the notary reference and date like the two-argument Initialiser, then the body text
        /// and image like ModifierDocument. The V4 text field is TexteCorps.
        /// </summary>
        internal void Modifier(string notaireRef, DateTime dateEtablissement, String newTexteMention, byte[] corpsMention)
        {
            MentionDepot.DonneesTechniquesMention.NotaireRef = notaireRef;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement = dateEtablissement;
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.TexteCorps = newTexteMention;
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value = corpsMention;
        }

        /// <summary>
        /// Leaves CRPCEN, index and chrono number untouched; only the notary reference and the
        /// establishment date change.
        /// </summary>
        internal void Initialiser(string notaireRef, DateTime dateEtablissement)
        {
            MentionDepot.DonneesTechniquesMention.NotaireRef = notaireRef;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement = dateEtablissement;
        }

        internal void ModifierDocument(String texteMention, byte[] byteCorpsMention)
        {
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.TexteCorps = texteMention;
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value = byteCorpsMention;
        }

        /// <summary>
        /// Reads the inherited RulesValidated value; Validate is not called here.
        /// </summary>
        internal bool Validated()
        {
            return RulesValidated.Value;
        }
    }
}
