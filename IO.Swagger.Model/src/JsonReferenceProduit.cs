using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonReferenceProduit
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonReferenceProduit
    { 
        /// <summary>
        /// Enum REQUI for REQUI
        /// </summary>
        [EnumMember(Value = "REQUI")]
        REQUI = 1,

        /// <summary>
        /// Enum RECOMP for RECOMP
        /// </summary>
        [EnumMember(Value = "RECOMP")]
        RECOMP = 2,

        /// <summary>
        /// Enum SURFOR for SURFOR
        /// </summary>
        [EnumMember(Value = "SURFOR")]
        SURFOR = 3,

        /// <summary>
        /// Enum PRORO for PRORO
        /// </summary>
        [EnumMember(Value = "PRORO")]
        PRORO = 4,

        /// <summary>
        /// Enum RECTIF for RECTIF
        /// </summary>
        [EnumMember(Value = "RECTIF")]
        RECTIF = 5,

        /// <summary>
        /// Enum DEMCD for DEMCD
        /// </summary>
        [EnumMember(Value = "DEMCD")]
        DEMCD = 6,

        /// <summary>
        /// Enum INSC for INSC
        /// </summary>
        [EnumMember(Value = "INSC")]
        INSC = 7,

        /// <summary>
        /// Enum RINS for RINS
        /// </summary>
        [EnumMember(Value = "RINS")]
        RINS = 8,

        /// <summary>
        /// Enum RADIA for RADIA
        /// </summary>
        [EnumMember(Value = "RADIA")]
        RADIA = 9,

        /// <summary>
        /// Enum RADIASIM for RADIASIM
        /// </summary>
        [EnumMember(Value = "RADIASIM")]
        RADIASIM = 10,

        /// <summary>
        /// Enum COPIE for COPIE
        /// </summary>
        [EnumMember(Value = "COPIE")]
        COPIE = 11,

        /// <summary>
        /// Enum PLUSVALU for PLUSVALU
        /// </summary>
        [EnumMember(Value = "PLUSVALU")]
        PLUSVALU = 12,

        /// <summary>
        /// Enum ATTE for ATTE
        /// </summary>
        [EnumMember(Value = "ATTE")]
        ATTE = 13,

        /// <summary>
        /// Enum PRDI for PRDI
        /// </summary>
        [EnumMember(Value = "PRDI")]
        PRDI = 14,

        /// <summary>
        /// Enum ATTR for ATTR
        /// </summary>
        [EnumMember(Value = "ATTR")]
        ATTR = 15,

        /// <summary>
        /// Enum BORR for BORR
        /// </summary>
        [EnumMember(Value = "BORR")]
        BORR = 16,

        /// <summary>
        /// Enum ACTR for ACTR
        /// </summary>
        [EnumMember(Value = "ACTR")]
        ACTR = 17,

        /// <summary>
        /// Enum PANNE for PANNE
        /// </summary>
        [EnumMember(Value = "PANNE")]
        PANNE = 18,

        /// <summary>
        /// Enum DEPOR for DEPOR
        /// </summary>
        [EnumMember(Value = "DEPOR")]
        DEPOR = 19,

        /// <summary>
        /// Enum DEPOT for DEPOT
        /// </summary>
        [EnumMember(Value = "DEPOT")]
        DEPOT = 20,

        /// <summary>
        /// Enum DEPOTINS for DEPOTINS
        /// </summary>
        [EnumMember(Value = "DEPOTINS")]
        DEPOTINS = 21,

        /// <summary>
        /// Enum DRINS for DRINS
        /// </summary>
        [EnumMember(Value = "DRINS")]
        DRINS = 22,

        /// <summary>
        /// Enum DEPOTRAD for DEPOTRAD
        /// </summary>
        [EnumMember(Value = "DEPOTRAD")]
        DEPOTRAD = 23,

        /// <summary>
        /// Enum DPRDI for DPRDI
        /// </summary>
        [EnumMember(Value = "DPRDI")]
        DPRDI = 24,

        /// <summary>
        /// Enum DATTE for DATTE
        /// </summary>
        [EnumMember(Value = "DATTE")]
        DATTE = 25
    }

}
