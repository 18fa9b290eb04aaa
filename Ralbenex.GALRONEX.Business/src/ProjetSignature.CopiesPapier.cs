using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.LocalDatabase.Data;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        #region Signature lors du dépôt

        /// <summary>
        ///     Appelé depuis AAESigner lors du dépôt des recueil partiels
        /// </summary>
        /// <param name="viewmodel"></param>
        public void DeposerRecueilSignatureIncomplet(DeposerRecueilSignatureIncompletRequestViewModel viewmodel)
        {
            // Raises OnServiceRequestView with the partial-deposit event. When no handler is
            // subscribed, the null-conditional call does nothing.
            OnServiceRequestView?.Invoke(viewmodel, OSFEvent(Evenements.DeposerRecueilSignatureIncomplet));
        }

        /// <summary>
        ///     Appelé depuis AAESigner lors du dépot du recueil final
        /// </summary>
        public void SignerDeposerRecueilSignatureComplet(SignerDeposerRecueilSignatureCompletRequestViewModel viewmodel)
        {
            // Same as the partial deposit, but tagged with the event for the complete deposit.
            OnServiceRequestView?.Invoke(viewmodel, OSFEvent(Evenements.SignerDeposerRecueilSignatureComplet));
        }

        #endregion Signature lors du dépôt

        #region Déposer l'acte

        /// <summary>
        /// Sends the data (optional), closes the remote dossier, then saves locally. If either
        /// awaited step throws, the method exits before the local saves and before the trace
        /// journal is deleted.
        /// </summary>
        public async Task FermerDossier(ProgressionViewModel progression = null, bool sendDossierToLRA = true)
        {
            Stopwatch sw = Stopwatch.StartNew();

            #region Envoi DAT

            if (sendDossierToLRA)
            {
                Context.Current.OutputData(Context.LoggingLevelPublication, "Envoi DAT FermerDossier Micen => Office");
                progression?.Notify("Envoi DAT vers le prochain service");
                // When sendDossierToLRA is false, only the remote close and the local saves run.
                await SendDossierMicenASignerToLRA(SchemaEcaase.Ignoré, progression);
            }

            #endregion Envoi DAT

            #region Fermeture du dossier

            await FermerDossierMicen(progression);

            #endregion Fermeture du dossier

            #region Envoi Evenement + Preferences -> Sauvegardes et Champs EcaaseFormat

            progression?.Notify("Sauvegarde des préférences et des événements...");
            OSFModel.Save();
            Preferences.Preferences.Instance.SauvearderEvenements();
            CacheDocumentsProperties();
            // A failure while saving the history is logged and swallowed, so the journal deletion
            // and the progress hiding still run.
            try
            {
                var context = new LocalDatabaseTransaction();
                OSFModel.HistoriqueManager.Save(context);
                context.Commit();
            }
            catch(Exception e)
            {
                AjouterLog(e);
            }
            Context.Current.OutputData(Context.LoggingLevelPublication, "Suppression fichier journal de trace si fermeture Micen OK");
            // Reached only when the remote close completed without throwing, which is the
            // condition the log line states.
            Context.Current.SupprimeJournal();

            progression?.HideBarred();

            // The dossier closed, the project is no longer open: told to the OSF's window, which closes it.
            ProjectOpened = false;
            NotifyPropertyChanged(nameof(ProjectOpened));

            #endregion Envoi Evenement + Preferences -> Sauvegardes et Champs EcaaseFormat

            sw.Stop();
            // The elapsed time is written to debug output only when the data send was skipped.
            if(!sendDossierToLRA)
                Debug.WriteLine(String.Format("FermerDossierV2 ExecutionTime : {0} ms", sw.ElapsedMilliseconds).ToString());
        }


#if DOUBLON // kept copy: ProjetSignature.FermetureEtCopies.cs SendDossierMicenASignerToLRA (posts the dossier's envelope to the LRA)
        /// <summary>
        /// The signature-frame errors are shown first but never stop the send. Then the deed is
        /// sent, followed by each optional set, and each set only when it is not empty. The same
        /// schema is passed to every send.
        /// </summary>
        async Task SendDossierMicenASignerToLRA(SchemaEcaase schema, ProgressionViewModel progression)
        {
            #region Erreur Signature

            var nbErreurSignature = OSFModel.DossierMicen.FluxSortant.ErreurCadreSignature.Count;
            if(nbErreurSignature > 0)
            {
                var errorString = OSFModel.DossierMicen.FluxSortant.ErreurCadreSignature.ErrorString();
                var errorStateString = OSFModel.DossierMicen.FluxSortant.ErreurCadreSignature.ErrorStateString();
                OnDisplayMessage(Evenements.FermerDossier, ScreenMessages.FermerDossierHorsConnexion(errorString, errorStateString), MessagesAlignements.Normal, true);
            }

            #endregion Erreur Signature

            #region Acte

            await SendDatAndWriteResultToDossierMicen(schema, progression);

            #endregion Acte

            #region Mentions posterieures

            progression?.Notify("Envoi des mentions posterieures déposées...");
            if(OSFModel.MentionsPosterieureDeposeesNonDejaSigne.RecordsCount > 0)
                await SendDatAndWriteResultToDossierMicen(OSFModel.MentionsPosterieureDeposeesNonDejaSigne, schema, progression);

            #endregion Mentions posterieures

            #region Annexes

            progression?.Notify("Envoi des annexes déposées...");
            if(OSFModel.AnnexesDeposeesNonDejaSigneAvecClerk.Count() > 0)
                await SendDatAndWriteResultToDossierMicen(OSFModel.AnnexesDeposeesNonDejaSigneAvecClerk.ToBundle(), schema, progression);


            #endregion Annexes

            #region Pieces justificatives

            if(OSFModel.PjDeposeesNonDejaSigneAvecClerk.Count() > 0)
                await SendDatAndWriteResultToDossierMicen(OSFModel.PjDeposeesNonDejaSigneAvecClerk.ToBundle(), schema, progression);

            #endregion Pieces justificatives

            #region Notes

            // Notes go out only when the EnvoyerLesNotes preference is on. The two groups are
            // counted separately.
            if(Preferences.Preferences.Instance.EnvoyerLesNotes)
            {
                var dejaSigne = OSFModel.NotesAll.Count(n => n.EstDejaSigne());
                if(dejaSigne > 0)
                {
                    progression?.Notify("Envoi des notes déja signées par les parties...");
                    await SendDatAndWriteResultToDossierMicen(OSFModel.NotesDejaSigne, schema, progression);
                }

                // The mask test is true whenever the Clerk bit is set, even when other signer bits
                // are set too.
                dejaSigne = OSFModel.NotesAll.Count(n => (n.TypeSignataire & TypeSignataire.Clerk) == TypeSignataire.Clerk);
                if(dejaSigne > 0)
                {
                    progression?.Notify("Envoi des notes déposées par le notaire...");
                    await SendDatAndWriteResultToDossierMicen(OSFModel.NotesNotaireAvecClerk, schema, progression);
                }
            }

            #endregion Notes
        }
#endif

        #endregion Déposer l'acte

        #region Private

        /// <summary>
        /// Caching is best effort. Any failure is ignored so closing the dossier is never
        /// interrupted, and nothing happens when OSFModel or its documents are null.
        /// </summary>
        void CacheDocumentsProperties()
        {
            try
            {
                OSFModel?.Documents?.SaveCache(OSFModel.UserPathes.PDFDocumentsPropertiesLocalPath);
            }
            catch(Exception)
            {
            }
        }


        /// <summary>
        ///     Reset de l'objet
        /// </summary>
        public void Reset()
        {
            // The model is disposed before the reference is dropped. After a reset, a project must
            // be loaded again before any member that reads OSFModel is used.
            CadreSignatureContent.ResetLastDateLieuSignature();

            ProjectOpened = false;
            OSFModel?.Dispose();
            OSFModel = null;
            OSFHorsConnexion = false;
            DoPurgeLocalDatabase = false;
        }

        #endregion Private

        #region Copie simple
#if DOUBLON // kept copies: ProjetSignature.FermetureEtCopies.cs GenererCopieSimpleIntegrale/GenererCopieSimple (they build the copy with CopiesBuilder; these only send measures)

        /// <summary>
        /// The rights check comes first. On refusal, an error is returned before any measure or
        /// data is sent.
        /// </summary>
        public async Task<OSFErreurArgs> GenererCopieSimpleIntegrale(ProgressionViewModel progression, NatureDocument natureCopieSimpleIntegrale, CustomDataLRACollection customDataLRA)
        {
            // Vérification Droits
            OSFError erreurDroits = OSFAutorisations.CheckAutorisationServices(Evenements.GenererCopieSimpleIntegrale);
            if(erreurDroits != null)
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.GenererCopieSimpleIntegrale, erreurDroits.Erreur, string.Empty);

            // envoi messure
           await MesureManager.Instance.SendCopieSimple(OSFModel);

            // Envoi DAT avec nb copies simples
            progression?.Notify("Envoi DAT après génération copie simple vers le prochain service");
            // Without custom data from the caller, it is built from the user parameters.
            customDataLRA = customDataLRA ?? LRAHelper.CreateCustomDataLRA(OSFModel.UserParametres);
            await SendDossierMicenASignerToLRA(SchemaEcaase.Ignoré, progression);
            progression?.Notify("");

            return await SendCopieSimple(progression, natureCopieSimpleIntegrale, customDataLRA);
        }

        public async Task<OSFErreurArgs> GenererCopieSimple(
            ProgressionViewModel progression,
            List<Document> selectedAnnexes,
            List<Document> selectedMentionsLegales,
            List<Document> selectedNotes,
            OptionsGenerationCopie options,
            NatureDocument natureDocument)
        {
            #region Récupérer le nombre de copies simples depuis le dossier distant si aucun conserver en local

            // The remote dossier is read only when the local rights show no simple copies (a null
            // DroitsPorteur counts as zero) and the options ask for at least one.
            if((OSFModel.DossierMicen.DroitsPorteur?.CopiesSimpleParPorteur ?? 0) == 0 && options.NbCopiesSimple != 0)
            {
                try
                {
                    Context.Current.OutputData(Context.LoggingLevelPublication, "Mise à jour des informations du dossier MICEN (avant génération de la copie simple)...");
                    var criteria = new ObtenirDossierParametreCriteria(OSFModel.DossierMicen.Referente.ReferenceExterne.CopyFrom());
                    var dto = await OSFModel.SaveListParameters.ObtenirDossierDTO(criteria);

                    // The requested count is overwritten with the count read from the remote
                    // dossier.
                    options.NbCopiesSimple = Context.Current.Micens.GetDroitsCopiesSimples(dto);
                }
                catch(Exception e)
                {
                    // A failed read is notified as an alert but not rethrown. Generation continues
                    // with the local count.
                    Context.Current.Notify(e,
                        "Erreur RecupererCopieSimpleDepuisMicen.",
                        Evenements.RecupererDroitsCopieSimpleDepuisMicen,
                        FormLevels.Canceled,
                        MessagesNiveaux.Alert,
                        Erreurs.ERREUR_INCONNUE_402);
                }
            }

            #endregion  Récupérer le nombre de copies simples depuis le dossier distant si aucun conserver en local

            // Vérification Droits
            OSFError erreurDroits = OSFAutorisations.CheckAutorisationServices(Evenements.GenererCopieSimple, OSFServicesApi.DossierDehExclue);
            if(erreurDroits != null)
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.GenererCopieSimple, erreurDroits.Erreur, string.Empty);

            // envoi messure
            await MesureManager.Instance.SendCopieSimple(OSFModel, selectedAnnexes, selectedMentionsLegales, selectedNotes, options, natureDocument);

            #region Envoyer le nombre de copie simple à jour si récupérée avec succes + Envoi DAT avec nb copies simples

            // With simple-copy rights, the copy is sent by nature after a data send. Otherwise the
            // overload taking the selected documents and options is used, without a data send
            // here.
            if((OSFModel.DossierMicen.DroitsPorteur?.CopiesSimpleParPorteur ?? 0) > 0)
            {
                CustomDataLRACollection customDataLRA = LRAHelper.ApplyChanges(OSFModel.UserParametres, out bool custom, options);
                progression?.Notify("Envoi DAT après génération copie simple vers le prochain service");
                await SendDossierMicenASignerToLRA(SchemaEcaase.Ignoré, progression);
                progression?.Notify("");
                return await SendCopieSimple(progression, natureDocument, customDataLRA);
            }
            else
            {
                return await SendCopieSimple(progression, selectedAnnexes, selectedMentionsLegales, selectedNotes, options);
            }

            #endregion
        }
#endif

        /// <summary>
        /// Any exception, including one from the mention deposit, is returned as
        /// ERREUR_INCONNUE_405 and not thrown.
        /// </summary>
        async Task<OSFErreurArgs> SendCopieExecutoirePapierEtDeposerMention(ProgressionViewModel progression, bool canSignMention, CustomDataLRACollection customDataLRA)
        {
            try
            {
                // DAT
                // generation option pour le DAT
                bool useCustomData = false;

                // Clerk session info to nulled for DOSCO
                OSFModel.ClerkSessionInfos = null;

                // Custom data is built from the user parameters only when the caller passed none.
                customDataLRA = customDataLRA ?? LRAHelper.ApplyChanges(OSFModel.UserParametres, out useCustomData);

                // The URL is taken from the referent dossier before the data send that needs it.
                MicenHelper.SetMicenUrl(OSFModel.DossierMicen.Referente);
                progression?.Notify("Envoi DAT après génération copie exécutoire vers le prochain service");
                await SendDossierMicenASignerToLRA(SchemaEcaase.Ignoré, progression);

                // LRA
                progression?.Notify($"Envoi de la copie Papier au LRA... ({GetTypeActeString()})");
                // The local signature is made as a physical signature, stamped with the current
                // local time.
                OSFModel.OSFSignatureActe.SetMethodeSignature(MethodeSignature.Physique);
                OSFModel.OSFSignatureActe.DateHeureSignature = DateTime.Now;
                OSFErreurArgs erreurLRA = await OSFModel.OSFSignatureActe.SignerActeLocal(OSFModel, true, customDataLRA);
                if(erreurLRA != null)
                {
                    // Only the error path switches the method back to Electronique. On success it
                    // stays Physique.
                    OSFModel.OSFSignatureActe.SetMethodeSignature(MethodeSignature.Electronique);
                    return erreurLRA;
                }

                progression?.Notify("Copie exécutoire envoyée au LRA.");

                // The mention is deposited only after the LRA signature succeeded and when
                // canSignMention is true.
                if (canSignMention)
                {
                    // Dépôt Mention MICEN
                    progression?.Notify("Dépôt de la Mention Exécutoire Papier...");
                    await DeposerMentionCopieExecutoire(true);
                }

                return null;
            }
            catch(Exception exception)
            {
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SendCopieExecutoirePapier, Erreurs.ERREUR_INCONNUE_405, string.Empty, true, exception);
            }
        }

        /// <summary>
        /// Same flow as the executoire paper copy, but without the mention deposit. An LRA error is
        /// rewrapped as ERREUR_INCONNUE_406 and keeps its description.
        /// </summary>
        async Task<OSFErreurArgs> SendCopieAuthentiquePapier(ProgressionViewModel progression, CustomDataLRACollection customDataLRA)
        {
            try
            {
                customDataLRA = customDataLRA ?? LRAHelper.CreateCustomDataLRA(OSFModel.UserParametres);

                // DAT
                progression?.Notify("Envoi DAT après génération copie authentique vers le prochain service");
                await SendDossierMicenASignerToLRA(SchemaEcaase.Ignoré, progression);

                // LRA
                progression?.Notify("Envoi de la copie authentique Papier au LRA...");
                OSFModel.OSFSignatureActe.SetMethodeSignature(MethodeSignature.Physique);
                OSFModel.OSFSignatureActe.DateHeureSignature = DateTime.Now;
                OSFErreurArgs erreurLRA = await OSFModel.OSFSignatureActe.SignerActeLocal(OSFModel, true, customDataLRA);
                if(erreurLRA != null)
                {
                    OSFModel.OSFSignatureActe.SetMethodeSignature(MethodeSignature.Electronique);
                    return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SendCopieSimpleAuthentiquePapier, Erreurs.ERREUR_INCONNUE_406, erreurLRA.Description);
                }

                progression?.Notify("Copie authentique envoyée au LRA.");

                return null;
            }
            catch(Exception exception)
            {
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SendCopieSimpleAuthentiquePapier, Erreurs.ERREUR_INCONNUE_406, string.Empty, true, exception);
            }
        }
#if DOUBLON // kept copy: ProjetSignature.EnvoiCopiesEtSignature.cs SendCopieSimple (posts the prepared copy that ProjetSignature.FermetureEtCopies.cs's GenererCopieSimple builds)

        /// <summary>
        /// An LRA error is rewrapped as ERREUR_INCONNUE_407 and keeps its description. Exceptions
        /// become the same error.
        /// </summary>
        public async Task<OSFErreurArgs> SendCopieSimple(ProgressionViewModel progression, NatureDocument natureDocument, CustomDataLRACollection customDataLRA)
        {
            try
            {
                customDataLRA = customDataLRA ?? LRAHelper.CreateCustomDataLRA(OSFModel.UserParametres);

                // DAT
                progression?.Notify("Envoi DAT après génération copie vers le prochain service");
                await SendDossierMicenASignerToLRA(SchemaEcaase.Ignoré, progression);
                progression?.Notify("");

                // LRA
                progression?.Notify("Envoi de la copie Electronique au LRA...");
                // The session object is kept but its ids are reset to Guid.Empty. The executoire
                // path sets ClerkSessionInfos to null instead.
                if(OSFModel.ClerkSessionInfos != null)
                {
                    OSFModel.ClerkSessionInfos.ContextClerkSession.SessionId = Guid.Empty;
                    OSFModel.ClerkSessionInfos.ContextClerkSession.ClerkId = Guid.Empty;
                }
                OSFModel.OSFSignatureActe.SetMethodeSignature(MethodeSignature.Electronique);
                OSFModel.OSFSignatureActe.DateHeureSignature = DateTime.Now;
                // The nature is passed through so the signature is made for the requested copy
                // type.
                OSFErreurArgs erreurLRA = await OSFModel.OSFSignatureActe.SignerActeLocal(OSFModel, true, customDataLRA, natureDocument);
                if(erreurLRA != null)
                    return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SendCopieSimple, Erreurs.ERREUR_INCONNUE_407, erreurLRA.Description);

                progression?.Notify("Copie envoyée au LRA.");

                return null;
            }
            catch(Exception exception)
            {
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SendCopieSimple, Erreurs.ERREUR_INCONNUE_407, string.Empty, true, exception);
            }
        }
#endif
        #region Copies Papier

        /// <summary>
        /// The copy is built twice. The first build only gives the page count written into the
        /// conformity mention. The second build then takes the filled mention. For example, a first
        /// build of 12 pages fills the mention with 12. The splash screen is always closed in
        /// finally.
        /// </summary>
        public OSFErreurArgs GenererCopieAuthentiquePapier(ProgressionViewModel progression, Logiciel logiciel,
            List<Document> selectedAnnexes,
            List<Document> selectedMentionsLegales,
            List<Document> selectedNotes,
            OptionsGenerationCopie options)
        {
            try
            {
                StartSplashScreenSimple(progression, OSFModel.GetSplashScreenTitre(), "Copie Authentique");
                progression?.Notify("Génération en cours...");

                // This exception is caught below and returned as ERREUR_INCONNUE_37, so callers
                // get a result and not an exception.
                if(OSFModel.Acte == null)
                    throw new ApplicationException("La génération de la copie n'est pas possible car l'acte n'a pas été récupéré");

                var copieComplete = CopiesBuilder.BuildCopieAuthentique(
                    OSFModel.UserPathes.DiversTempPath,
                    OSFModel.Acte,
                    selectedAnnexes,
                    selectedMentionsLegales,
                    selectedNotes,
                    OSFModel.MentionCopieAuthentique,
                    options);

                var numPageCopie = PDFHelper.GetPageCount(copieComplete);
                var cheminMention = OSFModel.MentionCopieAuthentique.CheminDerniereVersion;
                var filled = PDFHelper.FillMentionConformite(logiciel, OSFModel.UserPathes.DiversTempPath, cheminMention, OSFModel.MentionCopieAuthentique.Texte, numPageCopie);
                // The mention now points at the filled file, which the second build picks up.
                OSFModel.MentionCopieAuthentique.SetCheminDerniereVersion(filled);

                OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = CopiesBuilder.BuildCopieAuthentique(
                    OSFModel.UserPathes.DiversTempPath,
                    OSFModel.Acte,
                    selectedAnnexes,
                    selectedMentionsLegales,
                    selectedNotes,
                    OSFModel.MentionCopieAuthentique,
                    options);

                progression?.Notify("Copie authentique générée.");

                return null;
            }
            catch(Exception exception)
            {
                OSFErreurArgs erreur = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.GenererCopieAuthentique, Erreurs.ERREUR_INCONNUE_37, string.Empty, true, exception);

                progression?.Notify("Echec génération de la copie authentique.");

                return erreur;
            }
            finally
            {
                CloseSplashScreenSimple();
            }
        }

        /// <summary>
        /// All annexes and deposited later mentions are used. Notes stay null when the generation
        /// options say to ignore them.
        /// </summary>
        public OSFErreurArgs GenererCopieAuthentiquePapier(ProgressionViewModel progression, Logiciel logiciel)
        {
            var annexes = OSFModel.AnnexesAll;
            var mentionsPosterieures = OSFModel.MentionsPosterieuresDeposees;
            List<Document> notes = null;
            if(!OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie.IgnoreNotes)
                notes = OSFModel.NotesAll;

            return GenererCopieAuthentiquePapier(progression, logiciel, annexes, mentionsPosterieures, notes, OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie);
        }

        /// <summary>
        /// Order matters. The mention text is synced, the copy rights are refreshed, the complete
        /// copy is built, the executoire mentions are prepared from its page count, and only then
        /// is the executoire copy built from those mentions. The dossier data is sent last, with no
        /// progress display.
        /// </summary>
        public async Task GenererCopieSimpleAvantDepotMicen()
        {
            int numPageCopie;
            bool useCustomData;
            string copieComplete;
            string cartouche;

            #region Mention Authentique

            // The mention text follows the office option. Automations are rerun only when the text
            // actually changed.
            if(OSFModel.MentionCopieAuthentique.Texte != OSFModel.OptionsAAE.MentionCopieAuthentique)
            {
                OSFModel.MentionCopieAuthentique.Texte = OSFModel.OptionsAAE.MentionCopieAuthentique;
                using(OSFModel._Documents._NonSaveMode(false))
                    OSFModel.GererAutomationsMentionCopieAuthentique();
            }
            // The template replaces the mention file only when the option is on and the file
            // exists. Otherwise the current file is kept.
            if(OSFModel.OptionsAAE.ModifierMentionCopieAuthentique && File.Exists(OSFModel.OptionsAAE.ModelMentionCopieAuthentique))
                OSFModel.MentionCopieAuthentique.SetCheminDerniereVersion(OSFModel.OptionsAAE.ModelMentionCopieAuthentique);

            #endregion Mention Authentique

            #region Copie simple intégrale

            // A null DroitsPorteur counts as zero here, which triggers the remote refresh.
            if((OSFModel.DossierMicen.DroitsPorteur?.CopiesSimpleParPorteur ?? 0) == 0)
            {
                try
                {
                    var dto = await OSFModel.SaveListParameters.ObtenirDossierDTO(new ObtenirDossierParametreCriteria(OSFModel.DossierMicen.Referente.ReferenceExterne.CopyFrom()));

                    // The possible count comes from the remote dossier. The current count comes
                    // from the generation options.
                    if(OSFModel.DossierMicen.DroitsPorteur != null)
                    {
                        OSFModel.DossierMicen.DroitsPorteur.CopiesSimpleParPorteurPossibles = dto.CopiesSimples;
                        OSFModel.DossierMicen.DroitsPorteur.CopiesSimpleParPorteur = OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie.NbCopiesSimple;
                    }
                }
                catch(Exception exception)
                {
                    // When the remote read fails, the possible count falls back to the default
                    // value and generation continues.
                    if(OSFModel.DossierMicen.DroitsPorteur != null)
                        OSFModel.DossierMicen.DroitsPorteur.CopiesSimpleParPorteurPossibles = OSFModel.SaveListParameters.GetValeurDefautNbCopiesSimples();
                }
            }

            #endregion Copie simple intégrale

            #region Génération de la copie complete

            await MesureManager.Instance.SendCopieSimple(OSFModel);
            copieComplete = CopiesBuilder.BuildCopieAuthentique(
                OSFModel.UserPathes.DiversTempPath,
                OSFModel.Acte,
                OSFModel.AnnexesAll,
                OSFModel.MentionsPosterieuresDeposees,
                OSFModel.NotesAll,
                OSFModel.MentionCopieAuthentique,
                OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie);

            #endregion Génération de la copie complete

            #region Préparation de la mention exécutoire

            // The executoire mentions must be prepared before BuildCopieExecutoire, which reads
            // MentionCopieExecutoire from the model.
            numPageCopie = PDFHelper.GetPageCount(copieComplete);
            OSFModel.PrepareMentionCopieExecutoire(ProjetSignature.Instance.OSFModel.UserParametres.Logiciel, numPageCopie,
                OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie.DestinataireCopieExecutoire);
            OSFModel.PrepareMentionExecutoireADeposer(ProjetSignature.Instance.OSFModel.UserParametres.Logiciel, numPageCopie,
                OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie.DestinataireCopieExecutoire,
                Preferences.Preferences.Instance.AffichageCartouche);

            #endregion

            #region Génération de la copie exécutoire

            cartouche = CopiesBuilder.BuildCopieExecutoire(
                OSFModel.UserPathes.DiversTempPath,
                OSFModel.Acte,
                OSFModel.AnnexesAll,
                OSFModel.MentionsPosterieuresDeposees,
                OSFModel.NotesAll,
                OSFModel.MentionCopieExecutoire,
                OSFModel.MentionPosterieureASigner,
                OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie,
                out var numPageCartoucheCE);
            OSFModel.GenerateCopieWindowViewModel.CopiePrepareeAvantCartouchePath = cartouche;
            OSFModel.GenerateCopieWindowViewModel.NumPageCartoucheCopieExecutoire = numPageCartoucheCE;
            // Clears any complete copy path from an earlier generation. Only the copy before the
            // cartouche is available after this step.
            OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = null;

            #endregion Génération de la copie exécutoire

            #region Envoi DAT

            var customDataLRA = LRAHelper.ApplyChanges(OSFModel.UserParametres, out useCustomData, OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie);
            Context.Current.OutputData(Context.LoggingLevelPublication, "Envoi DAT avant dépôt MICEN => Office\n");
            await SendDossierMicenASignerToLRA(SchemaEcaase.Ignoré, null);
            Context.Current.OutputData(Context.LoggingLevelPublication, "DAT envoyé avant dépôt MICEN => Office");

            #endregion Envoi DAT
        }

        /// <summary>
        /// Built twice for the same reason as the authentic copy. The first build gives the page
        /// count the executoire mentions are prepared with. The second build uses those prepared
        /// mentions.
        /// </summary>
        public OSFErreurArgs GenererCopieExecutoirePapier(ProgressionViewModel progression, Logiciel logiciel,
            List<Document> selectedAnnexes,
            List<Document> selectedMentionsLegales,
            List<Document> selectedNotes,
            OptionsGenerationCopie options,
            string destinataireCopie,
            bool avecCartoucheMention)
        {
            try
            {
                StartSplashScreenSimple(progression, OSFModel.GetSplashScreenTitre(), "Copie Exécutoire");
                progression?.Notify("Génération en cours...");

                if(OSFModel.Acte == null)
                    throw new ApplicationException("La génération de la copie n'est pas possible car l'acte n'a pas été récupéré");

                var numPageCartoucheCE = -1;

                var userPathTemp = OSFModel.UserPathes.DiversTempPath;
                var copieComplete = CopiesBuilder.BuildCopieExecutoire(userPathTemp, OSFModel.Acte, selectedAnnexes, selectedMentionsLegales, selectedNotes,
                    OSFModel.MentionCopieExecutoire, OSFModel.MentionPosterieureASigner, options, out numPageCartoucheCE);

                var numPageCopie = PDFHelper.GetPageCount(copieComplete);
                OSFModel.PrepareMentionCopieExecutoire(logiciel, numPageCopie, destinataireCopie);
                OSFModel.PrepareMentionExecutoireADeposer(logiciel, numPageCopie, destinataireCopie, avecCartoucheMention);

                // Both paths are cleared so that only the one chosen below holds a value after
                // this call.
                OSFModel.GenerateCopieWindowViewModel.CopiePrepareeAvantCartouchePath = null;
                OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = null;


                string cartouche = CopiesBuilder.BuildCopieExecutoire(OSFModel.UserPathes.DiversTempPath, OSFModel.Acte, selectedAnnexes, selectedMentionsLegales, selectedNotes, OSFModel.MentionCopieExecutoire, OSFModel.MentionPosterieureASigner, options, out numPageCartoucheCE);
                // A blank path or a missing file counts as a failed build. It is returned as
                // ERREUR_INCONNUE_37 through the catch.
                if(string.IsNullOrWhiteSpace(cartouche) || !File.Exists(cartouche)) throw new FileNotFoundException("Echec génération de la copie exécutoire. Path : " + cartouche);

                OSFModel.GenerateCopieWindowViewModel.NumPageCartoucheCopieExecutoire = numPageCartoucheCE;
                // With the cartouche mention the result is the complete copy. Without it, the
                // result is stored as the copy before the cartouche.
                if(avecCartoucheMention) OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = cartouche;
                else OSFModel.GenerateCopieWindowViewModel.CopiePrepareeAvantCartouchePath = cartouche;
                progression?.Notify("Copie exécutoire générée.");

                return null;
            }
            catch(Exception exception)
            {
                OSFErreurArgs erreur = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.GenererCopieExecutoire, Erreurs.ERREUR_INCONNUE_37, string.Empty, true, exception);

                progression?.Notify("Echec génération de la copie exécutoire.");

                return erreur;
            }
            finally
            {
                CloseSplashScreenSimple();
            }
        }

        /// <summary>
        /// The key read is done by the OnRelireCleRealAttendue handler, which fills Success and
        /// DescriptionEchec on the view model. The failure text is null on success, and the view
        /// model is disposed after.
        /// </summary>
        bool CleValidePourDemarrerSeanceSignatureADistance(string crpcen, out string descriptionEchec)
        {
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.DemarrerSeanceSignatureADistance, crpcen))
            {
                OnRelireCleRealAttendue(viewmodel, null);
                descriptionEchec = null;
                if(!viewmodel.Success)
                    descriptionEchec = viewmodel.DescriptionEchec;
                return viewmodel.Success;
            }
        }

        bool CleValidePourReactiverSeanceSignatureADistance(string crpcen, out string descriptionEchec)
        {
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.ReactiverSeanceSignatureADistance, crpcen))
            {
                OnRelireCleRealAttendue(viewmodel, null);
                descriptionEchec = null;
                if(!viewmodel.Success)
                    descriptionEchec = viewmodel.DescriptionEchec;
                return viewmodel.Success;
            }
        }

        /// <summary>
        /// Copy counts are sent only for the nature being produced and are zero for the others. For
        /// example, a simple copy with NbCopiesSimple = 3 sends 3 simple, 0 authentic and 0
        /// executoire.
        /// </summary>
        public async Task NotifierModificationActeASigner(ProgressionViewModel progression, DossierMicenKeyParametres dossierMicenKey)
        {
            try
            {
                var options = OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie;

                progression?.Notify("Modification de l'acte à signer en attente...");
                var signatureSeanceRealDto = new SignatureSeanceRealDTO(Constantes.SignerMethodCopie, SignatureModes.LecteurElectornique, null, SignatureAction.ActeModifie);
                var criteria = new SignatureSeanceRealCriteria(dossierMicenKey, signatureSeanceRealDto);
                var dto = new SignatureSeanceRealDTO(Constantes.SignerMethodCopie, SignatureModes.LecteurElectornique, null, SignatureAction.ActeModifie)
                {
                    ReferenceActe          = OSFModel.Acte.Chrono + ".pdf",
                    ReferenceCopie         = options.NatureDocument + ".pdf",
                    CopiesSimple           = options.NatureDocument.IsCopieSimple() ? options.NbCopiesSimple : 0,
                    CopiesAuthentiques     = options.NatureDocument.IsCopieAuthentique() ? options.NbCopiesAuthentique : 0,
                    CopiesExecutoires      = options.NatureDocument.IsCopieExecutoire() ? options.NbCopiesExecutoire : 0,
                    DestinataireExecutoire = options.DestinataireCopieExecutoire
                };

                await OSFModel.SaveListParameters.DeposerDossierMicen(dossierMicenKey, dto, progression);

                progression?.Notify("Acte à signer modifié avec succès.");
            }
            catch(OsfWebServiceNoInternetException osfException)
            {
                progression?.Notify("Aucun accés internet, révision en attente...");
            }
            catch(Exception exception)
            {
                // Any other failure is logged and rethrown to the caller.
                progression?.Notify("Echec modification de l'acte à signer en attente.");
                AjouterLog(exception);
                throw;
            }
        }


        bool CleValidePourSuspendreSeanceSignatureADistance(string crpcen, out string descriptionEchec)
        {
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.SuspendreSeanceSignatureADistance, crpcen))
            {
                OnRelireCleRealAttendue(viewmodel, null);
                descriptionEchec = null;
                if(!viewmodel.Success)
                    descriptionEchec = viewmodel.DescriptionEchec;
                return viewmodel.Success;
            }
        }

        bool CleValidePourSupprimerSeanceSignatureADistance(string crpcen, out string descriptionEchec)
        {
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.SupprimerSeanceSignatureADistance, crpcen))
            {
                OnRelireCleRealAttendue(viewmodel, null);
                descriptionEchec = null;
                if(!viewmodel.Success)
                    descriptionEchec = viewmodel.DescriptionEchec;
                return viewmodel.Success;
            }
        }

        bool CleValidePourInitialiserSeanceSignatureADistance(string crpcen, out string descriptionEchec)
        {
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.InitialiserSeanceSignatureADistance, crpcen))
            {
                OnRelireCleRealAttendue(viewmodel, null);
                descriptionEchec = null;
                if(!viewmodel.Success)
                    descriptionEchec = viewmodel.DescriptionEchec;
                return viewmodel.Success;
            }
        }

        /// <summary>
        /// Unlike the use-case variants, the expected key is derived from the recueil, the party,
        /// the user's CRPCEN and the offline flag.
        /// </summary>
        bool CleValidePourSignerRecueil(Recueil recueil, PartieTemoin partie, out string descriptionEchec)
        {
            using(var viewmodel = new RelireCleAttendueViewModel(recueil, partie, OSFModel.DossierMicen.CrpcenUtilisateur, OSFHorsConnexion))
            {
                OnRelireCleRealAttendue(viewmodel, null);
                descriptionEchec = null;
                if(!viewmodel.Success)
                    descriptionEchec = viewmodel.DescriptionEchec;
                return viewmodel.Success;
            }
        }

        /// <summary>
        /// Reads the key directly through CleRealManager with the view model's expectations,
        /// without raising OnRelireCleRealAttendue. The progress text is cleared afterwards.
        /// </summary>
        bool CleValidePourSignerMention(ProgressionViewModel progression, string crpcen, out string descriptionEchec)
        {
            progression?.Notify("Lecture de la clé REAL...");
            bool succeed = false;
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.SignerMention, crpcen))
            {
                succeed = CleRealManager.Instance.LireCleReal(viewmodel.ForceRelecture, viewmodel.CrpcenAttendu, viewmodel.NumeroCleAttendue, viewmodel.DenominationUtilisateurCleAttendu,
                    viewmodel.PartieSigneAvecCleReal, viewmodel.VerifieCertificat, viewmodel.CleNotaireExpected, out descriptionEchec);
            }
            progression?.Notify("");

            return succeed;
        }

        bool CleValidePourSignerNote(ProgressionViewModel progression, string crpcen, out string descriptionEchec)
        {
            progression?.Notify("Lecture de la clé REAL...");
            bool succed = false;
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.SignerNote, crpcen))
            {
                succed = CleRealManager.Instance.LireCleReal(viewmodel.ForceRelecture, viewmodel.CrpcenAttendu, viewmodel.NumeroCleAttendue, viewmodel.DenominationUtilisateurCleAttendu,
                    viewmodel.PartieSigneAvecCleReal, viewmodel.VerifieCertificat, viewmodel.CleNotaireExpected, out descriptionEchec);
            }
            progression?.Notify("");

            return succed;
        }

        /// <summary>
        /// Extraction runs only when no minute certificates are present, whether the list is null
        /// or empty.
        /// </summary>
        public void ExtraireCertificats(ProgressionViewModel progression)
        {
            // Vérification des backups
            var certs = OSFModel.CertificatsMinute;
            if(certs == null || certs.Count == 0)
            {
                StartSplashScreenSimple(progression, OSFModel.GetSplashScreenTitre(), "Certificats");
                progression?.Notify("Extraction...");
                OSFModel.ExtraireCertificats();
                CloseSplashScreenSimple();
            }
        }

        bool CleValidePourMoveActe(ProgressionViewModel progression, string crpcen, out string descriptionEchec)
        {
            progression?.Notify("Lecture de la clé REAL...");
            bool succed = false;
            using(var viewmodel = new RelireCleAttendueViewModel(LectureCleRealUseCase.MoveActe, crpcen))
            {
                // Moving a deed always forces a fresh key read, whatever the use case would
                // default to.
                viewmodel.ForceRelecture = true;
                succed = CleRealManager.Instance.LireCleReal(viewmodel.ForceRelecture, viewmodel.CrpcenAttendu, viewmodel.NumeroCleAttendue, viewmodel.DenominationUtilisateurCleAttendu,
                    viewmodel.PartieSigneAvecCleReal, viewmodel.VerifieCertificat, viewmodel.CleNotaireExpected, out descriptionEchec);
            }
            progression?.Notify("");

            return succed;
        }

        #endregion
        #endregion

#if HORS_BUILD // no caller in the build (LancerSignature in ProjetSignature.EnvoiCopiesEtSignature.cs makes the checks); it needs the signer-control service (SignatureManager, KeyNumeroCle, RecueilsModel, PartieTemoin.DonneesSignataire), absent from the first commit
        /// <summary>
        /// Checks in a fixed order and returns the first failure. First the key expected for this
        /// recueil and party, even in demo mode. Then the LRA subscription, skipped in demo. Then
        /// the service diagnostic. Then the service subscription, skipped in demo. A null result
        /// means the party may sign.
        /// </summary>
        public async Task<OSFErreurArgs> CanSignActe(Recueil recueil, PartieTemoin partie)
        {
            #region Signature électronique dans le pass Office 

            // => demo (ne pas checker le pass) 
            // ou pass offline office 
            // ou pass LRA utilisable 
            // ou pass Service utilisable 

            bool isDemo = Preferences.Preferences.Instance.ModeDemoActif();
            string crpcen = (OSFModel.Acte?.DonneesTechniques as DonneesTechniquesMinute)?.CrpcenOffice;
            if(!CleValidePourSignerRecueil(recueil, partie, out string descriptionEchec))
            {
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignerDocument, Erreurs.ERREUR_521, descriptionEchec, true);
            }
            else if(!isDemo && !Abonnement.Instance.AbonnementLRAOK(OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement, CleRealManager.Instance.Crpcen))
            {
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignerDocument, Erreurs.ERREUR_526, "L'office n'est pas abonnée au LRA.", false);
            }
            else if(!DiagnostiqueServiceOK())
            {
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignerDocument, Erreurs.ERREUR_522, "Il n'est pas possible de déposer les signatures électroniques.", true);
            }
            else if(!isDemo && !Abonnement.Instance.AbonnementServiceOK(OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement, CleRealManager.Instance.Crpcen, OSFModel.DossierMicen.TypeProjet, OSFHorsConnexion, Preferences.Preferences.Instance.CurrentMonitor))
            {
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignerDocument, Erreurs.ERREUR_527, "L'office n'est pas abonnée.", false);
            }
            #endregion

            #region Signature d'un cadre de type AutreComptable
            // A non-ORGA party whose signature is AutreComptable may sign only when the dossier is
            // a deed to seal.
            if(!partie.DonneesSignataire.TypePartie.IsORGA() && partie.Signature.CheckEstAutreComptable())
            {

                #region Signature électronique
 
                // signerDocument
                if(!OSFModel.DossierMicen.IsActeASceller)
                {
                    return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignerDocument, Erreurs.ERREUR_528, "Le lot n'est pas en dépôt à sceller.", false);
                }
                    


                #endregion
            }
            else
            #endregion
            #region Signature d'un cadre Partie, Office ou Notaire
            if(partie.DonneesSignataire.TypePartie.IsORGA())
            {
                #region Effectue vérification de la personne qui signe
                var idx = OSFModel.RecueilsModel.GetIndexPartie(recueil.NumeroOrdreRecueil, partie.IdPartieTemoin);

                // With exactly one expected physical person, the signer can be resolved locally.
                // With none or several, the control runs only if no local signer has been recorded
                // yet.
                if(partie.DonneesSignataire.PersonnePhysiqueEscomptee.Count == 1)
                {
                    var keySent = KeyNumeroCle.From(partie.DonneesSignataire.PersonnePhysiqueEscomptee.First().NumeroCle);
                    // An empty expected key number, or one equal to the ORGA key just read,
                    // records that person's id as the local signer at this index without calling
                    // the signature control.
                    if(keySent.IsEmpty || keySent == CleRealManager.Instance.CleRealOrga)
                        OSFModel.DossierMicen.FluxSortant.SignatureIdsPersonnesLocales[idx] = partie.DonneesSignataire.PersonnePhysiqueEscomptee.First().IdPP;
                    else
                    {
                        // Any other key means the expected person is not the holder of the key
                        // read, so the full signature control decides. Its error is returned as
                        // is.
                        OSFErreurArgs erreurAbonnement = await SignatureManager.Instance.DoControlSignature(OSFModel.DossierMicen, OSFModel.Acte.Parties, OSFModel.RecueilsModel);
                        if(erreurAbonnement != null)
                            return erreurAbonnement;
                    }
                }
                else if(OSFModel.DossierMicen.FluxSortant.SignatureIdsPersonnesLocales[idx] == Guid.Empty)
                {
                    OSFErreurArgs erreurAbonnement = await SignatureManager.Instance.DoControlSignature(OSFModel.DossierMicen, OSFModel.Acte.Parties, OSFModel.RecueilsModel);
                    if(erreurAbonnement != null)
                        return erreurAbonnement;
                }
                #endregion
            }
            #endregion

            // OK
            return null;
        }
#endif

        #region Private

        /// <summary>
        /// Same order as CanSignActe but without the LRA subscription check. The subscription check
        /// is skipped in demo mode. Each failure is passed to NotifierErreur and returns false. The
        /// alert window shows only when displayErrorIfFalse is true.
        /// </summary>
        public bool CanSignMention(ProgressionViewModel progression, bool displayErrorIfFalse)
        {
            bool isDemo = Preferences.Preferences.Instance.ModeDemoActif();
            string crpcen = (OSFModel.Acte?.DonneesTechniques as DonneesTechniquesMinute)?.CrpcenOffice;
            string descriptionEchec;
            if(!CleValidePourSignerMention(progression, crpcen, out descriptionEchec))
            {
                OSFErreurArgs args = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignerDocument, Erreurs.ERREUR_520, descriptionEchec, true);
                args.ShowAlertWindow = displayErrorIfFalse;
                NotifierErreur(args);
                return false;
            }
            else if(!DiagnostiqueServiceOK())
            {
                OSFErreurArgs args = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignerDocument, Erreurs.ERREUR_182, "Il n'est pas possible de déposer la mention", true);
                args.ShowAlertWindow = displayErrorIfFalse;
                NotifierErreur(args);
                return false;
            }
            else if(!isDemo && !Abonnement.Instance.AbonnementServiceOK(OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement, CleRealManager.Instance.Crpcen, OSFModel.DossierMicen.TypeProjet, OSFHorsConnexion, Preferences.Preferences.Instance.CurrentMonitor))
            {
                OSFErreurArgs args = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.GenererCopieSimpleIntegrale, Erreurs.ERREUR_221, "L'office n'est pas abonnée.", false);
                args.ShowAlertWindow = displayErrorIfFalse;
                NotifierErreur(args);
                return false;
            }
            // OK
            return true;
        }


        #endregion
    }
}
