using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPersonnePhysiqueType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPersonnePhysiqueType
    { 
        /// <summary>
        /// Enum MR for MR
        /// </summary>
        [EnumMember(Value = "MR")]
        MR = 1,

        /// <summary>
        /// Enum MME for MME
        /// </summary>
        [EnumMember(Value = "MME")]
        MME = 2,

        /// <summary>
        /// Enum MRETMME for MR_ET_MME
        /// </summary>
        [EnumMember(Value = "MR_ET_MME")]
        MRETMME = 3
    }

}
