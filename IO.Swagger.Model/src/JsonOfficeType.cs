using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// JSON representation of an Office's type: individual or company
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonOfficeType
    { 
        /// <summary>
        /// Enum INDIVIDUEL for INDIVIDUEL
        /// </summary>
        [EnumMember(Value = "INDIVIDUEL")]
        INDIVIDUEL = 1,

        /// <summary>
        /// Enum SCP for SCP
        /// </summary>
        [EnumMember(Value = "SCP")]
        SCP = 2,

        /// <summary>
        /// Enum SDN for SDN
        /// </summary>
        [EnumMember(Value = "SDN")]
        SDN = 3,

        /// <summary>
        /// Enum SEL for SEL
        /// </summary>
        [EnumMember(Value = "SEL")]
        SEL = 4,

        /// <summary>
        /// Enum SELARL for SELARL
        /// </summary>
        [EnumMember(Value = "SELARL")]
        SELARL = 5,

        /// <summary>
        /// Enum SPE for SPE
        /// </summary>
        [EnumMember(Value = "SPE")]
        SPE = 6,

        /// <summary>
        /// Enum SARL for SARL
        /// </summary>
        [EnumMember(Value = "SARL")]
        SARL = 7,

        /// <summary>
        /// Enum SAS for SAS
        /// </summary>
        [EnumMember(Value = "SAS")]
        SAS = 8
    }

}
