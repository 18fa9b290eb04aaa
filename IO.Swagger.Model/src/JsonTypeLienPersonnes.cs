using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeLienPersonnes
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeLienPersonnes
    {
        /// <summary>
        /// Enum PETITENFANT for PETIT_ENFANT
        /// </summary>
        [EnumMember(Value = "PETIT_ENFANT")]
        PETITENFANT = 1,
        /// <summary>
        /// Enum ENFANT for ENFANT
        /// </summary>
        [EnumMember(Value = "ENFANT")]
        ENFANT = 2,
        /// <summary>
        /// Enum PARENT for PARENT
        /// </summary>
        [EnumMember(Value = "PARENT")]
        PARENT = 3,
        /// <summary>
        /// Enum GRANDPARENT for GRAND_PARENT
        /// </summary>
        [EnumMember(Value = "GRAND_PARENT")]
        GRANDPARENT = 4,
        /// <summary>
        /// Enum FREREOUSOEUR for FRERE_OU_SOEUR
        /// </summary>
        [EnumMember(Value = "FRERE_OU_SOEUR")]
        FREREOUSOEUR = 5,
        /// <summary>
        /// Enum ONCLEOUTANTE for ONCLE_OU_TANTE
        /// </summary>
        [EnumMember(Value = "ONCLE_OU_TANTE")]
        ONCLEOUTANTE = 6,
        /// <summary>
        /// Enum GRANDONCLEOUTANTE for GRAND_ONCLE_OU_TANTE
        /// </summary>
        [EnumMember(Value = "GRAND_ONCLE_OU_TANTE")]
        GRANDONCLEOUTANTE = 7,
        /// <summary>
        /// Enum REPRESENTEPAR for REPRESENTE_PAR
        /// </summary>
        [EnumMember(Value = "REPRESENTE_PAR")]
        REPRESENTEPAR = 8,
        /// <summary>
        /// Enum AYANTCOMMEASSOCIE for AYANT_COMME_ASSOCIE
        /// </summary>
        [EnumMember(Value = "AYANT_COMME_ASSOCIE")]
        AYANTCOMMEASSOCIE = 9,
        /// <summary>
        /// Enum AYANTPOURMAIRE for AYANT_POUR_MAIRE
        /// </summary>
        [EnumMember(Value = "AYANT_POUR_MAIRE")]
        AYANTPOURMAIRE = 10,
        /// <summary>
        /// Enum ADMINISTREPAR for ADMINISTRE_PAR
        /// </summary>
        [EnumMember(Value = "ADMINISTRE_PAR")]
        ADMINISTREPAR = 11,
        /// <summary>
        /// Enum NEVEUOUNIECE for NEVEU_OU_NIECE
        /// </summary>
        [EnumMember(Value = "NEVEU_OU_NIECE")]
        NEVEUOUNIECE = 12,
        /// <summary>
        /// Enum PETITNEVEUOUNIECE for PETIT_NEVEU_OU_NIECE
        /// </summary>
        [EnumMember(Value = "PETIT_NEVEU_OU_NIECE")]
        PETITNEVEUOUNIECE = 13
    }
}
