/*
 * Five page-count formatting choices numbered 1 to 5. Each EnumMember text keeps the underscores
 * that the member names drop; for example, MAJUSCULES_ET_CHIFFRES names MAJUSCULESETCHIFFRES (3).
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonActeFormatageNbPages
    {
        [EnumMember(Value = "CHIFFRES")]
        CHIFFRES = 1,

        [EnumMember(Value = "MAJUSCULES")]
        MAJUSCULES = 2,

        [EnumMember(Value = "MAJUSCULES_ET_CHIFFRES")]
        MAJUSCULESETCHIFFRES = 3,

        [EnumMember(Value = "MINUSCULES")]
        MINUSCULES = 4,

        [EnumMember(Value = "MINUSCULES_ET_CHIFFRES")]
        MINUSCULESETCHIFFRES = 5
    }
}
