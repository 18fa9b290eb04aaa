/*
 * Four choices, NON, PREMIER, OPERATEUR and TOUS, numbered 1 to 4 in that order; each EnumMember
 * text equals its member name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonAvantProduitIndexationSelection
    {
        [EnumMember(Value = "NON")]
        NON = 1,

        [EnumMember(Value = "PREMIER")]
        PREMIER = 2,

        [EnumMember(Value = "OPERATEUR")]
        OPERATEUR = 3,

        [EnumMember(Value = "TOUS")]
        TOUS = 4
    }
}
