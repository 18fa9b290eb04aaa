/*
 * Deposits a signed information note on a deed: the chrono-micen, flux and label go to the
 * SignerNote service, and the rest stays on the view model for the caller. The base's
 * ExecuteServiceAction sends the request built here on a worker thread and sets Success from the
 * typed answer.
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
    /// <summary>Back-office request: deposits a signed information note on a deed.</summary>
    public class DeposerNoteRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly SignerNoteRequest _requete;

        public DeposerNoteRequestViewModel(int monitor, string fluxBase64, string chronoMicen, string libelle, Logiciel logiciel, Environnement environnement,
                                           string chronoOffice, string index, string idLra = null)
            : base(monitor, logiciel, environnement)
        {
            ChronoOffice = chronoOffice;
            Index = index;
            IdentifiantLra = idLra;
            // The note goes by its label, not an index. Index, ChronoOffice and the LRA id (null
            // when omitted) are kept only on the view model, so they do not reach the back office.
            _requete = new SignerNoteRequest(new PostNoteClientDTO { ChronoMicen = chronoMicen, Flux = fluxBase64, Libelle = libelle });
        }

        public string ChronoOffice { get; }
        public string Index { get; }
        public string IdentifiantLra { get; }

        /// <summary>
        /// Each ExecuteServiceAction sends this same request again.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new SignerNoteResponse(Refs.SignerNote.ReponseService.Envoyer(contexte, _requete));
    }
}
