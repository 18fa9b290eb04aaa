using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Coded mortgage-release scope exchanged with the service as PARTIELLE or TOTALE; the
    /// EnumMember strings are what goes on the wire, so renaming members is harmless but changing
    /// those strings is not.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonHypothequesRadiationType
    {
        /// <summary>
        /// Enum PARTIELLE for PARTIELLE
        /// </summary>
        [EnumMember(Value = "PARTIELLE")]
        PARTIELLE = 1,

        /// <summary>
        /// Enum TOTALE for TOTALE
        /// </summary>
        [EnumMember(Value = "TOTALE")]
        TOTALE = 2
    }

}
