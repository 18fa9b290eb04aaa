/*
 * Two values, TRIBUNAL (1) and COURDAPPEL (2), whose EnumMember text equals the name, with no
 * underscore.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDivorcePrononcePar
    {
        [EnumMember(Value = "TRIBUNAL")]
        TRIBUNAL = 1,

        [EnumMember(Value = "COURDAPPEL")]
        COURDAPPEL = 2
    }
}
