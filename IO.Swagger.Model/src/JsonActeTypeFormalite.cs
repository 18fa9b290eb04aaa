/*
 * Three members numbered 1 to 3. The text HORS_REDACT here is shorter than HORS_REDACTION in
 * JsonActeMetaType, so the two texts differ.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonActeTypeFormalite
    {
        [EnumMember(Value = "NORMAL")]
        NORMAL = 1,

        [EnumMember(Value = "HORS_REDACT")]
        HORSREDACT = 2,

        [EnumMember(Value = "INSCRIPTIONS_ANTERIEURES")]
        INSCRIPTIONSANTERIEURES = 3
    }
}
