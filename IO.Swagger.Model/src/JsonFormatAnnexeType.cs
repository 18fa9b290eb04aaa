using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFormatAnnexeType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonFormatAnnexeType
    {
        /// <summary>
        /// Enum Pdf for application/pdf
        /// </summary>
        [EnumMember(Value = "application/pdf")]
        Pdf = 1
    }

}
