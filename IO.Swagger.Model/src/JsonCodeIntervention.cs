/*
 * Three values: MR (1), MME (2) and MR_ET_MME (3). MR_ET_MME is a member of its own, and the type
 * carries no Flags attribute.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCodeIntervention
    {
        [EnumMember(Value = "MR")]
        MR = 1,

        [EnumMember(Value = "MME")]
        MME = 2,

        [EnumMember(Value = "MR_ET_MME")]
        MRETMME = 3
    }
}
