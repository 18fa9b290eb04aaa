using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeBordereauxDepot
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeBordereauxDepot
    {
        /// <summary>
        /// Enum INFORMATIQUE for value: INFORMATIQUE
        /// </summary>
        [EnumMember(Value = "INFORMATIQUE")]
        INFORMATIQUE = 1,
        /// <summary>
        /// Enum MANUEL for value: MANUEL
        /// </summary>
        [EnumMember(Value = "MANUEL")]
        MANUEL = 2
}
}
