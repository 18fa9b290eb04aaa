/*
 * Single-member enum: the EnumMember text EXCLURE_ABANDONNE maps to ABANDONNE, numbered 1, so zero
 * names nothing.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonAbandonne
    {
        [EnumMember(Value = "EXCLURE_ABANDONNE")]
        ABANDONNE = 1
    }
}
