/*
 * Three choices numbered 1 to 3, with NON_DEFINI as 1. A zero value, such as the enum's default,
 * matches none of them.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonAdresseCorrespondance
    {
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        [EnumMember(Value = "ADRESSE_PRINCIPALE")]
        ADRESSEPRINCIPALE = 2,

        [EnumMember(Value = "ADRESSE_SECONDAIRE")]
        ADRESSESECONDAIRE = 3
    }
}
