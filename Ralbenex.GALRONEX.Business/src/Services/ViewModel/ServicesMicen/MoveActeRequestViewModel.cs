/*
 * Wraps the back-office call that moves a deed to another storage place. The request pairs the
 * chrono-micen with the target location, and Envoyer sends it with the caller's context.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: moves a deed to another storage place.</summary>
    public class MoveActeRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Built once from the deed and its target location.
        /// </summary>
        private readonly DeplacerActeRequest _requete;

        /// <summary>
        /// Like the session list, it passes null for the software identifier to the base.
        /// </summary>
        public MoveActeRequestViewModel(int monitor, string chronoMicen, LieuStockage lieuStockage, Environnement environnement)
            : base(monitor, null, environnement)
        {
            _requete = new DeplacerActeRequest(chronoMicen, lieuStockage);
        }

        /// <summary>
        /// The result of the move is reported only through the wrapped response.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new DeplacerActeResponse(Refs.DeplacerActe.ReponseService.Envoyer(contexte, _requete));
    }
}
