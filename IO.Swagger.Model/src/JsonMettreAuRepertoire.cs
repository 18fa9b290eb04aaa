using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonMettreAuRepertoire
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonMettreAuRepertoire
    {
        /// <summary>
        /// Enum NEPASMETTRE for NE_PAS_METTRE
        /// </summary>
        [EnumMember(Value = "NE_PAS_METTRE")]
        NEPASMETTRE = 1,

        /// <summary>
        /// Enum METTRE for METTRE
        /// </summary>
        [EnumMember(Value = "METTRE")]
        METTRE = 2
    }

}
