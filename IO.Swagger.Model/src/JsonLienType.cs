using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Kind of element a link points to. DIVERS covers anything other than a party or a building,
    /// so it is a value sent by the service, not an error marker.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonLienType
    {
        /// <summary>
        /// Enum INTERVENANT for INTERVENANT
        /// </summary>
        [EnumMember(Value = "INTERVENANT")]
        INTERVENANT = 1,

        /// <summary>
        /// Enum IMMEUBLE for IMMEUBLE
        /// </summary>
        [EnumMember(Value = "IMMEUBLE")]
        IMMEUBLE = 2,

        /// <summary>
        /// Enum DIVERS for DIVERS
        /// </summary>
        [EnumMember(Value = "DIVERS")]
        DIVERS = 3
    }

}
