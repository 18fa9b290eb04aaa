/*
 * Two values, AVEC_TANTIEMES (1) and SANS_TANTIEMES (2), stored under member names without the
 * underscore.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDesignationLotsType
    {
        [EnumMember(Value = "AVEC_TANTIEMES")]
        AVECTANTIEMES = 1,

        [EnumMember(Value = "SANS_TANTIEMES")]
        SANSTANTIEMES = 2
    }
}
