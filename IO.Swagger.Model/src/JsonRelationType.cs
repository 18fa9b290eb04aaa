using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Type of the relation between two natural persons
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRelationType
    { 
        /// <summary>
        /// Enum MARITALE for MARITALE
        /// </summary>
        [EnumMember(Value = "MARITALE")]
        MARITALE = 1,

        /// <summary>
        /// Enum PACS for PACS
        /// </summary>
        [EnumMember(Value = "PACS")]
        PACS = 2,

        /// <summary>
        /// Enum RUPTUREPACS for RUPTURE_PACS
        /// </summary>
        [EnumMember(Value = "RUPTURE_PACS")]
        RUPTUREPACS = 3
    }

}
