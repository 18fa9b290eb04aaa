/*
 * Two members: NOTAIRE_CLERC_SECRETAIRE (1), stored under the name NOTAIRECLERCSECRETAIRE without
 * underscores, and AUCUNE (2).
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonAutomatisationReferenceType
    {
        [EnumMember(Value = "NOTAIRE_CLERC_SECRETAIRE")]
        NOTAIRECLERCSECRETAIRE = 1,

        [EnumMember(Value = "AUCUNE")]
        AUCUNE = 2
    }
}
