/*
 * Carries an incomplete signature collection to deposit: the session flux and the id of the
 * session it belongs to. The constructor stores both as given and takes the flux before the id.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class DeposerRecueilSignatureIncompletRequest : ParameterRequest
    {
        public DeposerRecueilSignatureIncompletRequest(FluxSeanceDTO fluxSeance, string idSeance)
        {
            this.FluxSeance = fluxSeance;
            this.IdSeance = idSeance;
        }

        public FluxSeanceDTO FluxSeance { get; set; }

        public string IdSeance { get; set; }
    }
}
