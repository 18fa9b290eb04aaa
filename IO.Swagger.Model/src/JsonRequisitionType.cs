using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRequisitionType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRequisitionType
    { 
        /// <summary>
        /// Enum INITIALE for INITIALE
        /// </summary>
        [EnumMember(Value = "INITIALE")]
        INITIALE = 1,

        /// <summary>
        /// Enum COMPLEMENTAIREPRORO for COMPLEMENTAIRE_PRORO
        /// </summary>
        [EnumMember(Value = "COMPLEMENTAIRE_PRORO")]
        COMPLEMENTAIREPRORO = 2,

        /// <summary>
        /// Enum RECTIFCOMPLEMENTAIRE for RECTIF_COMPLEMENTAIRE
        /// </summary>
        [EnumMember(Value = "RECTIF_COMPLEMENTAIRE")]
        RECTIFCOMPLEMENTAIRE = 3,

        /// <summary>
        /// Enum COMPLEMENTAIREANF for COMPLEMENTAIRE_ANF
        /// </summary>
        [EnumMember(Value = "COMPLEMENTAIRE_ANF")]
        COMPLEMENTAIREANF = 4,

        /// <summary>
        /// Enum SURFORMALITE for SUR_FORMALITE
        /// </summary>
        [EnumMember(Value = "SUR_FORMALITE")]
        SURFORMALITE = 5
    }

}
