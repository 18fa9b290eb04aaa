using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRefusCause
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRefusCause
    { 
        /// <summary>
        /// Enum DESIGNATIONPARTIES for DESIGNATIONPARTIES
        /// </summary>
        [EnumMember(Value = "DESIGNATIONPARTIES")]
        DESIGNATIONPARTIES = 1,

        /// <summary>
        /// Enum DESIGNATIONIMM for DESIGNATIONIMM
        /// </summary>
        [EnumMember(Value = "DESIGNATIONIMM")]
        DESIGNATIONIMM = 2,

        /// <summary>
        /// Enum ERREFFETRELATIF for ERREFFETRELATIF
        /// </summary>
        [EnumMember(Value = "ERREFFETRELATIF")]
        ERREFFETRELATIF = 3,

        /// <summary>
        /// Enum PIECESMANQUANTES for PIECESMANQUANTES
        /// </summary>
        [EnumMember(Value = "PIECESMANQUANTES")]
        PIECESMANQUANTES = 4,

        /// <summary>
        /// Enum DEFAUTSIGNATURE for DEFAUTSIGNATURE
        /// </summary>
        [EnumMember(Value = "DEFAUTSIGNATURE")]
        DEFAUTSIGNATURE = 5,

        /// <summary>
        /// Enum PIECEPERIMEE for PIECEPERIMEE
        /// </summary>
        [EnumMember(Value = "PIECEPERIMEE")]
        PIECEPERIMEE = 6,

        /// <summary>
        /// Enum DEFAUTPROVISION for DEFAUTPROVISION
        /// </summary>
        [EnumMember(Value = "DEFAUTPROVISION")]
        DEFAUTPROVISION = 7,

        /// <summary>
        /// Enum DIVERS for DIVERS
        /// </summary>
        [EnumMember(Value = "DIVERS")]
        DIVERS = 8
    }

}
