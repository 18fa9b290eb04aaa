/*
 * Four values numbered 1 to 4 in the order UNIQUE, SECONDES, TROISIEME, AUTRES. Each text equals
 * its member name, and zero matches none.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCodeTypeDeNoces
    {
        [EnumMember(Value = "UNIQUE")]
        UNIQUE = 1,

        [EnumMember(Value = "SECONDES")]
        SECONDES = 2,

        [EnumMember(Value = "TROISIEME")]
        TROISIEME = 3,

        [EnumMember(Value = "AUTRES")]
        AUTRES = 4
    }
}
