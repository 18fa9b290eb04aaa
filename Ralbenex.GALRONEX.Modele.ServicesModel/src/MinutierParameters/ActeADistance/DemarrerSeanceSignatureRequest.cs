/*
 * Identifies the remote signing session to start by its id.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class DemarrerSeanceSignatureRequest : ParameterRequest
    {
        public string IdSeance { get; set; }
    }
}
