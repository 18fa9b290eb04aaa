using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRequiSituationType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRequiSituationType
    { 
        /// <summary>
        /// Enum TOUS for TOUS
        /// </summary>
        [EnumMember(Value = "TOUS")]
        TOUS = 1,

        /// <summary>
        /// Enum ENPREPARATION for EN_PREPARATION
        /// </summary>
        [EnumMember(Value = "EN_PREPARATION")]
        ENPREPARATION = 2,

        /// <summary>
        /// Enum TRANSMISALACOMPTABILITE for TRANSMIS_A_LA_COMPTABILITE
        /// </summary>
        [EnumMember(Value = "TRANSMIS_A_LA_COMPTABILITE")]
        TRANSMISALACOMPTABILITE = 3,

        /// <summary>
        /// Enum AVISOPERENO for AVIS_OPERE_NO
        /// </summary>
        [EnumMember(Value = "AVIS_OPERE_NO")]
        AVISOPERENO = 4,

        /// <summary>
        /// Enum REQUIENVOYE for REQUI_ENVOYE
        /// </summary>
        [EnumMember(Value = "REQUI_ENVOYE")]
        REQUIENVOYE = 5,

        /// <summary>
        /// Enum REQUINONVALIDE for REQUI_NON_VALIDE
        /// </summary>
        [EnumMember(Value = "REQUI_NON_VALIDE")]
        REQUINONVALIDE = 6,

        /// <summary>
        /// Enum REQUIPRISENCOMPTE for REQUI_PRIS_EN_COMPTE
        /// </summary>
        [EnumMember(Value = "REQUI_PRIS_EN_COMPTE")]
        REQUIPRISENCOMPTE = 7,

        /// <summary>
        /// Enum REFUS for REFUS
        /// </summary>
        [EnumMember(Value = "REFUS")]
        REFUS = 8,

        /// <summary>
        /// Enum REQUIRECU for REQUI_RECU
        /// </summary>
        [EnumMember(Value = "REQUI_RECU")]
        REQUIRECU = 9,

        /// <summary>
        /// Enum REQUIACCEPT for REQUI_ACCEPT
        /// </summary>
        [EnumMember(Value = "REQUI_ACCEPT")]
        REQUIACCEPT = 10,

        /// <summary>
        /// Enum PUBLIE for PUBLIE
        /// </summary>
        [EnumMember(Value = "PUBLIE")]
        PUBLIE = 11,

        /// <summary>
        /// Enum REJETDEFINITIF for REJET_DEFINITIF
        /// </summary>
        [EnumMember(Value = "REJET_DEFINITIF")]
        REJETDEFINITIF = 12,

        /// <summary>
        /// Enum REJET for REJET
        /// </summary>
        [EnumMember(Value = "REJET")]
        REJET = 13
    }

}
