/*
 * Lower-case texts with Madame as 1 and Monsieur as 2, the reverse of JsonCivilite, so casting
 * between the two by number swaps them.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCiviliteType
    {
        [EnumMember(Value = "madame")]
        Madame = 1,

        [EnumMember(Value = "monsieur")]
        Monsieur = 2,

        [EnumMember(Value = "mademoiselle")]
        Mademoiselle = 3
    }
}
