/*
 * CHIFFRES_ET_LETTRES is 1 and CHIFFRES is 2 here, while CHIFFRES is 1 in
 * JsonActeFormatageNbPages, so the numbers don't carry across.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonAffichageNumeroLotType
    {
        [EnumMember(Value = "CHIFFRES_ET_LETTRES")]
        CHIFFRESETLETTRES = 1,

        [EnumMember(Value = "CHIFFRES")]
        CHIFFRES = 2
    }
}
