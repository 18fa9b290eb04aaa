using System;
using System.Threading.Tasks;
using System.ComponentModel;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Preferences;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Services.DTO.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        #region Méthodes - GetAttestationSignatureNote

        public async Task GetAttestationSignatureNoteAsync(ViewModel.GetAttestationSignatureNoteViewModel viewModel)
        {
            // Each request object is disposed when the block ends. Success and ServiceReponse are
            // read right after OnServiceRequestView returns, so that call must have finished the
            // exchange by then.
            using (GetAttestationSignatureNoteRequestViewModel rq = new GetAttestationSignatureNoteRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                                    viewModel.ChronoMicen,
                                                                                                                    viewModel.Index,
                                                                                                                    viewModel.UserParametres.Logiciel,
                                                                                                                    viewModel.Environnement))
            {
                OnServiceRequestView(rq, default);

                // On failure only ErreurMessage is set. Attestation keeps its previous value.
                if (rq.Success)
                {
                    var rp = rq.ServiceReponse as GetAttestationSignatureNoteResponse;

                    viewModel.Attestation = rp.ReponseDTO.Preuve;

                    viewModel.ErreurMessage = default;
                }
                else
                {
                    viewModel.ErreurMessage = $"La récupération de l'attestation de signature de la note d'information n° {viewModel.Index} sur l'acte Micen {viewModel.ChronoMicen} a échoué.";
                }
            }
        }
        #endregion

        #region Méthodes - GetAttestationSignatureMention

        public async Task GetAttestationSignatureMentionAsync(ViewModel.GetAttestationSignatureMentionViewModel viewModel)
        {
            using (GetAttestationSignatureActeOuMentionSpecifiqueRequestViewModel rq = new GetAttestationSignatureActeOuMentionSpecifiqueRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                                                                        viewModel.ChronoMicen,
                                                                                                                                                        viewModel.Index,
                                                                                                                                                        viewModel.UserParametres.Logiciel,
                                                                                                                                                        viewModel.Environnement))
            {
                OnServiceRequestView(rq, default);

                if (rq.Success)
                {
                    var rp = rq.ServiceReponse as GetAttestationSignatureActeOuMentionSpecifiqueResponse;

                    viewModel.Attestation = rp.ReponseDTO.Preuve;

                    viewModel.ErreurMessage = default;
                }
                else
                {
                    viewModel.ErreurMessage = $"La récupération de l'attestation de signature de la mention n° {viewModel.Index} sur l'acte Micen {viewModel.ChronoMicen} a échoué.";
                }
            }
        }
        #endregion

        #region Méthodes - GetEtatNote

        public async Task GetEtatNoteAsync(ViewModel.GetEtatNoteViewModel viewModel)
        {
            using (GetEtatNoteRequestViewModel rq = new GetEtatNoteRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                           viewModel.ChronoMicen,
                                                                                           viewModel.UserParametres.Logiciel,
                                                                                           viewModel.Environnement,
                                                                                           viewModel.Index))
            {
                OnServiceRequestView(rq, default);

                if (rq.Success)
                {
                    var rp = rq.ServiceReponse as GetEtatNoteResponse;

                    // The call succeeded but the response is not of the expected type, so the
                    // state is set to Erreur rather than left unchanged.
                    if (rp == null)
                    {
                        viewModel.EtatMicen = EtatMicen.Erreur;

                        viewModel.ErreurMessage = $"Le service s'est exécuté mais n'a pas fourni l'état de la note n° {viewModel.Index}";
                    }
                    else
                    {
                        // Converts the service state to the local EtatMicen enumeration.
                        viewModel.EtatMicen = rp.EtatMicen.ToEtatMicen();

                        viewModel.ErreurMessage = default;
                    }
                }
                else
                {
                    // Unlike the attestation and list methods, a failed call also resets the
                    // state, to Erreur.
                    viewModel.EtatMicen = EtatMicen.Erreur;

                    viewModel.ErreurMessage = $"La récupération de l'état de la note n° {viewModel.Index} a échoué car l'exécution du service concerné n'a pas réussi.";
                }
            }
        }
        #endregion

        #region Méthodes - GetEtatMention

        public async Task GetEtatMentionAsync(ViewModel.GetEtatMentionViewModel viewModel)
        {
            using (GetEtatMentionRequestViewModel rq = new GetEtatMentionRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                 viewModel.ChronoMicen,
                                                                                                 viewModel.UserParametres.Logiciel,
                                                                                                 viewModel.Environnement,
                                                                                                 viewModel.Index))
            {
                OnServiceRequestView(rq, default);

                if (rq.Success)
                {
                    var rp = rq.ServiceReponse as GetEtatMentionResponse;

                    // Same handling as for notes: a response of another type yields Erreur with
                    // its own message.
                    if (rp == null)
                    {
                        viewModel.EtatMicen = EtatMicen.Erreur;

                        viewModel.ErreurMessage = $"Le service s'est exécuté mais n'a pas fourni l'état de la mention n° {viewModel.Index}";
                    }
                    else
                    {
                        viewModel.EtatMicen = rp.EtatMicen.ToEtatMicen();

                        viewModel.ErreurMessage = default;
                    }
                }
                else
                {
                    // A failed call sets the state to Erreur.
                    viewModel.EtatMicen = EtatMicen.Erreur;

                    viewModel.ErreurMessage = $"La récupération de l'état de la mention n° {viewModel.Index} a échoué car l'exécution du service concerné n'a pas réussi.";
                }
            }
        }
        #endregion

        #region Méthodes - GetListeNotes

        public async Task GetListeNotesAsync(GetListeNotesViewModel viewModel)
        {
            using (GetListeNotesRequestViewModel rq = new GetListeNotesRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                         viewModel.ChronoMicen,
                                                                                         viewModel.UserParametres.Logiciel,
                                                                                         viewModel.Environnement))
            {
                // On failure, Liste keeps its previous content and only ErreurMessage changes.
                OnServiceRequestView(rq, default);

                if (rq.Success)
                {
                    var rp = rq.ServiceReponse as GetListeNotesResponse;

                    viewModel.Liste = rp.Liste;

                    viewModel.ErreurMessage = default;
                }
                else
                {
                    viewModel.ErreurMessage = $"La récupération de la liste des notes d'information sur l'acte Micen {viewModel.ChronoMicen} a échoué.";
                }
            }
        }
        #endregion

        #region Méthodes - GetCopieNote

        public async Task GetCopieNoteAsync(ViewModel.GetCopieNoteViewModel viewModel)
        {
            if (!string.IsNullOrWhiteSpace(viewModel.ChronoMicen) && !string.IsNullOrWhiteSpace(viewModel.Index))
            {
                // The cache is keyed by environment, chrono and index, and is only tried when both
                // chrono and index are non-blank. Otherwise the service request is sent with the
                // values as they are.
                var Reponse = GetCopieNoteResponse.LoadFromCache(viewModel.Environnement, viewModel.ChronoMicen, viewModel.Index);

                if (Reponse != null)
                {
                    // A cache hit returns without any service call.
                    viewModel.NoteBase64 = Reponse.NoteBase64();

                    viewModel.ErreurMessage = default;

                    return;
                }
            }

            using (GetCopieNoteRequestViewModel rq = new GetCopieNoteRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                    viewModel.ChronoMicen,
                                                                                    viewModel.Index,                                                                                          
                                                                                    $"Récupération note n° {viewModel.Index}",
                                                                                    viewModel.UserParametres.Logiciel,
                                                                                    viewModel.Environnement))
            {
                OnServiceRequestView(rq, default);
                
                if (rq.Success)
                {
                    var rp = rq.ServiceReponse as GetCopieNoteResponse;

                    // The note is exposed as Base64 text, in the same form as on the cache path.
                    viewModel.NoteBase64 = rp.NoteBase64();

                    viewModel.ErreurMessage = default;
                }
                else
                {
                    viewModel.ErreurMessage = $"La récupération de la note d'information n° {viewModel.Index} sur l'acte Micen {viewModel.ChronoMicen} a échoué.";
                }
            }
        }
        #endregion

        #region Méthodes - GetAnnuaireOffices

        public async Task SelectMembreOfficeAsync(SelectMembreOfficeViewModel selectMembreOfficeViewmodel)
        {
            // Raises the selection event with the view model as sender. With no subscriber nothing
            // happens.
            OnSelectMembreOffice?.Invoke(selectMembreOfficeViewmodel, default);
        }

        /// <summary>
        /// The cache is only consulted for a non-blank department. A hit returns at once without
        /// any service call, while a miss or a blank department goes to the services.
        /// </summary>
        public async Task GetAnnuaireOfficesLocaliseAsync(GetAnnuaireOfficesViewModel annuaireViewModel)
        {
            if (!string.IsNullOrWhiteSpace(annuaireViewModel.Departement))
            {
                // The cache holds the detailed directory type, the same type the second request of
                // the service path produces.
                var Reponse = GetAnnuaireOfficeInfosResponse.LoadFromCache(annuaireViewModel.Departement);

                if (Reponse != null)
                {
                    annuaireViewModel.Annuaire = Reponse.Annuaire;

                    annuaireViewModel.ErreurMessage = default;

                    return;
                }
            }

            await GetAnnuaireOfficesLocaliseDepuisServicesAsync(annuaireViewModel);
        }

        /// <summary>
        /// Two-step lookup: first the offices of the department, then their details by Crpcen code.
        /// A blank department sets an error and sends no request.
        /// </summary>
        public async Task GetAnnuaireOfficesLocaliseDepuisServicesAsync(GetAnnuaireOfficesViewModel annuaireViewModel)
        {
            if (string.IsNullOrWhiteSpace(annuaireViewModel.Departement))
            {
                annuaireViewModel.ErreurMessage = "La récupération de l'annuaire des offices localisé a échoué car il faut indiqué un département ou un crpcen.";

                return;
            }
            using (GetAnnuaireOfficesRequestViewModel rq = new GetAnnuaireOfficesRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                   annuaireViewModel.Departement)) 
            {
                OnServiceRequestView(rq, default);

                if (rq.Success)
                {
                    // The null-conditional access below gives a null Annuaire if the response is
                    // of another type, and the check after this block then stops the lookup.
                    var reponse = rq.ServiceReponse as Modele.ServicesModel.MinutierParameters.AnnuaireOffices.GetAnnuaireOfficesResponse;

                    annuaireViewModel.Annuaire = reponse?.Annuaire;

                    annuaireViewModel.ErreurMessage = default;
                }
                else
                {
                    annuaireViewModel.ErreurMessage = $"La récupération de l'annuaire des offices localisé a échoué.";
                    // Stops before the details request, since there is no list of Crpcen codes to
                    // send.
                    return;
                }
            }

            // An absent or empty office list ends the lookup here without the second request.
            // ErreurMessage stays cleared, and Annuaire keeps whatever the first call returned,
            // possibly null.
            if (annuaireViewModel?.Annuaire == null || 
                annuaireViewModel.Annuaire.Liste == null || 
                !annuaireViewModel.Annuaire.Liste.Any())
                return;

            Annuaire annuaire = new Annuaire();

            List<string> Crpcens = new List<string>();

            // Collects one Crpcen per office in list order, duplicates included. Every office is
            // expected to carry an OfficeDescription.
            foreach (OfficeNotariale office in annuaireViewModel.Annuaire.Liste)
            {
                Crpcens.Add(office.OfficeDescription.Crpcen);
            }
            using (GetAnnuaireOfficeInfosRequestViewModel rqInfos = new GetAnnuaireOfficeInfosRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                               annuaireViewModel.Departement,
                                                                                                               Crpcens))
            {
                OnServiceRequestView(rqInfos, default);

                if (rqInfos.Success)
                {
                    var reponse = rqInfos.ServiceReponse as GetAnnuaireOfficeInfosResponse;

                    // The detailed directory replaces the whole list from the first call.
                    // ErreurMessage was already cleared after that first call.
                    annuaireViewModel.Annuaire = reponse.Annuaire;
                }
                else
                {
                    // When the details request fails, Annuaire still holds the plain list from the
                    // first call, so callers must check ErreurMessage before trusting it.
                    annuaireViewModel.ErreurMessage = $"La récupération des informations sur les offices présents dans l'annuaire localisé a échoué.";
                    return;
                }
            }
        }
        #endregion

        #region Méthodes - Initialisation de la séance à distance auprès du service LRA

        public async Task InitialiserSeanceADistanceAsync(InitialiserSeanceADistanceViewModel viewModel)
        {
            // The key is checked before any request is built. On refusal, IdSeance is reset so
            // callers can test it alone, and the reason is appended to the message.
            if (!CleValidePourInitialiserSeanceSignatureADistance(viewModel.CrpcenNotaireInstrumentaire, out var message))
            {
                viewModel.IdSeance = null;

                // Uses this instance's ChronoOffice, not a value from the view model.
                viewModel.ErreurMessage = $"L'initialisation de la séance de signatures à distance de l"+
                                          $"'acte {ChronoOffice} a échoué. {message}.";

                return;
            }
            using (InitialiserSeanceADistanceRequestViewModel rq = new InitialiserSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                        viewModel.UserParametres.Logiciel,
                                                                                                        viewModel.Environnement,
                                                                                                        viewModel.InitialisationSeance))
            {
                OnServiceRequestView(rq, default);

                if (rq.Success)
                {
                    var rp = rq.ServiceReponse as InitialiserSeanceSignatureResponse;

                    // A successful call without a DTO is still treated as a failure, with no
                    // session id.
                    if (rp?.ReponseDTO != null)
                    {
                        viewModel.IdSeance = rp.ReponseDTO.IdSeance;

                        viewModel.ErreurMessage = default;
                    }
                    else
                    {
                        viewModel.IdSeance = null;

                        viewModel.ErreurMessage = $"L'initialisation de la séance de signatures à distance de l'acte {ChronoOffice} a échoué. Le service n'a pas retourné l'id de séance créé.";
                    }
                }
                else
                {
                    // Every failing path leaves IdSeance null.
                    viewModel.IdSeance = null;

                    // The detail messages are appended after this text. For example, with a
                    // service message "Délai dépassé" and a structured message "Refus", the result
                    // ends with "a échoué. Délai dépassé. Refus".
                    string Message = $"L'initialisation de la séance de signatures à distance de l'acte {ChronoOffice} a échoué. ";
                    
                    if (!string.IsNullOrWhiteSpace(rq?.ServiceReponse?.Message)) 
                        Message += rq?.ServiceReponse?.Message;

                    if (!string.IsNullOrWhiteSpace(rq?.ServiceReponse?.ReponseMessageStructure?.Message))
                    {
                        // Inserts a separator only when the text so far does not already end with
                        // a period.
                        if (!Message.EndsWith(".")) Message += ". ";

                        Message += rq?.ServiceReponse?.ReponseMessageStructure?.Message; 
                    }
                    viewModel.ErreurMessage = Message;
                }
            }
        }
        #endregion

#if DOUBLON // kept copy: ProjetSignature.Controllers.cs (its view model has SeanceId/Etat)
        #region Méthodes - GetEtatSeanceADistance

        public async Task GetEtatSeanceADistanceAsync(GetEtatSeanceADistanceViewModel viewModel)
        {
            // The session to query is identified by viewModel.EtatSeance, whose IdSeance also
            // appears in the error messages.
            using (GetEtatSeanceADistanceRequestViewModel rq = new GetEtatSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                                 viewModel.UserParametres.Logiciel,
                                                                                                                 viewModel.Environnement,
                                                                                                                 viewModel.EtatSeance))
            {
                OnServiceRequestView(rq, default);

                if (rq.Success)
                {
                    // If the response is not a GetEtatSeanceSignatureResponse, nothing is written.
                    // EtatMicen and ErreurMessage keep their previous values despite the success.
                    if (rq.ServiceReponse is GetEtatSeanceSignatureResponse rp)
                    {
                        if (rp.ReponseDTO == null)
                        {
                            viewModel.EtatMicen = EtatMicen.Erreur;

                            viewModel.ErreurMessage = $"Le service ne fournie pas l'état de la séance de signatures à distance id={viewModel.EtatSeance.IdSeance}";
                        }
                        else
                        {
                            // The state sits two levels deep in the DTO and is mapped to the local
                            // EtatMicen enumeration.
                            viewModel.EtatMicen = rp.ReponseDTO.EtatSeance.EtatSeance.ToEtatMicen();

                            viewModel.ErreurMessage = default;
                        }
                    }
                }
                else
                {
                    viewModel.EtatMicen = EtatMicen.Erreur;

                    viewModel.ErreurMessage = $"La récupération de l'état de la séance de signatures à distance id={viewModel.EtatSeance.IdSeance} a échoué car l'exécution du service concerné n'a pas réussi.";
                }
            }
        }
        #endregion
#endif
    }
}
