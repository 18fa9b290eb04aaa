/*
 * Asks the back office for the offices of a department (or postcode), sent as the single string
 * given. The request is built at construction and sent by the base's ExecuteServiceAction on a
 * worker thread.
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
    /// <summary>Back-office request: the offices of a department (or postcode).</summary>
    public class GetAnnuaireOfficesRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly GetAnnuaireOfficesRequest _requete;

        /// <summary>
        /// Like the office-details request, this passes no software and the default Environnement,
        /// so the MinutierContext is opened with those and not with the dossier's settings.
        /// </summary>
        public GetAnnuaireOfficesRequestViewModel(int monitor, string departement)
            : base(monitor, null, default(Environnement))
        {
            // Here the department itself is sent, not kept aside.
            _requete = new GetAnnuaireOfficesRequest(departement);
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetAnnuaireOfficesResponse(Refs.GetAnnuaireOffices.ReponseService.Envoyer(contexte, _requete));
    }
}
