/*
 * Builds three back-office requests around the deed and mention of the open dossier, plus the
 * deposit check of the standalone OSF. Each view model fixes its request data when it is
 * constructed and only sends it in Envoyer, which the base ExecuteServiceAction runs on a worker
 * thread inside a fresh MinutierContext; the base then sets Success from the answer. Two of them
 * read the ProjetSignature singleton's OSFModel at construction, so what it holds at that moment
 * is what gets sent.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DTO.Extensions;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the current copy of a deed to sign again (kept in the minutes cache by the response).</summary>
    public class GetActeASignerRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly GetCopieActeOuMentionCouranteRequest _requete;

        /// <summary>
        /// dossierMicen is dereferenced for its environment, so it must not be null; the software
        /// comes from the user settings and is null when there is no OSFModel or no settings. The
        /// progress message is posted here, at construction, not when the request is sent.
        /// </summary>
        public GetActeASignerRequestViewModel(DossierMicenParametres dossierMicen, string chronoMicen, ProgressionViewModel progression, int monitor)
            : base(monitor, Business.ProjetSignature.Instance.OSFModel?.UserParametres?.Logiciel, dossierMicen.Environnement)
        {
            progression?.Notify("Récupération de l'acte à signer " + chronoMicen + "...");
            // GetActeRequestViewModel builds this same request type with its annexes flag and
            // folder; here they are false and null.
            _requete = new GetCopieActeOuMentionCouranteRequest(chronoMicen, false, null);
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetCopieActeOuMentionCouranteResponse(Refs.GetCopieActeOuMentionCourante.ReponseService.Envoyer(contexte, _requete));
    }

    /// <summary>Back-office request: deposits the current mention of the open dossier (its signed flux) on its deed.</summary>
    public class TelechargerMentionsCouranteRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly SignerMentionRequest _requete;

        public TelechargerMentionsCouranteRequestViewModel(int monitor)
            : base(monitor, Business.ProjetSignature.Instance.OSFModel?.UserParametres?.Logiciel,
                   Business.ProjetSignature.Instance.OSFModel?.DossierMicen?.Environnement ?? Environnement.Production)
        {
            // The OSFModel is read once: later changes to it do not reach the request, and every
            // missing link becomes a null field instead of an exception.
            var osfModel = Business.ProjetSignature.Instance.OSFModel;
            _requete = new SignerMentionRequest(new Modele.ServicesModel.DTO.PostMentionClientDTO
            {
                ChronoMicen = osfModel?.DossierMicen?.ChronoMicen,
                Index = osfModel?.MentionPosterieureASigner?.IndexMention,
                Flux = osfModel?.FluxMentionDepot?.MentionDepotBase64NonZippeValue(),
            });
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new SignerMentionResponse(Refs.SignerMention.ReponseService.Envoyer(contexte, _requete));
    }

    /// <summary>What the standalone OSF sends of a deposited deed.</summary>
    public class EnvoyerActeMicenParameter
    {
        public string ChronoMicenEnCours { get; set; }
        public string NatureFichiers { get; set; }
        public int NombreEnveloppeRecueil { get; set; }
        public int NombreRecueil { get; set; }
        public Environnement Environnement { get; set; }
        public Logiciel Logiciel { get; set; }
    }

    /// <summary>
    /// Back-office request of the standalone OSF (no LRA to tell) once a deed is deposited: the deed's state, which
    /// succeeds only when the back office holds it as deposited.
    /// </summary>
    public class EnvoyerActeMicenRequestViewModel : ServiceRequestViewModelBase
    {
        public EnvoyerActeMicenRequestViewModel(EnvoyerActeMicenParameter parametre, ProgressionViewModel progression)
            : base(0, parametre.Logiciel, parametre.Environnement)
        {
            Parametre = parametre;
            progression?.Notify("Contrôle du dépôt de l'acte " + parametre.ChronoMicenEnCours + "...");
        }

        public EnvoyerActeMicenParameter Parametre { get; }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
        {
            var reponse = new GetEtatActeResponse(Refs.GetEtatActe.ReponseService.Envoyer(contexte, new GetEtatActeRequest(Parametre.ChronoMicenEnCours)));
            // The state check runs only on an answer without error, so a back-office error is kept
            // as it is. An answer whose state is anything but Depose gets a business error naming
            // the chrono and the raw state received, so the deposit check fails.
            if (!reponse.HasErreur && reponse.EtatMicen.ToEtatMicen() != EtatMicen.Depose)
                reponse.ErreurMetier = $"L'acte {Parametre.ChronoMicenEnCours} n'est pas déposé au Micen ({reponse.EtatMicen}).";
            return reponse;
        }
    }
}
