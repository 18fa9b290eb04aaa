/*
 * Asks for the deposit proof of one specific act or mention, picked by chrono code and index.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class GetPreuveDepotActeOuMentionSpecifiqueRequest : ParameterRequest
    {
        public string ChronoMicen { get; set; }

        public string Index { get; set; }
    }
}
