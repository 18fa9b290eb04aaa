using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AAE = Ralbenex.GALRONEX.Modele.Enumerations;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.WCFContract
{
    /// <summary>
    /// One service object serves every caller and WCF runs one call at a time on it, so checks and
    /// updates on the shared ProjetSignature.Instance state never interleave between two requests.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public partial class SignatureContractService : ISignatureContract
    {
        public async Task<PingContractReponse> PingAsync(PingContractParameter parameter)
        {
            PingContractReponse reponse = new PingContractReponse();

            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            }
            else if (ProjetSignature.Instance.StatutBusiness != AAE.E_StatutBusiness.Ping)
            {
                reponse.SetError($"L'application est occupée, elle ne peut pas répondre pour le moment. ({ProjetSignature.Instance.StatutBusiness.ToString()})");
            }
            else
            {
                // The new event is set before the awaited PingAsync, so the ping always starts
                // from an empty pending event rather than one left by an earlier request.
                ProjetSignature.Instance.EvenementSuivant = new EventArgs();  // Permet de dépiler le précédent état de l'épée de Damoclès
                // The notification base address supplied by the caller is passed on here, so later
                // notifications go to the address from the most recent successful ping.
                await ProjetSignature.Instance.PingAsync(ProjetSignature.Instance.Progression, parameter.BaseAddressNotificationOSF);
                reponse.SetSuccess();
            }

            return reponse;
        }

        #region Configuration OSF

        /// <summary>
        /// The body has no await, so the task is already complete when it is returned. Any launch
        /// failure is reported later, not in this reply.
        /// </summary>
        public async Task<OuvrirConfigurationOSFContractReponse> OuvrirConfigurationOSFAsync(OuvrirConfigurationOSFContractParameter parameter)
        {
            var reponse = new OuvrirConfigurationOSFContractReponse();

            if (parameter == null)
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            else
            {
                // On déporte le lancer du OSF pour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Si le OSF ne parvient pas à se lancer (intégrité, etc) ça sera traité dans la réponse à la méthode ResultInitProcessSignature.
                ProjetSignature.Instance.LaunchConfigurationOSF();

                reponse.SetSuccess();
            }
            return reponse;
        }

        #endregion Configuration OSF

        #region Gestion des dossiers

        public async Task<ContractReponseBase> GetCopieSimpleIntegraleAsync(OuvrirDossierContractParameter parameter)
        {
            var reponse = new ContractReponseBase();

            string MessageError = null;

            if (parameter == null)
                MessageError = "Les paramètres du service ne sont pas définis.";
            else if (ProjetSignature.Instance.ChronoOffice != null && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
                MessageError = "Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant de demander une copie simple intégrale";

            // MessageError stays null on the accepted path, so success depends only on no check
            // above having set a message.
            if (!string.IsNullOrWhiteSpace(MessageError))
            {
                reponse.SetError(MessageError);
            }
            else
            {
                // The user parameters are not checked here, unlike in ValiderActeASigner, so a
                // null UserParametres reaches the view model unchanged.
                var viewModel = new GetCopieSimpleIntegraleViewModel(parameter.DossierMicenParametres, parameter.UserParametres, parameter.CustomDataLRA);

                // On déporte l'ouverture du dossier pour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Le chrono renvoyé sera traité dans la réponse à la méthode GetChronoMicen
                ProjetSignature.Instance.GetCopieSimpleIntegrale(ProjetSignature.Instance.Progression, viewModel);

                reponse.SetSuccess();
            }
            return reponse;
        }

        public async Task<ContractReponseBase> OuvrirDossierAsync(OuvrirDossierContractParameter parameter)
        {
            var reponse = new ContractReponseBase();

            if (parameter == null)
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            else
            {
                // An absent offline flag is treated as online, so the case file is opened in
                // connected mode unless the caller asks otherwise.
                var horsConnexion = parameter?.OSFHorsConnexion ?? false;

                // On déporte l'ouverture du dossier pour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Le chrono renvoyé sera traité dans la réponse à la méthode GetChronoMicen
                ProjetSignature.Instance.OuvrirDossierOSFAsync(parameter?.DossierMicenKeyParametres, parameter?.DossierMicenParametres, parameter?.UserParametres, horsConnexion, parameter.CustomDataLRA, ProjetSignature.Instance.Progression);

                reponse.SetSuccess();
            }
            return reponse;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Validation.cs is kept
        public async Task<FermerDossierContractReponse> FermerDossierAsync(FermerDossierContractParameter  parameter)
        {
            var reponse = new FermerDossierContractReponse();

            if (parameter == null)
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            else if (parameter.ChronoMiCen == null)
                reponse.SetError("Le ChronoMiCen du dossier n'est pas défini. La fermeture du dossier est impossible.");
            else
            {
                // On déporte la fermeture du dossier pour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Si la fermeture du dossier ne se passse pas bien, ça sera traité dans la réponse au Ping par l'intégrateur
                ProjetSignature.Instance.CloseDossierOSFAsync(parameter.ChronoMiCen as ChronoMiCen, parameter.ResultatOSF as ResultatFermetureOSF, ProjetSignature.Instance.Progression);

                // Success only means the close was handed off. It does not mean the case file is
                // closed.
                reponse.SetSuccess();
            }
            return reponse;
        }
#endif

        public async Task<ValiderActeASignerContractReponse> ValiderActeASignerAsync(OuvrirDossierContractParameter parameter)
        {
            // The response is built before validation so that even an error reply echoes the
            // caller's ChronoOffice and CustomDataLRA. Both are null when the parameter is
            // missing.
            var reponse = new ValiderActeASignerContractReponse(parameter?.ChronoOffice, parameter?.CustomDataLRA);

            // The checks run in this order. The parameter comes first, then the case file already
            // open, then the user. A request for a different case file is therefore rejected
            // before its user parameters are looked at.
            if (parameter == null)
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            else if (ProjetSignature.Instance.ChronoOffice != null && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
                reponse.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant d'en valider un autre.");
            else if (parameter.UserParametres == null)
                reponse.SetError("Les paramètres de l'utilisateur du service ne sont pas définis. Or, ce paramètre est indispensable pour connaître le logiciel qui appelle la méthode.");
            else
            {
                // The notification base address travels inside the view model, so this validation
                // can notify an address other than the one given at the last ping.
                var viewModel = new ValiderActeASignerViewModel(parameter.CustomDataLRA, parameter.DossierMicenParametres, parameter.UserParametres, parameter.BaseAddressNotificationOSF);

                // On déporte l'ouverture du dossier paour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Le chrono renvoyé sera traité dans la réponse à la méthode GetChronoMicen
                ProjetSignature.Instance.ValiderActeASigner(ProjetSignature.Instance.Progression, viewModel);

                reponse.SetSuccess();
            }
            return reponse;
        }
#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Validation.cs is kept
        /// <summary>
        /// This operation and the ones that follow always reply with an error whatever the input,
        /// even a null parameter. Callers must read the error flag rather than expect a fault.
        /// </summary>
        public async Task<ValiderCopieExecutoireContractReponse> ValiderCopieExecutoireAsync(OuvrirDossierContractParameter parameter)
        {
            var response = new ValiderCopieExecutoireContractReponse(parameter?.ChronoOffice, null, parameter?.CustomDataLRA);
            response.SetError("La méthode ValiderCopieExecutoire n'est pas implementée.");
            return response;
        }
#endif
#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Validation.cs is kept
        public async Task<ValiderMentionASignerContractReponse> ValiderMentionASignerAsync(OuvrirDossierContractParameter parameter)
        {
            var response = new ValiderMentionASignerContractReponse();
            response.SetError("La méthode ValiderMentionASigner n'est pas implementée.");
            return response;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Validation.cs is kept
        public async Task<ValiderNoteASignerContractReponse> ValiderNoteASignerAsync(OuvrirDossierContractParameter parameter)
        {
            var response = new ValiderNoteASignerContractReponse();
            response.SetError("La méthode ValiderNoteASigner n'est pas implementée.");
            return response;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Validation.cs is kept
        /// <summary>
        /// The comments above send callers to GetChronoMicen for the returned chrono, but this
        /// operation always answers with an error.
        /// </summary>
        public async Task<GetChronoMicenContractReponse> GetChronoMicenAsync(GetChronoMicenContractParameter parameter)
        {
            var response = new GetChronoMicenContractReponse();
            response.SetError("La méthode GetChronoMicen n'est pas implementée.");
            return response;
        }
#endif

        #endregion Gestion des dossiers

        #region Actions Module Notaire

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<AnnulerSignatureNotaireContractReponse> AnnulerSignatureNotaireAsync(AnnulerSignatureNotaireContractParameter parameter)
        {
            var reponse = new AnnulerSignatureNotaireContractReponse();
            reponse.SetError("La méthode AnnulerSignatureNotaireAsync n'est pas implementée.");
            return reponse;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<SearchActeContractReponse> SearchActeAsync(SearchActeContractParameter parameter)
        {
            var reponse = new SearchActeContractReponse();
            reponse.SetError("La méthode SearchActeAsync n'est pas implementée.");
            return reponse;
        }
#endif
        #endregion Actions Module Notaire

        #region Actions Module Salariés

        #region Impression Preuve de dépôt

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<GetPreuveDepotActeContractReponse> GetPreuveDepotActeAsync(GetPreuveDepotActeContractParameter parameter)
        {
            var reponse = new GetPreuveDepotActeContractReponse();
            reponse.SetError("La méthode GetPreuveDepotActeAsync n'est pas implementée.");
            return reponse;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<GetAttestationSignatureActeContractReponse> GetAttestationSignatureActeAsync(GetAttestationSignatureActeContractParameter parameter)
        {
            var reponse = new GetAttestationSignatureActeContractReponse();
            reponse.SetError("La méthode GetAttestationSignatureActeAsync n'est pas implementée.");
            return reponse;
        }
#endif
        #endregion Impression Preuve de dépôt

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<GetAnnuaireOfficesContractReponse> GetAnnuaireOfficesAsync(GetAnnuaireOfficesContractParameter parameter)
        {
            var reponse = new GetAnnuaireOfficesContractReponse();
            reponse.SetError("La méthode GetAnnuaireOfficesAsync n'est pas implementée.");
            return reponse;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<SelectMembreOfficeContractReponse> SelectMembreOfficeAsync(SelectMembreOfficeContractParameter parameter)
        {
            var reponse = new SelectMembreOfficeContractReponse();
            reponse.SetError("La méthode SelectMembreOfficeAsync n'est pas implementée.");
            return reponse;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<MoveActeContractReponse> MoveActeAsync(MoveActeContractParameter parameter)
        {
            var reponse = new MoveActeContractReponse();
            reponse.SetError("La méthode MoveActeAsync n'est pas implementée.");
            return reponse;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        public async Task<ListeSeancesSignatureADistanceContractReponse> ListeSeancesSignatureADistanceAsync(ListeSeancesSignatureADistanceContractParameter parameter)
        {
            var reponse = new ListeSeancesSignatureADistanceContractReponse();
            reponse.SetError("La méthode ListeSeancesSignatureADistanceAsync n'est pas implementée.");
            return reponse;
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        public async Task<InitialiserSeanceADistanceContractReponse> InitialiserSeanceADistanceAsync(InitialiserSeanceADistanceContractParameter parameter)
        {
            var reponse = new InitialiserSeanceADistanceContractReponse();
            reponse.SetError("La méthode InitialiserSeanceADistanceAsync n'est pas implementée.");
            return reponse;
        }
#endif
        #endregion Actions Module Salarié

        #region Gestion de la notation

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        public async Task<GetListeNotesContractReponse> GetListeNotesAsync(GetListeNotesContractParameter parameter)
        {
            var reponse = new GetListeNotesContractReponse();
            reponse.SetError("La méthode GetListeNotesAsync n'est pas implementée.");
            return reponse;
        }
#endif
        #endregion Gestion de la notation

        #region Synchrone

        /// <summary>
        /// The synchronous contract blocks on the asynchronous version. Because a ping awaits the
        /// business layer, this call does not return until that work finishes.
        /// </summary>
        public PingContractReponse Ping(PingContractParameter parameter)
        {
           return PingAsync(parameter).Result;
        }

        /// <summary>
        /// This copies the asynchronous version instead of waiting on it. Any change to the
        /// validation or messages must be made in both places, or the two endpoints will answer
        /// differently.
        /// </summary>
        public OuvrirConfigurationOSFContractReponse OuvrirConfigurationOSF(OuvrirConfigurationOSFContractParameter parameter)
        {
            var reponse = new OuvrirConfigurationOSFContractReponse();

            if (parameter == null)
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            else
            {
                // On déporte le lancer du OSF pour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Si le OSF ne parvient pas à se lancer (intégrité, etc) ça sera traité dans la réponse à la méthode ResultInitProcessSignature.
                ProjetSignature.Instance.LaunchConfigurationOSF();

                reponse.SetSuccess();
            }
            return reponse;
        }

        #region Gestion des dossiers

        /// <summary>
        /// This is a line-for-line copy of GetCopieSimpleIntegraleAsync, kept separate so the
        /// synchronous endpoint has no task to wait on. The two must stay in step.
        /// </summary>
        public ContractReponseBase GetCopieSimpleIntegrale(OuvrirDossierContractParameter parameter)
        {
            var reponse = new ContractReponseBase();

            string MessageError = null;

            if (parameter == null)
                MessageError = "Les paramètres du service ne sont pas définis.";
            else if (ProjetSignature.Instance.ChronoOffice != null && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
                MessageError = "Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant de demander une copie simple intégrale";

            if (!string.IsNullOrWhiteSpace(MessageError))
            {
                reponse.SetError(MessageError);
            }
            else
            {
                var viewModel = new GetCopieSimpleIntegraleViewModel(parameter.DossierMicenParametres, parameter.UserParametres, parameter.CustomDataLRA);

                // On déporte l'ouverture du dossier pour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Le chrono renvoyé sera traité dans la réponse à la méthode GetChronoMicen
                ProjetSignature.Instance.GetCopieSimpleIntegrale(ProjetSignature.Instance.Progression, viewModel);

                reponse.SetSuccess();
            }
            return reponse;
        }

        /// <summary>
        /// This mirrors OuvrirDossierAsync. The offline default and the absence of a check on the
        /// open case file must match that version.
        /// </summary>
        public ContractReponseBase OuvrirDossier(OuvrirDossierContractParameter parameter)
        {
            var reponse = new ContractReponseBase();

            if (parameter == null)
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            else
            {
                var horsConnexion = parameter?.OSFHorsConnexion ?? false;

                // On déporte l'ouverture du dossier pour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Le chrono renvoyé sera traité dans la réponse à la méthode GetChronoMicen
                ProjetSignature.Instance.OuvrirDossierOSFAsync(parameter?.DossierMicenKeyParametres, parameter?.DossierMicenParametres, parameter?.UserParametres, horsConnexion, parameter.CustomDataLRA, ProjetSignature.Instance.Progression);

                reponse.SetSuccess();
            }
            return reponse;
        }

        /// <summary>
        /// Waiting on the asynchronous version is enough here, because that method completes
        /// without awaiting anything and the close itself is handed off.
        /// </summary>
        public FermerDossierContractReponse FermerDossier(FermerDossierContractParameter parameter)
        {
            return FermerDossierAsync(parameter).Result;
        }

        /// <summary>
        /// This mirrors ValiderActeASignerAsync, including the order of the checks and the echo of
        /// ChronoOffice and CustomDataLRA in the reply. Changes must be applied to both.
        /// </summary>
        public ValiderActeASignerContractReponse ValiderActeASigner(OuvrirDossierContractParameter parameter)
        {
            var reponse = new ValiderActeASignerContractReponse(parameter?.ChronoOffice, parameter?.CustomDataLRA);

            if (parameter == null)
                reponse.SetError("Les paramètres du service ne sont pas définis.");
            else if (ProjetSignature.Instance.ChronoOffice != null && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
                reponse.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant d'en valider un autre.");
            else if (parameter.UserParametres == null)
                reponse.SetError("Les paramètres de l'utilisateur du service ne sont pas définis. Or, ce paramètre est indispensable pour connaître le logiciel qui appelle la méthode.");
            else
            {
                var viewModel = new ValiderActeASignerViewModel(parameter.CustomDataLRA, parameter.DossierMicenParametres, parameter.UserParametres, parameter.BaseAddressNotificationOSF);

                // On déporte l'ouverture du dossier paour pouvoir réellement utiliser le service web à 100% (pas d'attente)
                // Le chrono renvoyé sera traité dans la réponse à la méthode GetChronoMicen
                ProjetSignature.Instance.ValiderActeASigner(ProjetSignature.Instance.Progression, viewModel);

                reponse.SetSuccess();
            }
            return reponse;
        }

        /// <summary>
        /// The synchronous wrappers for the unimplemented operations return the same error reply as
        /// their asynchronous versions, because those tasks are already complete.
        /// </summary>
        public ValiderCopieExecutoireContractReponse ValiderCopieExecutoire(OuvrirDossierContractParameter parameter)
        {
            return ValiderCopieExecutoireAsync(parameter).Result;
        }

        public ValiderMentionASignerContractReponse ValiderMentionASigner(OuvrirDossierContractParameter parameter)
        {
            return ValiderMentionASignerAsync(parameter).Result;
        }

        public ValiderNoteASignerContractReponse ValiderNoteASigner(OuvrirDossierContractParameter parameter)
        {
            return ValiderNoteASignerAsync(parameter).Result;
        }

        public GetChronoMicenContractReponse GetChronoMicen(GetChronoMicenContractParameter parameter)
        {
            return GetChronoMicenAsync(parameter).Result;
        }

        #endregion Gestion des dossiers

        #region Actions Module Notaire

        public AnnulerSignatureNotaireContractReponse AnnulerSignatureNotaire(AnnulerSignatureNotaireContractParameter parameter)
        {
            return AnnulerSignatureNotaireAsync(parameter).Result;
        }

        public SearchActeContractReponse SearchActe(SearchActeContractParameter parameter)
        {
            return SearchActeAsync(parameter).Result;
        }
        #endregion Actions Module Notaire

        #region Actions Module Salariés

        #region Impression Preuve de dépôt

        public GetPreuveDepotActeContractReponse GetPreuveDepotActe(GetPreuveDepotActeContractParameter parameter)
        {
            return GetPreuveDepotActeAsync(parameter).Result;
        }

        public GetAttestationSignatureActeContractReponse GetAttestationSignatureActe(GetAttestationSignatureActeContractParameter parameter)
        {
            return GetAttestationSignatureActeAsync(parameter).Result;
        }
        #endregion Impression Preuve de dépôt

        public GetAnnuaireOfficesContractReponse GetAnnuaireOffices(GetAnnuaireOfficesContractParameter parameter)
        {
            return GetAnnuaireOfficesAsync(parameter).Result;
        }

        public SelectMembreOfficeContractReponse SelectMembreOffice(SelectMembreOfficeContractParameter parameter)
        {
            return SelectMembreOfficeAsync(parameter).Result;
        }

        public MoveActeContractReponse MoveActe(MoveActeContractParameter parameter)
        {
            return MoveActeAsync(parameter).Result;
        }

        public ListeSeancesSignatureADistanceContractReponse ListeSeancesSignatureADistance(ListeSeancesSignatureADistanceContractParameter parameter)
        {
            return ListeSeancesSignatureADistanceAsync(parameter).Result;
        }

        public InitialiserSeanceADistanceContractReponse InitialiserSeanceADistance(InitialiserSeanceADistanceContractParameter parameter)
        {
            return InitialiserSeanceADistanceAsync(parameter).Result;
        }

        #endregion Actions Salariés

        #region Gestion de la notation

        public GetListeNotesContractReponse GetListeNotes(GetListeNotesContractParameter parameter)
        {
            return GetListeNotesAsync(parameter).Result;
        }
        #endregion Gestion de la notation

        #endregion Synchrone
    }
}
