using System;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class SignatureContractService : ISignatureContract
    {
        public async Task<InitialiserSeanceADistanceContractReponse> InitialiserSeanceADistanceAsync(
            InitialiserSeanceADistanceContractParameter parameter)
        {
            // The response echoes ChronoOffice back to the caller, so a client issuing several
            // calls at once can match each answer to its office.
            InitialiserSeanceADistanceContractReponse reponse = new InitialiserSeanceADistanceContractReponse(parameter?.ChronoOffice);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                // The view model carries both input and output. Success, IdSeance and
                // ErreurMessage are read inside the using block, before Dispose runs at its end.
                using (var viewModel = new InitialiserSeanceADistanceViewModel(parameter.CrpcenNotaireInstrumentaire, parameter.ChronoOffice,
                   parameter.UserParametres, parameter.Environnement, parameter.InitialisationSeance))
                {
                    await Business.ProjetSignature.Instance.InitialiserSeanceADistanceAsync(viewModel);
                    // Each outcome is turned into a response: IdSeance on success, ErreurMessage
                    // otherwise. A failure reported by the business layer therefore reaches the
                    // client as an error response, not as a WCF fault.
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.IdSeance);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the view model constructor, the business call or Dispose, is
                // stored in the response so the operation still returns normally to the client.
                reponse.SetException(ex);
            }
            return reponse;
        }

        public async Task<GetListeNotesContractReponse> GetListeNotesAsync(GetListeNotesContractParameter parameter)
        {
            // Note the argument order: ChronoMicen comes before ChronoOffice here, unlike the view
            // model constructor below, which takes ChronoOffice first.
            GetListeNotesContractReponse reponse = new GetListeNotesContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                // The view model holds the identifiers, the user parameters and the environment
                // the business layer needs, and it collects Liste or ErreurMessage for the reply.
                using (var viewModel = new GetListeNotesViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.UserParametres, parameter.Environnement))
                {
                    await Business.ProjetSignature.Instance.GetListeNotes(viewModel);
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.Liste);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }

        public async Task<GetCopieNoteContractReponse> GetCopieNoteAsync(GetCopieNoteContractParameter parameter)
        {
            // The response keeps ChronoMicen and Index, so the caller can tell which copy of which
            // note the result refers to.
            GetCopieNoteContractReponse reponse = new GetCopieNoteContractReponse(parameter?.ChronoMicen, parameter?.Index, parameter?.ChronoOffice);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                using (var viewModel = new GetCopieNoteViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.Index, parameter.UserParametres, parameter.Environnement))
                {
                    await Business.ProjetSignature.Instance.GetCopieNote(viewModel);
                    // On success the note travels as a Base64 string in NoteBase64, ready for the
                    // data contract.
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.NoteBase64);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }

        public async Task<GetAttestationSignatureNoteContractReponse> GetAttestationSignatureNoteAsync(
            GetAttestationSignatureNoteContractParameter parameter)
        {
            GetAttestationSignatureNoteContractReponse reponse = new GetAttestationSignatureNoteContractReponse(parameter?.ChronoMicen, parameter?.Index, parameter?.ChronoOffice);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                using (var viewModel = new GetAttestationSignatureNoteViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.Index, parameter.UserParametres, parameter.Environnement))
                {
                    await Business.ProjetSignature.Instance.GetAttestationSignatureNoteAsync(viewModel);
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.Attestation);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }

        /// <summary>
        /// This mirrors GetAttestationSignatureNote but uses the mention variant of the view model
        /// and business call. The attestation is returned the same way.
        /// </summary>
        public async Task<GetAttestationSignatureMentionContractReponse> GetAttestationSignatureMentionAsync(
            GetAttestationSignatureMentionContractParameter parameter)
        {
            GetAttestationSignatureMentionContractReponse reponse = new GetAttestationSignatureMentionContractReponse(parameter?.ChronoMicen, parameter?.Index, parameter?.ChronoOffice);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                using (var viewModel = new GetAttestationSignatureMentionViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.Index, parameter.UserParametres, parameter.Environnement))
                {
                    await Business.ProjetSignature.Instance.GetAttestationSignatureMention(viewModel);
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.Attestation);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }

        public async Task<GetPreuveDepotNoteContractReponse> GetPreuveDepotNoteAsync(
            GetPreuveDepotNoteContractParameter parameter)
        {
            // Unlike the attestation responses, the proof-of-deposit responses take ChronoOffice
            // before Index. Keep this order in step with the response constructor.
            GetPreuveDepotNoteContractReponse reponse = new GetPreuveDepotNoteContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice, parameter?.Index);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                using (var viewModel = new GetPreuveDepotNoteViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.Index, parameter.UserParametres, parameter.Environnement))
                {
                    await Business.ProjetSignature.Instance.GetPreuveDepotNoteAsync(viewModel);
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.Attestation);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }

        /// <summary>
        /// The proof-of-deposit mention call returns viewModel.PreuveDepot, whereas the note
        /// variant above returns viewModel.Attestation.
        /// </summary>
        public async Task<GetPreuveDepotMentionContractReponse> GetPreuveDepotMentionAsync(
            GetPreuveDepotMentionContractParameter parameter)
        {
            GetPreuveDepotMentionContractReponse reponse = new GetPreuveDepotMentionContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice, parameter?.Index);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                using (var viewModel = new GetPreuveDepotMentionViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.Index, parameter.UserParametres, parameter.Environnement))
                {
                    await Business.ProjetSignature.Instance.GetPreuveDepotMentionAsync(viewModel);
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.PreuveDepot);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }

        public async Task<GetEtatSeanceADistanceContractReponse> GetEtatSeanceADistanceAsync(
            GetEtatSeanceADistanceContractParameter parameter)
        {
            // State queries are keyed by SeanceId, the session identifier that
            // InitialiserSeanceADistance returns on success.
            GetEtatSeanceADistanceContractReponse reponse = new GetEtatSeanceADistanceContractReponse(parameter?.ChronoOffice, parameter?.SeanceId);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                // For session-level view models, the user parameters and environment come first
                // and ChronoOffice comes last, the reverse of the note view models.
                using (var viewModel = new GetEtatSeanceADistanceViewModel(parameter.UserParametres, parameter.Environnement, parameter.SeanceId, parameter.ChronoOffice))
                {
                    await Business.ProjetSignature.Instance.GetEtatSeanceADistanceAsync(viewModel);
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.Etat);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        public async Task<DemarrerSeanceADistanceContractReponse> DemarrerSeanceADistance(
            DemarrerSeanceADistanceContractParameter parameter)
        {
            // Starting a session needs the SeanceId obtained from InitialiserSeanceADistance. Its
            // state can then be followed with GetEtatSeanceADistance.
            DemarrerSeanceADistanceContractReponse reponse = new DemarrerSeanceADistanceContractReponse(parameter?.ChronoOffice, parameter?.SeanceId);
            if (parameter == null)
            {
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            try
            {
                using (var viewModel = new DemarrerSeanceADistanceViewModel(parameter.UserParametres, parameter.Environnement, parameter.SeanceId, parameter.ChronoOffice))
                {
                    await Business.ProjetSignature.Instance.DemarrerSeanceADistanceAsync(viewModel);
                    // A successful start returns both the new state and a Url, and both are passed
                    // to the response together.
                    if (viewModel.Success)
                        reponse.SetSuccess(viewModel.Etat, viewModel.Url);
                    else
                        reponse.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                reponse.SetException(ex);
            }
            return reponse;
        }
#endif
    }
}
