using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// NON_DEFINI is 1, so default(JsonDivorceType) is an undefined 0. The JSON text comes from
    /// EnumMember.
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDivorceType
    {
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        [EnumMember(Value = "EXTRA_JUDICIAIRE")]
        EXTRAJUDICIAIRE = 2,

        [EnumMember(Value = "JUDICIAIRE")]
        JUDICIAIRE = 3,

        // Names of an earlier version of the API that the connector still uses.
        Amiable = EXTRAJUDICIAIRE,
        [EnumMember(Value = "CONSENTEMENT")]
        Conso = 4
    }
}
