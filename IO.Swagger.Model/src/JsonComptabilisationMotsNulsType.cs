/*
 * Five values numbered 1 to 5, with INCONNU as 1. Texts of several words, such as
 * PAS_DE_COMPTABILISATION and DANS_LA_MARGE, map to member names with the underscores removed.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonComptabilisationMotsNulsType
    {
        [EnumMember(Value = "INCONNU")]
        INCONNU = 1,

        [EnumMember(Value = "ALIGNE")]
        ALIGNE = 2,

        [EnumMember(Value = "PAS_DE_COMPTABILISATION")]
        PASDECOMPTABILISATION = 3,

        [EnumMember(Value = "DANS_LA_MARGE")]
        DANSLAMARGE = 4,

        [EnumMember(Value = "EN_TABLEAU")]
        ENTABLEAU = 5
    }
}
