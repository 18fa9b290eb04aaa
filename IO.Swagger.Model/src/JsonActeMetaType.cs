/*
 * Two members, NORMAL (1) and HORSREDACTION (2); the second's EnumMember text, HORS_REDACTION,
 * keeps the underscore, and zero names neither.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonActeMetaType
    {
        [EnumMember(Value = "NORMAL")]
        NORMAL = 1,

        [EnumMember(Value = "HORS_REDACTION")]
        HORSREDACTION = 2
    }
}
