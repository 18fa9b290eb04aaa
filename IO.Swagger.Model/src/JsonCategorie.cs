/*
 * Five values numbered 1 to 5, with NON_DEFINI first. SOCIETE (2) and SOCIETE_ETRANGERE (5) are
 * separate values, so a test on one misses the other.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCategorie
    {
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        [EnumMember(Value = "SOCIETE")]
        SOCIETE = 2,

        [EnumMember(Value = "COLLECTIVITE_PUBLIQUE")]
        COLLECTIVITEPUBLIQUE = 3,

        [EnumMember(Value = "ASSOCIATION")]
        ASSOCIATION = 4,

        [EnumMember(Value = "SOCIETE_ETRANGERE")]
        SOCIETEETRANGERE = 5
    }
}
