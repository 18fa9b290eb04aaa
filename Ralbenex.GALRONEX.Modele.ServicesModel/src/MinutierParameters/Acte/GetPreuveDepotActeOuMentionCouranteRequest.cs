/*
 * Names the act whose current deposit proof is requested, by its chrono code only.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class GetPreuveDepotActeOuMentionCouranteRequest : ParameterRequest
    {
        public string ChronoMicen { get; set; }
    }
}
