using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRelationEtat
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRelationEtat
    { 
        /// <summary>
        /// Enum NONDEFINI for NON_DEFINI
        /// </summary>
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        /// <summary>
        /// Enum MARIAGE for MARIAGE
        /// </summary>
        [EnumMember(Value = "MARIAGE")]
        MARIAGE = 2,

        /// <summary>
        /// Enum DIVORCE for DIVORCE
        /// </summary>
        [EnumMember(Value = "DIVORCE")]
        DIVORCE = 3,

        /// <summary>
        /// Enum VEUF for VEUF
        /// </summary>
        [EnumMember(Value = "VEUF")]
        VEUF = 4
    }

}
