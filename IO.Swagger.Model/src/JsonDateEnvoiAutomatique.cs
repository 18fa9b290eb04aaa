using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDateEnvoiAutomatique
    {
        [EnumMember(Value = "OUI")]
        OUI = 1,

        [EnumMember(Value = "NON")]
        NON = 2
    }
}
