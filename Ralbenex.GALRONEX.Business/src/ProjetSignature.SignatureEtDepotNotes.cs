#region Using Directives
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Ink;

using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Business.ResultTasks;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Common.Xml;
using Ralbenex.Common.PDFNet;
using Ralbenex.GALRONEX.Flux;
using Ralbenex.GALRONEX.LocalDatabase;
using Ralbenex.GALRONEX.Middleware.ClientMicen.Business;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.ServicesModel;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;
using Ralbenex.GALRONEX.Services.DataContracts;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DTO;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
#endregion

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>
    /// Classe principale permettant la gestion d'un dossier 
    /// (chargement, signature, et finalisation)
    /// </summary>
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        /// <summary>
        /// Tâche principale de la classe ProjetSignature qui permet de charger le dossier et de lancer la signature des actes à signer
        /// </summary>
        /// <param name="progression">Vue modèle modal de suivi de progression du chargement du dossier</param>
        /// <returns>Retourne un objet OSFErreurArgs indiquant le résultat de la tâche (OSFError() si une erreur est survenue)</returns>
        /// <remarks>
        /// Un OSFErreurArgs est retourné afin de permettre la fermeture de la vue modal de suivi ainsi que pour fermer l'outil indépendemment de la façon d'exécuter l'outil.
        /// L'usage de Task<OSFErreurArgs> permet d'assurer que l'appelant attend bien la fin de la tâche avant d'évaluer la valeur de retour
        /// </remarks>
        public async Task<OSFErreurArgs> LoadAndSignDossierAsync(ProgressionViewModel progression)
        {
            string errorMessage = string.Empty;
            bool success = true; // On considère que le flux est valide jusqu'à preuve du contraire
            OSFErreurArgs oSFErreurArgs = null;

            // Documents and notes are loaded only when the file has a register chrono. Otherwise
            // the flow goes straight to the remote-session steps.
            if (OSFModel.DossierMicen.ChronoMicen != null)
            {
                // Récupération des documents devant être contenu dans chaque dossier
                // Version asynchrone
                if (success) success = LoadMinuteDeposee(OSFModel, progression);
                // The outcome of GetListeNotes does not change success.
                if (success && OSFModel.DossierMicen.ChargementNotesUtile) GetListeNotes(progression);
                // Notes are downloaded only when copy-generation options exist and do not ignore
                // notes. The null-conditional covers a missing GenerationCopieArgs.
                if (success && OSFModel.DossierMicen.GenerationCopieArgs?.OptionsGenerationCopie != null && !OSFModel.DossierMicen.GenerationCopieArgs.OptionsGenerationCopie.IgnoreNotes) success = DownloadNotes(progression); // Chargement des notes pour ajouter les notes frappées dans la copie que l'on va produire à la fin du dossier
            }

            if (success && OSFModel.DossierMicen.IsActeASignerADistance)
            {
                success = await LireMetadonneesSeanceSignatureADistance();
            }

            // Validation du flux Micen si l'acte n'est pas à signer
            if (success)
            {
                oSFErreurArgs = null;

                //import NF : on a besoin de récupérer la liste des notes à signer (ou mention) pour récupérer les filtres liés aux dossiers en fonction du multi-NF
                if (!OSFModel.DossierMicen.IsActeASigner)
                    oSFErreurArgs = ValideFluxMicenFromOSFAsync(progression);

                // Ne plus quitter la méthode en cas d'erreur, mais utiliser oSFErreurArgs pour traiter à l'extérieur de la méthode
                success = oSFErreurArgs == null;
                // The validation error is dropped once it has set success, and the value returned
                // is rebuilt at the end. A failed validation therefore comes back as the generic
                // unknown-deposit error with an empty message, because errorMessage is only set
                // later by the remote-deed step.
                oSFErreurArgs = null;
            }

            if (success && OSFModel.DossierMicen.IsActeASignerADistance)
            {
                var taskResultBase = await TerminerOuvrirDossierActeADistance(progression);

                success = taskResultBase.Success;
                errorMessage = taskResultBase.ErreurMessage;
            }


            // Notification de l'étape de la séance de signature
            if (success && OSFModel.DossierMicen.IsActeASigner)
            {
                // Only one stage is notified. Session ended takes precedence over signing started,
                // which takes precedence over reading ended; if none of them holds, nothing is
                // sent.
                if (OSFModel.IsSeanceSignatureTerminee())
                    await NotifierFinSeanceSignature();
                else
                {
                    if (OSFModel.SeanceSignatureCommencee)
                        await NotifierSeanceSignatureCommencee();
                    else
                        if (OSFModel.SeanceLectureTerminee)
                        await NotifierFinSeanceLecture();   
                }
            }

            //On met à jour la vue
            progression?.Notify(null);

            // A flow that is still successful here fails anyway when the model is not valid. The
            // error then carries errorMessage, which only the remote-deed step fills.
            if (!success || !OSFModel.IsValide())
            {
                oSFErreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.Undefined, Erreurs.ErreurSignatureDepotMicenInconnu, errorMessage, true);
            }
            else
            {
                // On success the completion event is raised and null is returned. Null is the only
                // success value of this method.
                if (OnDossierCompleted != null)
                    OnDossierCompleted(null, OSFEvent(Evenements.Undefined));
            }

            return oSFErreurArgs;
        }

        /// <summary>
        /// Préparer et déposer la note ou la mention du dossier
        /// </summary>
        /// <param name="progression">Vue modèle modale de suivi de progression d'exécution de l'opération</param>
        public async Task PreparerEtDeposerNoteOuMentionAsync(ProgressionViewModel progression)
        {
            // Nothing is deposited when the model is invalid. A FluxMixte file deposits its
            // mention only once MentionPreteAEtreDeposee is set, and any other project type does
            // nothing.
            if (OSFModel.IsValide())
            {
                // Déposer la note
                if (OSFModel.DossierMicen.TypeProjet == TypeProjetSignature.FluxNote)
                    await PreparerEtDeposerNote(progression);
                else
                    if (OSFModel.DossierMicen.TypeProjet == TypeProjetSignature.FluxMention ||
                        (OSFModel.DossierMicen.TypeProjet == TypeProjetSignature.FluxMixte && OSFModel.MentionPreteAEtreDeposee))
                    await PreparerEtDeposerMention(progression);
            }
        }

        public async Task PreparerEtDeposerNote(ProgressionViewModel progression)
        {
            if (CanSignNote(progression))
            {
                var xmlBase64 = OSFModel.UpdateFluxNoteDepot();

                DeposerNoteRequestViewModel deposerNoteRequestViewModel = new DeposerNoteRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                            xmlBase64,
                                                                            OSFModel.DossierMicen.ChronoMicen,
                                                                            OSFModel.NoteASigner.LibelleNote,
                                                                            OSFModel.UserParametres.Logiciel,
                                                                            OSFModel.DossierMicen.Environnement,
                                                                            OSFModel.DossierMicen.ChronoOffice,
                                                                            OSFModel.NoteASigner.Index,
                                                                            idLra: OSFModel.DossierMicen.NoteDepotArgs.IdentifiantLra
                                                                            );
                // The request view model is disposed only after the post to LRA, which reads its
                // Index, IdentifiantLra and Success.
                using (deposerNoteRequestViewModel)
                {
                    OnServiceRequestView(deposerNoteRequestViewModel, null);

                    // On prévient LRA en cas de sucès comme en cas d'échec
                    await ServicesLRAPostHelper.PostMentionOrNoteSentToMicenAsync(this.BaseAddressLRA, this.ChronoOffice, this.ChronoMicen, deposerNoteRequestViewModel.Index, deposerNoteRequestViewModel.IdentifiantLra, true, customData: this.CustomDataLRA, success: deposerNoteRequestViewModel.Success, cancellationTokenSource: progression);
                }

                // The file is closed only when the deposit succeeded. On failure it stays open,
                // after LRA has been told.
                if(deposerNoteRequestViewModel.Success)
                    await FermerDossier(progression, true);
            }
        }

        public async Task PreparerEtDeposerMention(ProgressionViewModel progression)
        {
            if (CanSignMention(progression, true))
            {
                // This stays false when the serialized mention is blank, so nothing is deposited
                // and the file stays open.
                var success = false;

                OSFModel.UpdateFluxMentionDepot();
                var valeurSerialisePreparee = OSFModel.FluxMentionDepot.MentionDepotBase64NonZippeValue();

                // Flows other than FluxMixte send no executory copy: the copy stays null and the
                // cartouche page stays at -1.
                var minutePrepareeAuFormatBase64 = (string)null;
                var numPageCartoucheCopieExecutoire = -1;
                var destinataireCopieExecutoire = (string)null;

                if (OSFModel.DossierMicen.TypeProjet == TypeProjetSignature.FluxMixte)
                {
                    var copiePrepareeCompletePath = OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath;

                    numPageCartoucheCopieExecutoire = OSFModel.GenerateCopieWindowViewModel.NumPageCartoucheCopieExecutoire;
                    destinataireCopieExecutoire = OSFModel.GenerateCopieWindowViewModel.DestinataireCopieExecutoire;
                    // The prepared copy file is read from disk and sent in base64, along with its
                    // cartouche page and recipient.
                    minutePrepareeAuFormatBase64 = Common.Convert.Base64Helper.ConvertFileToBase64String(copiePrepareeCompletePath, progression);
                }

                // On déclenche l'appel pour déposer la mention si on a une mention à déposer
                // Lors du dépot de mention, on dépose dans le Post (la mention et la copie exécutoire)
                // L'envoi dans le post se fait dans dé déposer la mention liée au dossier (soit la première)
                if (!string.IsNullOrWhiteSpace(valeurSerialisePreparee))
                {
                    success = await DeposerMentionEtNotifierLra(progression, true, this.CustomDataLRA, minuteAuFormatBase64: minutePrepareeAuFormatBase64, numPageCartoucheCopieExecutoire: numPageCartoucheCopieExecutoire, destinataireCopieExecutoire: destinataireCopieExecutoire);
                }

                if (success)
                    await FermerDossier(progression, true);
            }
        }


#if DOUBLON // kept copies: ProjetSignature.SeancesEtNotes.cs LireMetadonneesSeanceSignatureADistance, GetEtatSeanceADistance, TerminerOuvrirDossierActeADistance, RecupererSeanceSignatureNotaireInstrumentaireActeADistance (public, used by the controllers and 012)
        private async Task<bool> LireMetadonneesSeanceSignatureADistance()
        {
            // 1. Récupérer l'état de la séance de signature à distance
            var lireMetadonneesSeanceSignatureRequestRequestViewModel = new LireMetadonneesSeanceSignatureRequestRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, OSFModel.SeanceSignatureADistanceID, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement);
            using (lireMetadonneesSeanceSignatureRequestRequestViewModel)
            {
                OnServiceRequestView(lireMetadonneesSeanceSignatureRequestRequestViewModel, null);

                // A missing or Undefined state leaves the model untouched and returns false, which
                // stops the load in LoadAndSignDossierAsync.
                if (lireMetadonneesSeanceSignatureRequestRequestViewModel.EtatSeance != null && lireMetadonneesSeanceSignatureRequestRequestViewModel.EtatSeance != EtatSeanceSignatureADistance.Undefined)
                {
                    OSFModel.FillFrom(lireMetadonneesSeanceSignatureRequestRequestViewModel);

                    // On Notifie car la séance a un cycle de vie
                    if (OSFModel.RecueilsMeta.DepotsStarted())
                        await NotifierSeanceSignatureCommencee();

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private async Task GetEtatSeanceADistance(ProgressionViewModel progression)
        {
            // Récupérer l'état de la séance associée au microservice de la séance de signature à distance
            var getEtatSeanceADistanceRequestRequestViewModel = new GetEtatSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, OSFModel.SeanceSignatureADistanceID, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement);
            using (getEtatSeanceADistanceRequestRequestViewModel)
            {
                OnServiceRequestView(getEtatSeanceADistanceRequestRequestViewModel, null);

                // A missing or Undefined state shows a message and closes the file instead of
                // updating EtatSeanceSignatureADistance.
                if (getEtatSeanceADistanceRequestRequestViewModel.EtatSeance != null && getEtatSeanceADistanceRequestRequestViewModel.EtatSeance != EtatSeanceSignatureADistance.Undefined)
                {
                    OSFModel.EtatSeanceSignatureADistance = getEtatSeanceADistanceRequestRequestViewModel.EtatSeance.Value;
                }
                else
                {
                    var message = "La récupération de l'état de la séance a échoué. Suite à cet incident, l'Outil de Signature RALBENEX va se fermer.";

                    var messageView = new MessageViewModel()
                    {
                        Message = message,
                        Boutons = MessageViewModel.ActionBoutons.OK
                    };
                    OnMessageView(messageView, null);

                    await FermerDossier(progression, true);
                }
            }
        }

        private async Task<TaskResultBase> TerminerOuvrirDossierActeADistance(ProgressionViewModel progression)
        {
            // This starts as success so that a deed needing neither step goes through.
            var taskResultBase = new TaskResultBase();
            taskResultBase.SetSuccess();

            if (OSFModel.DoRecupererRecueilSignatureNotaireParticipantActeADistance)
            {
                string logCertificatErreur = string.Empty;
                // On failure the certificate log becomes the error message, and the instrumenting
                // notary's session is not fetched.
                if (!RecupererRecueilSignatureNotaireParticipantActeADistance(out logCertificatErreur))
                {
                    taskResultBase.SetError(logCertificatErreur);
                    return taskResultBase;
                }
            }

            // This result replaces the default, so its success or error decides the outcome.
            if (OSFModel.DoRecupererSeanceSignatureNotaireInstrumentaireActeADistance)
            {
                taskResultBase = await RecupererSeanceSignatureNotaireInstrumentaireActeADistance(progression);
            }

            return taskResultBase;
        }

        private async Task<TaskResultBase> RecupererSeanceSignatureNotaireInstrumentaireActeADistance(ProgressionViewModel progression)
        {
            // The exchange-proofs XML is sent together with its length.
            var recupererSeanceSignatureActeADistanceRequestViewModel = new RecupererSeanceSignatureActeADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                OSFModel.RecueilsMeta.PreuvesEchanges.EchangesDistancesXML, OSFModel.RecueilsMeta.PreuvesEchanges.EchangesDistancesXML.Length,
                OSFModel.SeanceSignatureADistanceID,
                OSFModel.NotaireInstrumentaireResponsableConsultation.NomComplet, OSFModel.NotaireInstrumentaireResponsableConsultation.TypeProfession,
                OSFModel.NotaireInstrumentaireInstrumentaire.NomComplet, OSFModel.NotaireInstrumentaireInstrumentaire.TypeProfession,
                OSFModel.UserParametres.Logiciel,
                OSFModel.DossierMicen.Environnement);
            using (recupererSeanceSignatureActeADistanceRequestViewModel)
            {
                OnServiceRequestView(recupererSeanceSignatureActeADistanceRequestViewModel, null);

                // The service's error message is carried back to LoadAndSignDossierAsync and ends
                // up in the returned load error.
                if (!recupererSeanceSignatureActeADistanceRequestViewModel.Success)
                {
                    return new TaskResultBase()
                    {
                        Success = false,
                        ErreurMessage = recupererSeanceSignatureActeADistanceRequestViewModel.ErreurMessage
                    };
                }

                // Failures while attaching and filling the model are only traced. The method still
                // returns success, so the caller goes on with whatever the model holds.
                try
                {
                    //Application du rattachement
                    recupererSeanceSignatureActeADistanceRequestViewModel.ApplyRattachement(OSFModel.NotaireInstrumentaireIndex);
                    OSFModel.FillFrom(recupererSeanceSignatureActeADistanceRequestViewModel, this.OSFModel.PdfDossier.PdfSignatures);
                }
                catch (Exception e)
                {
                    TraceHelper.TraceException(e);
                }
            }

            return new TaskResultBase()
            {
                Success = true,
                ErreurMessage = string.Empty
            };
        }
#endif
    }
}
