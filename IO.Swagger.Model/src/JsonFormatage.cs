using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFormatage
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonFormatage
    {
        /// <summary>
        /// Enum ETATCIVIL for ETAT_CIVIL
        /// </summary>
        [EnumMember(Value = "ETAT_CIVIL")]
        ETATCIVIL = 1,

        /// <summary>
        /// Enum FORMULAIRE for FORMULAIRE
        /// </summary>
        [EnumMember(Value = "FORMULAIRE")]
        FORMULAIRE = 2,

        /// <summary>
        /// Enum DOCUMENT for DOCUMENT
        /// </summary>
        [EnumMember(Value = "DOCUMENT")]
        DOCUMENT = 3
    }

}
