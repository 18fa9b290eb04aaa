/*
 * Wraps an EcaaseV1 MentionDepotType so it can be loaded from a file or a base64 string, filled
 * in, validated and written back to disk. The factories and the public constructor all store the
 * DTO in MentionDepot, and every other member reads or changes it in place. Serialisation, file
 * writing and validation go through helpers inherited from FluxBase. The Initialiser and Modifier
 * methods write into nested objects, so those objects must already exist in the DTO. After Dispose
 * the property is null, and any later call that touches it fails.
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
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;

namespace Ralbenex.GALRONEX.Modele.Core
{
    public class FluxMentionDepotV1 : FluxBase, IFluxMentionDepot
    {
        public MentionDepotType MentionDepot { get; set; }

        private bool disposed;
        /// <summary>
        /// Private, so outside code must supply a DTO through the public constructor or a factory.
        /// </summary>
        private FluxMentionDepotV1() { }

        public FluxMentionDepotV1(MentionDepotType mentionDepot)
        {
            MentionDepot = mentionDepot;
        }

        public static FluxMentionDepotV1 CreateFromFile(string filePath)
        {
            return new FluxMentionDepotV1(CreateFromFile<MentionDepotType>(filePath));
        }

        internal DocumentsFlux GetDocuments()
        {
            return Documents;
        }
        public static FluxMentionDepotV1 CreateFromBase64Value(string fluxMentionDepotBase64)
        {
            return new FluxMentionDepotV1(DeserialisationBase64NonZippe<MentionDepotType>(fluxMentionDepotBase64));
        }

        public string SaveMentionDepotToFile(UserPathes userPathes)
        {
            // The path is derived from the mention's own identifier. A null or empty path is
            // rejected before any file is touched.
            var fileFullName = userPathes.FluxMentionFilePath(MentionDepot.GetIdentifiantMention());
            if (String.IsNullOrEmpty(fileFullName))
                throw new ArgumentException("Le nom du fichier n'est pas défini.");

            // The backup is taken before SaveToFile writes to the same path. Its returned path is
            // then passed to OptimiserDiskSpace along with the new file.
            var backupFile = FileUtil.BackupFile(fileFullName);
            SaveToFile(MentionDepot, fileFullName);
            FileUtil.OptimiserDiskSpace(fileFullName, backupFile);
            return fileFullName;
        }

        public override string SerialiseToString()
        {
            return SerialisationToString(MentionDepot);
        }

        public string MentionDepotBase64NonZippeValue()
        {
            return SerialisationBase64NonZippe(MentionDepot);
        }

        /// <summary>
        /// Index goes into both the technical data and the signed metadata so the two copies match.
        /// The V1 DTO names its fields CRPCEN, IdNotaire and NoChrono.
        /// </summary>
        internal void Initialiser(string crpcenOffice, string index, string notaireRef, string noChronoMicenActe, DateTime dateEtablissement)
        {
            MentionDepot.DonneesTechniquesMention.CRPCEN = crpcenOffice;
            MentionDepot.DonneesTechniquesMention.Index = index;
            MentionDepot.DonneesTechniquesMention.IdNotaire = notaireRef;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.NoChrono = noChronoMicenActe;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.Index = index;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement = dateEtablissement;
        }

        public override void Validate()
        {
            // The validator list is rebuilt on every call, so the not-null check sees the current
            // MentionDepot before base.Validate is invoked.
            Validators = new Validators()
                            {
                                new NotNullObjectsValidator(new Dictionary<string, object>() {{"MentionDepot", MentionDepot}}),
                                new SchemaV4Validator(this)
                            };
            base.Validate();
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes a repeat call return at once. The DTO reference is dropped only when
            // disposing is true.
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
        /// Same effect as the two-argument Initialiser followed by ModifierDocument. ImageCorps
        /// must be non-null or the byte assignment throws.
        /// </summary>
        internal void Modifier(string notaireRef, DateTime dateEtablissement, String newTexteMention, byte[] corpsMention)
        {
            MentionDepot.DonneesTechniquesMention.IdNotaire = notaireRef;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement = dateEtablissement;
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.Texte = newTexteMention;
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value = corpsMention;
        }

        /// <summary>
        /// Changes only the notary reference and the date; CRPCEN, index and chrono number keep
        /// their values.
        /// </summary>
        internal void Initialiser(string notaireRef, DateTime dateEtablissement)
        {
            MentionDepot.DonneesTechniquesMention.IdNotaire = notaireRef;
            MentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.DateEtablissement = dateEtablissement;
        }

        internal void ModifierDocument(String texteMention, byte[] byteCorpsMention)
        {
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.Texte = texteMention;
            MentionDepot.MentionPosterieure.DonneesSignees.CorpsMention.ImageCorps.Value = byteCorpsMention;
        }

        /// <summary>
        /// Returns the inherited RulesValidated value without running any validator.
        /// </summary>
        internal bool Validated()
        {
            return RulesValidated.Value;
        }
    }
}
