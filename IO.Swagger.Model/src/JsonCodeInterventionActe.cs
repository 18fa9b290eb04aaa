/*
 * Four values, PRINCIPALE, CONJOINT, PARTENAIRE and MORALE, numbered 1 to 4; each EnumMember text
 * equals its member name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCodeInterventionActe
    {
        [EnumMember(Value = "PRINCIPALE")]
        PRINCIPALE = 1,

        [EnumMember(Value = "CONJOINT")]
        CONJOINT = 2,

        [EnumMember(Value = "PARTENAIRE")]
        PARTENAIRE = 3,

        [EnumMember(Value = "MORALE")]
        MORALE = 4
    }
}
