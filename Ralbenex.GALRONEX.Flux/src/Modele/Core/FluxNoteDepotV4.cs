/*
 * Wraps an EcaaseV4 NoteDepotType so it can be loaded from a file or a base64 string, filled in,
 * validated and written to disk. All members act on the DTO held in NoteDepot, and FluxBase
 * performs serialisation, saving and validation. The setters write into DonneesTechniquesNote and
 * Note.DonneesSignees, so those objects must exist. The file path comes from FluxNoteFilePath
 * alone. After Dispose, NoteDepot is null and the setters fail.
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
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Modele.Core
{
    public class FluxNoteDepotV4 : FluxBase, IFluxNoteDepot
    {
        public NoteDepotType NoteDepot { get; set; }

        private bool disposed;
        /// <summary>
        /// Private, so a DTO must be supplied via the public constructor or a factory.
        /// </summary>
        private FluxNoteDepotV4() { }

        public FluxNoteDepotV4(NoteDepotType noteDepot)
        {
            NoteDepot = noteDepot;
        }

        internal DocumentsFlux GetDocuments()
        {
            return Documents;
        }
        public static FluxNoteDepotV4 CreateFromFile(string filePath)
        {
            return new FluxNoteDepotV4(CreateFromFile<NoteDepotType>(filePath));
        }

        public static FluxNoteDepotV4 CreateFromBase64Value(string fluxNoteDepotBase64)
        {
            return new FluxNoteDepotV4(DeserialisationBase64NonZippe<NoteDepotType>(fluxNoteDepotBase64));
        }

        public void SaveNoteDepotToFile(UserPathes userPathes)
        {
            // The note path does not depend on the note's content. Null or empty aborts with
            // ArgumentException before any file work.
            var fileFullName = userPathes.FluxNoteFilePath;
            if (String.IsNullOrEmpty(fileFullName))
                throw new ArgumentException("Le nom du fichier n'est pas défini.");

            // The previous file is backed up before SaveToFile writes to the same path. The backup
            // path then goes to OptimiserDiskSpace.
            var backupFile = FileUtil.BackupFile(fileFullName);
            SaveToFile(NoteDepot, fileFullName);
            FileUtil.OptimiserDiskSpace(fileFullName, backupFile);
        }

        public override string SerialiseToString()
        {
            return SerialisationToString(NoteDepot);
        }

        /// <summary>
        /// Index is written to both the technical data and the signed metadata, and the label only
        /// to the metadata. The V4 field names are CrpcenOffice, NotaireRef and NoChronoMicenActe.
        /// </summary>
        internal void Initialiser(string crpcenOffice, string index, string notaireRef, string noChronoMicenActe, string libelle, DateTime dateEtablissement)
        {

            NoteDepot.DonneesTechniquesNote.CrpcenOffice = crpcenOffice;
            NoteDepot.DonneesTechniquesNote.Index = index;
            NoteDepot.DonneesTechniquesNote.NotaireRef = notaireRef;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.NoChronoMicenActe = noChronoMicenActe;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.Index = index;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.Libelle = libelle;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.DateEtablissement = dateEtablissement;
        }

        public string NoteDepotBase64NonZippeValue()
        {
            return SerialisationBase64NonZippe(NoteDepot);
        }

        internal string GetLibelleNote()
        {
            return NoteDepot.GetLibelleNote();
        }

        public override void Validate()
        {
            // The list is recreated on each call, so the not-null entry refers to the current
            // NoteDepot before base.Validate.
            Validators = new Validators()
                            {
                                new NotNullObjectsValidator(new Dictionary<string, object>() {{"NoteDepot", NoteDepot}}),
                                new SchemaV4Validator(this)
                            };
            base.Validate();
        }

        protected override void Dispose(bool disposing)
        {
            // A second call returns immediately; the DTO is released only on the disposing path.
            if (disposed)
                return;

            if (disposing)
            {
                NoteDepot = null;
            }
            disposed = true;
            base.Dispose(disposing);
        }

        internal void Initialiser(string notaireRef, DateTime dateEtablissement)
        {
            // Only the notary reference and date change; the other identifiers stay as set by the
            // six-argument Initialiser.
            NoteDepot.DonneesTechniquesNote.NotaireRef = notaireRef;
            NoteDepot.Note.DonneesSignees.NoteMetadonnees.DateEtablissement = dateEtablissement;
        }

        internal void ModifierDocument(string newTexteNote, byte[] byteCorpsNote)
        {
            // ToString is called on newTexteNote, so a null text throws here before the image is
            // set.
            NoteDepot.Note.DonneesSignees.CorpsNote.TexteCorps = newTexteNote.ToString();
            NoteDepot.Note.DonneesSignees.CorpsNote.ImageCorps.Value = byteCorpsNote;
        }

        internal bool Validated()
        {
            // Reads the inherited RulesValidated value; no validator runs here.
            return RulesValidated.Value;
        }
    }
}
