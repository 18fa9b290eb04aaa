/*
 * Closes a signing project and builds or sends document copies to the office server (LRA). Close
 * may first post the modified dossier to sign. It then signals cancellation, raises the closed
 * event, may purge the local database, and finally resets the project. Copy generation writes a
 * PDF path into the copy window view model's CopiePrepareeCompletePath, which
 * SendCopieAuthentiqueDossier later reads, so generation must run before sending. The copy methods
 * return null on success or an OSFErreurArgs describing the failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        public async Task Close(ProgressionViewModel progression, bool sendDossierToLRA)
        {
            progression?.Notify("Fermeture du dossier...");

            // Caching and upload happen only when a project is open, the dossier is an act to
            // sign, and the user is the executing public officer. In every other case Close skips
            // straight to the cancellation notice.
            if (this.ProjectOpened &&
                    this.OSFModel?.DossierMicen != null &&
                    this.OSFModel.DossierMicen.IsActeASigner &&
                    this.OSFModel.DossierMicen.RoleUtilisateur == RoleNotaire.OfficierPublicExecuteur)
            {
                // Properties are cached whenever the condition above holds, even when
                // sendDossierToLRA is false. Only the upload depends on that flag and on
                // ActeASignerArgs.
                this.CacheDocumentsProperties();

                if (this.OSFModel.DossierMicen.ActeASignerArgs != null && sendDossierToLRA)
                {
                    await this.SendDossierMicenASignerToLRA(this.OSFModel.DossierMicen.ActeASignerArgs.SchemaEcaase, progression);
                }
            }

            // The cancellation event is sent on every close, whether or not the dossier was
            // uploaded.
            await this.NotifierEvenementSimple(Evenements.SignatureCancelled, null);
            progression?.Notify("");

            // The event is raised with null arguments before the purge and Reset, so handlers
            // still see OSFModel populated.
            this.OnProjectClosed?.Invoke(this, null);

            // Both UserParametres and DossierMicen are checked because the purge call dereferences
            // them. The purge also requires the DoPurgeLocalDatabase flag.
            if (this.DoPurgeLocalDatabase &&
                this.OSFModel?.UserParametres != null &&
                this.OSFModel?.DossierMicen != null)
            {
                await PurgeLocalDatabase(progression, this.OSFModel.UserParametres, this.OSFModel.DossierMicen.Environnement);
            }

            // Reset runs last because every earlier step reads project state.
            this.Reset();
        }

        public async Task SendDossierMicenASignerToLRA(SchemaEcaase schema, ProgressionViewModel progression)
        {
            // Nothing is sent when working offline, when the dossier to sign was not modified, or
            // when there is no last signatory. In those cases the method returns without notifying
            // progress.
            if (!this.OSFHorsConnexion &&
                this.OSFModel.DossierMicenASignerModified &&
                this.OSFModel.LastSignataire != null)
            {
                progression?.Notify("Envoi du dossier sur le serveur de l'étude (préparation)...");
                progression?.ShowProgressBar();

                // The path posted to the server is the local parameters envelope path, not a PDF.
                var parametresEnveloppeFilePath = this.OSFModel.UserPathes.DossierParametresLocalPath;

                WCFDateTime dateDerniereModificationActeASigner = null;

                // The envelope is opened only to read its last modification date. It is disposed
                // before the post starts.
                using (var parametres = Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicenParametres.GetEnveloppe(this.OSFModel.UserPathes))
                {
                    dateDerniereModificationActeASigner = parametres.DateDerniereModificationActeASigner;
                }

                progression?.Notify("Envoi du dossier vers le serveur de l'étude (transmission)...");
                long? contentFileSize = null;

                // The post sends no LRA document identifier (null) and no content size
                // (contentFileSize stays null).
                TaskResultBase<PostDocumentContractReponse> postTask = await ServicesLRAPostHelper.PostDocumentAsync(
                    this.BaseAddressLRA,
                    this.ChronoOffice,
                    NatureDocument.ActeASigner,
                    parametresEnveloppeFilePath,
                    null,
                    dateDerniereModificationActeASigner,
                    this.CustomDataLRA,
                    contentFileSize,
                    progression);

                // A failed post is reported through NotifierErreur rather than thrown. Close
                // therefore continues to notify cancellation and reset after a failed upload.
                if (!postTask.Success)
                {
                    OSFErreurArgs error = OSFErreurArgs.OSFError(this.ChronoOffice, this.ChronoMicen, Evenements.Envoi, Erreurs.DLS_ErreurTransmissionActeASigner, postTask.GetErreurDescription());
                    this.NotifierErreur(error);
                }

                // The progress bar is hidden after both success and failure.
                progression?.HideProgressBar();
                progression?.Notify("");
            }
        }

        #region Generation copie authentique dossier

        /// <summary>
        /// Génère la copie simple du type voulu puis la transmet
        /// </summary>
        /// <param name="progression"></param>
        /// <param name="natureCopieSimpleIntegrale">type de copie à générer</param>
        /// <param name="customDataLRA"></param>
        /// <returns>null si succès, sinon les arguments de l'erreur</returns>
        private async Task<OSFErreurArgs> GenererCopieSimpleIntegrale(ProgressionViewModel progression, NatureDocument natureCopieSimpleIntegrale, CustomDataLRACollection customDataLRA)
        {
            // Annexes are included only for NatureDocument.CopieSimpleIntegrale. Any other nature
            // passes null, which GenererCopieSimple accepts.
            List<Document> selectedAnnexes = null;

            if (natureCopieSimpleIntegrale == NatureDocument.CopieSimpleIntegrale)
                selectedAnnexes = this.OSFModel.AnnexesAll;

            // Subsequent mentions that were deposited are always included, whatever the copy
            // nature.
            List<Document> selectedMentionsLegales = this.OSFModel.MentionsPosterieuresDeposees;

            List<Document> selectedNotes = null;

            // Notes are left null when the generation options say to ignore them.
            if (!this.OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie.IgnoreNotes)
                selectedNotes = this.OSFModel.NotesAll;

            // The copy is sent only if generation returned null. Otherwise the generation error is
            // returned unchanged.
            OSFErreurArgs erreur = await GenererCopieSimple(progression, selectedAnnexes, selectedMentionsLegales, selectedNotes, this.OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie, natureCopieSimpleIntegrale);

            if (erreur != null)
                return erreur;

            erreur = await SendCopieSimple(progression, natureCopieSimpleIntegrale, customDataLRA);

            return erreur;
        }

        /// <summary>
        /// Génère le document PDF de la copie simple
        /// </summary>
        /// <param name="progression"></param>
        /// <param name="selectedAnnexes">peut être null</param>
        /// <param name="selectedMentionsLegales"></param>
        /// <param name="selectedNotes">peut être null</param>
        /// <param name="options"></param>
        /// <param name="natureDocument"></param>
        /// <returns>null si succès, sinon les arguments de l'erreur</returns>
        private async Task<OSFErreurArgs> GenererCopieSimple(ProgressionViewModel progression, List<Document> selectedAnnexes, List<Document> selectedMentionsLegales, List<Document> selectedNotes, OptionsGenerationCopie options, NatureDocument natureDocument)
        {
            // The splash screen opens before the try block, so the finally block closes it on both
            // success and failure.
            this.StartSplashScreenSimple(progression, this.OSFModel.GetSplashScreenTitre(), natureDocument.GetDescription());

            try
            {
                progression?.Notify("Génération en cours...");

                // A missing act throws here. The catch below turns it into a
                // CopieAuthentique_PDFBuildError, like any builder exception.
                if (this.OSFModel.Acte == null)
                    throw new ApplicationException("La génération de la copie n'est pas possible car l'acte n'a pas été récupéré");

                // The built file path is stored on the copy window view model, where
                // SendCopieAuthentiqueDossier picks it up as the file to send.
                this.OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = CopiesBuilder.BuildCopieSimple(this.OSFModel.UserPathes.DiversTempPath, this.OSFModel.Acte, selectedAnnexes, selectedMentionsLegales, selectedNotes, options);

                progression?.Notify("Copie simple générée.");

                return null;
            }
            catch (Exception ex)
            {
                // Cleared so later steps cannot pick up a path from an earlier build (a dossier that is not a copy has no copy window).
                if (this.OSFModel.GenerateCopieWindowViewModel != null)
                    this.OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = null;

                // The error carries an empty description plus the exception. It is both notified
                // here and returned to the caller.
                OSFErreurArgs erreur = OSFErreurArgs.OSFError(this.ChronoOffice, this.ChronoMicen, Evenements.CopieAuthentiqueGeneration, Erreurs.CopieAuthentique_PDFBuildError, string.Empty, true, ex);
                this.NotifierErreur(erreur);

                progression?.Notify("Echec génération de la copie simple.");

                return erreur;
            }
            finally
            {
                this.CloseSplashScreenSimple();
            }
        }

        /// <summary>
        /// Dépose la mention postérieure à signer avec sa copie exécutoire et notifie le serveur de l'étude
        /// </summary>
        /// <param name="progression"></param>
        /// <param name="canSignMention"></param>
        /// <param name="customDataLRA"></param>
        /// <returns>null si succès, sinon les arguments de l'erreur</returns>
        public async Task<OSFErreurArgs> DeposerMentionPosterieure(ProgressionViewModel progression, bool canSignMention, CustomDataLRACollection customDataLRA)
        {
            // This requires MentionPosterieureASigner and GenerateCopieWindowViewModel to be set.
            // Both are dereferenced without a check.
            string indexMention = this.OSFModel.MentionPosterieureASigner.IndexMention;

            // When the mention can be signed, the complete prepared copy is deposited. Otherwise
            // the version prepared before the cartouche is used.
            string cheminCopie = canSignMention
                ? this.OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath
                : this.OSFModel.GenerateCopieWindowViewModel.CopiePrepareeAvantCartouchePath;

            int numPageCartouche = this.OSFModel.GenerateCopieWindowViewModel.NumPageCartoucheCopieExecutoire;

            // The content is encoded from the chosen file before the local copy is made, so both
            // come from the same source path.
            string contenuBase64 = Base64Helper.ConvertFileToBase64String(cheminCopie, progression);

            string destinataire = this.OSFModel.GenerateCopieWindowViewModel.DestinataireCopieExecutoire;

            // The local path is derived from the mention index, giving each mention its own saved
            // executory copy.
            string cheminLocal = this.OSFModel.UserPathes.CopieExecutoireAvantDepotMicenLocalPath(indexMention);

            // A local copy of the executory copy is written before the deposit is attempted.
            FileUtil.CopyFile(cheminCopie, cheminLocal);

            bool depotReussi = await this.DeposerMentionEtNotifierLra(progression, canSignMention, customDataLRA, contenuBase64, numPageCartouche, destinataire);

            // A failed deposit is returned without calling NotifierErreur here, and the error has
            // an empty description.
            if (!depotReussi)
                return OSFErreurArgs.OSFError(this.ChronoOffice, this.ChronoMicen, Evenements.CopieExecutoireTransmissionLRA, Erreurs.CopieAuthentique_PDFBuildError, "");

            return null;
        }

        #endregion

        #region Envoi vers LRA

        public async Task<OSFErreurArgs> SendCopieAuthentiqueDossier(ProgressionViewModel progression, CustomDataLRACollection customDataLRA)
        {
            progression?.Notify("Transmission de la copie en cours...");
            progression?.ShowProgressBar();

            // This path is the one written by GenererCopieSimple, so a copy must have been
            // generated first.
            var pathAEnvoyer = this.OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath;
            var optionsGenerationCopie = this.OSFModel.GenerateCopieWindowViewModel.OptionsGenerationCopie;

            string destinationFilePath = this.OSFModel?.UserPathes.CopieAuthentiquePapierLocalPath;

            // on écrase le fichier present en local
            FileUtil.CopyFile(pathAEnvoyer, destinationFilePath);

            // The document identifier comes from the copy options, and the current local time is
            // sent as the modification date. MinuteDeposeeLength is passed as the size argument.
            var postTask = await ServicesLRAPostHelper.PostDocumentAsync(
                this.OSFModel.UserParametres.Logiciel.BaseAddressLRA,
                this.ChronoOffice,
                NatureDocument.CopieAuthentiqueDossierPapier,
                this.OSFModel?.UserPathes.CopieAuthentiquePapierLocalPath,
                optionsGenerationCopie.IdentifiantDocumentDansLRA,
                new WCFDateTime(DateTime.Now),
                customDataLRA,
                this.OSFModel.MinuteDeposeeLength,
                progression);

            // Failure is detected by a non-blank error description rather than by Success. The
            // error is returned only, not notified here.
            if (!string.IsNullOrWhiteSpace(postTask.GetErreurDescription()))
            {
                OSFErreurArgs erreur = OSFErreurArgs.OSFError(this.ChronoOffice, this.ChronoMicen, Evenements.CopieAuthentiqueTransmissionLRA, Erreurs.CopieAuthentique_PDFBuildError, postTask.GetErreurDescription());

                progression?.Notify("Echec transmission de la copie authentique.");
                progression?.HideProgressBar();

                return erreur;
            }

            progression?.Notify("");
            progression?.HideProgressBar();

            // The confirmation text tells the user to print the copy for a handwritten seal and
            // signature. It is shown only after a successful transmission.
            var sb = new StringBuilder();

            sb.AppendLine("La copie authentique papier a été assemblée et automatiquement enregistrée dans votre dossier.");
            sb.AppendLine("Imprimez cette copie afin que :");
            sb.AppendLine("   - soit le Notaire y appose son sceau et sa signature manuscrite,");
            sb.AppendLine("   - soit un clerc habilité y appose son cachet et sa signature manuscrite.");

            var messageViewModel = new MessageViewModel()
            {
                Message = sb.ToString(),
                Boutons = MessageViewModel.ActionBoutons.OK,
            };

            // OnMessageView is invoked without a null check, so it needs a subscriber whenever a
            // send succeeds.
            this.OnMessageView.Invoke(messageViewModel, null);

            return null;
        }

        #endregion
    }
}
