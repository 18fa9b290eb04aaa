/*
 * Seven values numbered 1 to 7, starting with PETIT_ENFANT. ENFANT is 2, PARENT 3 and GRAND_PARENT
 * 4, so comparing the numbers does not order the values by generation.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCodeLienParente
    {
        [EnumMember(Value = "PETIT_ENFANT")]
        PETITENFANT = 1,

        [EnumMember(Value = "ENFANT")]
        ENFANT = 2,

        [EnumMember(Value = "PARENT")]
        PARENT = 3,

        [EnumMember(Value = "GRAND_PARENT")]
        GRANDPARENT = 4,

        [EnumMember(Value = "FRERE_SOEUR")]
        FRERESOEUR = 5,

        [EnumMember(Value = "ONCLE_TANTE")]
        ONCLETANTE = 6,

        [EnumMember(Value = "GRAND_ONCLE_TANTE")]
        GRANDONCLETANTE = 7
    }
}
