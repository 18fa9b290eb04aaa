/*
 * Identifies one attestation to fetch by the act's chrono code and an index, both kept as plain
 * strings.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class GetAttestationSignatureActeOuMentionSpecifiqueRequest : ParameterRequest
    {
        public string ChronoMicen { get; set; }

        public string Index { get; set; }
    }
}
