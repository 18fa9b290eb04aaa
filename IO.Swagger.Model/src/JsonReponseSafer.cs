using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonReponseSafer
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonReponseSafer
    { 
        /// <summary>
        /// Enum NONPREEMPTION for NON_PREEMPTION
        /// </summary>
        [EnumMember(Value = "NON_PREEMPTION")]
        NONPREEMPTION = 1,

        /// <summary>
        /// Enum PREEMPTIONSIMPLE for PREEMPTION_SIMPLE
        /// </summary>
        [EnumMember(Value = "PREEMPTION_SIMPLE")]
        PREEMPTIONSIMPLE = 2,

        /// <summary>
        /// Enum PREEMPTIONREVISIONPRIX for PREEMPTION_REVISION_PRIX
        /// </summary>
        [EnumMember(Value = "PREEMPTION_REVISION_PRIX")]
        PREEMPTIONREVISIONPRIX = 3,

        /// <summary>
        /// Enum INCOMPLETENOUVELLEDIA for INCOMPLETE_NOUVELLE_DIA
        /// </summary>
        [EnumMember(Value = "INCOMPLETE_NOUVELLE_DIA")]
        INCOMPLETENOUVELLEDIA = 4,

        /// <summary>
        /// Enum INCOMPLETEMODIFIEDIA for INCOMPLETE_MODIFIE_DIA
        /// </summary>
        [EnumMember(Value = "INCOMPLETE_MODIFIE_DIA")]
        INCOMPLETEMODIFIEDIA = 5,

        /// <summary>
        /// Enum REJETEXEMPTION for REJET_EXEMPTION
        /// </summary>
        [EnumMember(Value = "REJET_EXEMPTION")]
        REJETEXEMPTION = 6,

        /// <summary>
        /// Enum PREEMPTIONHORSDELAI for PREEMPTION_HORS_DELAI
        /// </summary>
        [EnumMember(Value = "PREEMPTION_HORS_DELAI")]
        PREEMPTIONHORSDELAI = 7,

        /// <summary>
        /// Enum RELANCECONFIRMATIONVENTE for RELANCE_CONFIRMATION_VENTE
        /// </summary>
        [EnumMember(Value = "RELANCE_CONFIRMATION_VENTE")]
        RELANCECONFIRMATIONVENTE = 8,

        /// <summary>
        /// Enum MSGINFONONLU for MSG_INFO_NON_LU
        /// </summary>
        [EnumMember(Value = "MSG_INFO_NON_LU")]
        MSGINFONONLU = 9,

        /// <summary>
        /// Enum REJETAUTOMATIQUE for REJET_AUTOMATIQUE
        /// </summary>
        [EnumMember(Value = "REJET_AUTOMATIQUE")]
        REJETAUTOMATIQUE = 10,

        /// <summary>
        /// Enum DEMANDEANNULATION for DEMANDE_ANNULATION
        /// </summary>
        [EnumMember(Value = "DEMANDE_ANNULATION")]
        DEMANDEANNULATION = 11,

        /// <summary>
        /// Enum ATTENTEPREEMPTEUR for ATTENTE_PREEMPTEUR
        /// </summary>
        [EnumMember(Value = "ATTENTE_PREEMPTEUR")]
        ATTENTEPREEMPTEUR = 12
    }

}
