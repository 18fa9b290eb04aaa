/*
 * Wraps an EcaaseV1 NoteDepotType so it can be loaded from a file or a base64 string, filled in,
 * validated and saved. The factories and the constructor all store the DTO in NoteDepot, and each
 * other member works on it in place. FluxBase provides serialisation, file writing and the
 * validation run. Unlike a mention, a note is saved to the single FluxNoteFilePath rather than a
 * path chosen by its identifier, and it carries a label.
 */
using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Flux.ValidationRules;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Flux.Interfaces;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;

namespace Ralbenex.GALRONEX.Modele.Core
{
    public class FluxNoteDepotV1 : FluxBase, IFluxNoteDepot
    {
        public NoteDepotType NoteDepot { get; set; }

        private bool disposed;
        /// <summary>
        /// Private, so outside code must provide a NoteDepotType.
        /// </summary>
        private FluxNoteDepotV1() { }

        public FluxNoteDepotV1(NoteDepotType noteDepot)
        {
            NoteDepot = noteDepot;
        }

        internal DocumentsFlux GetDocuments()
        {
            return Documents;
        }
        public static FluxNoteDepotV1 CreateFromFile(string filePath)
        {
            return new FluxNoteDepotV1(CreateFromFile<NoteDepotType>(filePath));
        }

        public static FluxNoteDepotV1 CreateFromBase64Value(string fluxNoteDepotBase64)
        {
            return new FluxNoteDepotV1(DeserialisationBase64NonZippe<NoteDepotType>(fluxNoteDepotBase64));
        }

        public void SaveNoteDepotToFile(UserPathes userPathes)
        {
            // The path comes straight from the user paths, not from the note's content. A null or
            // empty value is rejected before backup or save.
            var fileFullName = userPathes.FluxNoteFilePath;
            if (String.IsNullOrEmpty(fileFullName))
                throw new ArgumentException("Le nom du fichier n'est pas défini.");

            // The backup precedes the save to the same path, and its path is then passed with the
            // saved file to OptimiserDiskSpace.
            var backupFile = FileUtil.BackupFile(fileFullName);
            SaveToFile(NoteDepot, fileFullName);
            FileUtil.OptimiserDiskSpace(fileFullName, backupFile);
        }

        public override string SerialiseToString()
        {
            return SerialisationToString(NoteDepot);
        }

        public string NoteDepotBase64NonZippeValue()
        {
            return SerialisationBase64NonZippe(NoteDepot);
        }

        /// <summary>
        /// Index is stored in both the technical data and the signed metadata, and the label is
        /// written only to the signed metadata. The V1 field names are CRPCEN, IdNotaire and
        /// NoChrono.
        /// </summary>
        internal void Initialiser(string crpcenOffice, string index, string notaireRef, string noChronoMicenActe, string libelle, DateTime dateEtablissement)
        {
            NoteDepot.DonneesTechniquesNote.CRPCEN = crpcenOffice;
            NoteDepot.DonneesTechniquesNote.Index = index;
            NoteDepot.DonneesTechniquesNote.IdNotaire = notaireRef;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.NoChrono = noChronoMicenActe;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.Index = index;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.Libelle = libelle;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.DateEtablissement = dateEtablissement;
        }

        public override void Validate()
        {
            // Rebuilding the list each call makes the not-null check see the current NoteDepot
            // when base.Validate runs.
            Validators = new Validators()
                            {
                                new NotNullObjectsValidator(new Dictionary<string, object>() {{"NoteDepot", NoteDepot}}),
                                new SchemaV4Validator(this)
                            };
            base.Validate();
        }

        internal string GetLibelleNote()
        {
            return NoteDepot.GetLibelleNote();
        }

        protected override void Dispose(bool disposing)
        {
            // Repeat calls return at once; the DTO is cleared only when disposing is true.
            if (disposed)
                return;

            if (disposing)
            {
                NoteDepot = null;
            }
            disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Updates only the notary reference and date, keeping CRPCEN, index, chrono number and
        /// label.
        /// </summary>
        internal void Initialiser(string notaireRef, DateTime dateEtablissement)
        {
            NoteDepot.DonneesTechniquesNote.IdNotaire = notaireRef;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.DateEtablissement = dateEtablissement;
        }

        /// <summary>
        /// ImageCorps must already exist, otherwise setting its Value throws.
        /// </summary>
        internal void ModifierDocument(string newTexteNote, byte[] byteCorpsNote)
        {
            NoteDepot.Note.DonneesSignees.CorpsNote.Texte = newTexteNote;
            NoteDepot.Note.DonneesSignees.CorpsNote.ImageCorps.Value = byteCorpsNote;
        }

        /// <summary>
        /// Returns the inherited RulesValidated value without validating again.
        /// </summary>
        internal bool Validated()
        {
            return RulesValidated.Value;
        }
    }
}
