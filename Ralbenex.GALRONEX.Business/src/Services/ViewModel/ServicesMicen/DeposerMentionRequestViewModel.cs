/*
 * Deposits a signed later mention on a deed, through the same SignerMention service the
 * current-mention upload uses. Only the chrono-micen, index and flux are sent; the request is
 * built once in the constructor and sent by the base's ExecuteServiceAction.
 */
using System.Collections.Generic;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: deposits a signed later mention on a deed.</summary>
    public class DeposerMentionRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly SignerMentionRequest _requete;

        public DeposerMentionRequestViewModel(int monitor, string chronoMicen, string index, string fluxBase64, Logiciel logiciel, Environnement environnement,
                                              string chronoOffice, string identifiantLra, bool isNote)
            : base(monitor, logiciel, environnement)
        {
            ChronoOffice = chronoOffice;
            Index = index;
            IdentifiantLra = identifiantLra;
            // ChronoOffice and IdentifiantLra stay on the view model for the caller and are not
            // part of the request. The index is both sent and kept, and the flux goes out as
            // given, with no annexes put back.
            _requete = new SignerMentionRequest(new PostMentionClientDTO { ChronoMicen = chronoMicen, Flux = fluxBase64, Index = index });
        }

        public string ChronoOffice { get; }
        public string Index { get; }
        public string IdentifiantLra { get; }

        /// <summary>
        /// Wrapping the raw answer lets the base judge Success from its errors.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new SignerMentionResponse(Refs.SignerMention.ReponseService.Envoyer(contexte, _requete));
    }
}
