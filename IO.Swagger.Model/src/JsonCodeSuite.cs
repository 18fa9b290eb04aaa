/*
 * Two values, GENERAL (1) and DONATION_PARTIE_2 (2); the member name DONATIONPARTIE2 drops the
 * underscores.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCodeSuite
    {
        [EnumMember(Value = "GENERAL")]
        GENERAL = 1,

        [EnumMember(Value = "DONATION_PARTIE_2")]
        DONATIONPARTIE2 = 2
    }
}
