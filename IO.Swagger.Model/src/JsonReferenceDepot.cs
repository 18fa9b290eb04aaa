using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonReferenceDepot
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonReferenceDepot
    { 
        /// <summary>
        /// Enum REQUI for REQUI
        /// </summary>
        [EnumMember(Value = "REQUI")]
        REQUI = 1,

        /// <summary>
        /// Enum PUB for PUB
        /// </summary>
        [EnumMember(Value = "PUB")]
        PUB = 2,

        /// <summary>
        /// Enum REGUL for REGUL
        /// </summary>
        [EnumMember(Value = "REGUL")]
        REGUL = 3,

        /// <summary>
        /// Enum INSC for INSC
        /// </summary>
        [EnumMember(Value = "INSC")]
        INSC = 4,

        /// <summary>
        /// Enum RENOUVELLEMENT for RENOUVELLEMENT
        /// </summary>
        [EnumMember(Value = "RENOUVELLEMENT")]
        RENOUVELLEMENT = 5,

        /// <summary>
        /// Enum RAD for RAD
        /// </summary>
        [EnumMember(Value = "RAD")]
        RAD = 6,

        /// <summary>
        /// Enum RADSIM for RADSIM
        /// </summary>
        [EnumMember(Value = "RADSIM")]
        RADSIM = 7,

        /// <summary>
        /// Enum SERVIT for SERVIT
        /// </summary>
        [EnumMember(Value = "SERVIT")]
        SERVIT = 8,

        /// <summary>
        /// Enum ATTEST for ATTEST
        /// </summary>
        [EnumMember(Value = "ATTEST")]
        ATTEST = 9
    }

}
