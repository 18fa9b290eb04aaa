using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonReponseType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonReponseType
    { 
        /// <summary>
        /// Enum NOMBREENTIER for NOMBRE_ENTIER
        /// </summary>
        [EnumMember(Value = "NOMBRE_ENTIER")]
        NOMBREENTIER = 1,

        /// <summary>
        /// Enum ANNEE for ANNEE
        /// </summary>
        [EnumMember(Value = "ANNEE")]
        ANNEE = 2,

        /// <summary>
        /// Enum DATE for DATE
        /// </summary>
        [EnumMember(Value = "DATE")]
        DATE = 3,

        /// <summary>
        /// Enum LISTEDESELECTION for LISTE_DE_SELECTION
        /// </summary>
        [EnumMember(Value = "LISTE_DE_SELECTION")]
        LISTEDESELECTION = 4
    }

}
