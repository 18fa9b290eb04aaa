/*
 * Asks the back office for the details of a list of offices, by their CRPCEN. The base's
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
    /// <summary>Back-office request: the details (members, cards) of the offices of a department, by their CRPCEN.</summary>
    public class GetAnnuaireOfficeInfosRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly GetAnnuaireOfficeInfosRequest _requete;

        /// <summary>
        /// No software and the default Environnement go to the base, so the MinutierContext is
        /// opened with those rather than with the dossier's settings.
        /// </summary>
        public GetAnnuaireOfficeInfosRequestViewModel(int monitor, string departement, List<string> crpcens)
            : base(monitor, null, default(Environnement))
        {
            Departement = departement;
            // Only the CRPCEN list is sent; Departement is kept on the view model for the caller.
            _requete = new GetAnnuaireOfficeInfosRequest(crpcens);
        }

        public string Departement { get; }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetAnnuaireOfficeInfosResponse(Refs.GetAnnuaireOfficeInfos.ReponseService.Envoyer(contexte, _requete));
    }
}
