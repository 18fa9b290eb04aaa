/*
 * Upper-case texts MONSIEUR (1), MADAME (2) and MADEMOISELLE (3); JsonCiviliteType uses lower-case
 * texts and a different order.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCivilite
    {
        [EnumMember(Value = "MONSIEUR")]
        MONSIEUR = 1,

        [EnumMember(Value = "MADAME")]
        MADAME = 2,

        [EnumMember(Value = "MADEMOISELLE")]
        MADEMOISELLE = 3
    }
}
