using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRegimeFiscal
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRegimeFiscal
    { 
        /// <summary>
        /// Enum FORMALITEUNIQUE for FORMALITE_UNIQUE
        /// </summary>
        [EnumMember(Value = "FORMALITE_UNIQUE")]
        FORMALITEUNIQUE = 1,

        /// <summary>
        /// Enum DOUBLEFORMALITE for DOUBLE_FORMALITE
        /// </summary>
        [EnumMember(Value = "DOUBLE_FORMALITE")]
        DOUBLEFORMALITE = 2,

        /// <summary>
        /// Enum PAIEMENTSURETAT for PAIEMENT_SUR_ETAT
        /// </summary>
        [EnumMember(Value = "PAIEMENT_SUR_ETAT")]
        PAIEMENTSURETAT = 3,

        /// <summary>
        /// Enum EXEMPTETPF for EXEMPT_ET_PF
        /// </summary>
        [EnumMember(Value = "EXEMPT_ET_PF")]
        EXEMPTETPF = 4,

        /// <summary>
        /// Enum ENREGISTREMENTSURBORDEREAU for ENREGISTREMENT_SUR_BORDEREAU
        /// </summary>
        [EnumMember(Value = "ENREGISTREMENT_SUR_BORDEREAU")]
        ENREGISTREMENTSURBORDEREAU = 5,

        /// <summary>
        /// Enum EXEMPT for EXEMPT
        /// </summary>
        [EnumMember(Value = "EXEMPT")]
        EXEMPT = 6,

        /// <summary>
        /// Enum PAIEMENTSURETATETPF for PAIEMENT_SUR_ETAT_ET_PF
        /// </summary>
        [EnumMember(Value = "PAIEMENT_SUR_ETAT_ET_PF")]
        PAIEMENTSURETATETPF = 7,

        /// <summary>
        /// Enum AUCUN for AUCUN
        /// </summary>
        [EnumMember(Value = "AUCUN")]
        AUCUN = 8
    }

}
