/*
 * Five values numbered 1 to 5. REFUS is 2 and PUBLIE 5 here, but 8 and 9 in
 * JsonDepotSituationType, so the numbers don't carry across.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDepotV2Situation
    {
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        [EnumMember(Value = "REFUS")]
        REFUS = 2,

        [EnumMember(Value = "REJET")]
        REJET = 3,

        [EnumMember(Value = "REJET_DEFINITIF")]
        REJETDEFINITIF = 4,

        [EnumMember(Value = "PUBLIE")]
        PUBLIE = 5
    }
}
