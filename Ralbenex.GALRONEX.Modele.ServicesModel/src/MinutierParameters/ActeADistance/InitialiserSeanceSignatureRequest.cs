/*
 * Carries the initialisation data for a new remote signing session. Outside code must supply it
 * through the public constructor, since the parameterless one is private.
 */
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class InitialiserSeanceSignatureRequest : ParameterRequest
    {
        private InitialiserSeanceSignatureRequest()
        {
        }

        public InitialiserSeanceSignatureRequest(InitialisationSeance initialisationSeance)
        {
            this.InitialisationSeance = initialisationSeance;
        }

        public InitialisationSeance InitialisationSeance { get; set; }
    }
}
