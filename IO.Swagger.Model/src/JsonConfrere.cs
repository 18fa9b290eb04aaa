/*
 * Three values, NON (1), EN_SECOND (2) and REDACTEUR (3); the member for EN_SECOND is spelled
 * ENSECOND.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonConfrere
    {
        [EnumMember(Value = "NON")]
        NON = 1,

        [EnumMember(Value = "EN_SECOND")]
        ENSECOND = 2,

        [EnumMember(Value = "REDACTEUR")]
        REDACTEUR = 3
    }
}
