/*
 * Two ordering choices, ALPHABETIQUE (1) and CHRONOLOGIQUE (2), whose EnumMember text equals the
 * name; zero matches neither.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonChoixMicenOrdreAnnexes
    {
        [EnumMember(Value = "ALPHABETIQUE")]
        ALPHABETIQUE = 1,

        [EnumMember(Value = "CHRONOLOGIQUE")]
        CHRONOLOGIQUE = 2
    }
}
