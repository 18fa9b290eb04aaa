using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituation
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituation
    {
        /// <summary>
        /// Enum NOUVEAU for value: NOUVEAU
        /// </summary>
        [EnumMember(Value = "NOUVEAU")]
        NOUVEAU = 1,
        /// <summary>
        /// Enum DEMANDEDESPIECES for value: DEMANDE_DES_PIECES
        /// </summary>
        [EnumMember(Value = "DEMANDE_DES_PIECES")]
        DEMANDEDESPIECES = 2,
        /// <summary>
        /// Enum RECEPTIONDESPIECES for value: RECEPTION_DES_PIECES
        /// </summary>
        [EnumMember(Value = "RECEPTION_DES_PIECES")]
        RECEPTIONDESPIECES = 3,
        /// <summary>
        /// Enum PREPARATIONPROJETACTE for value: PREPARATION_PROJET_ACTE
        /// </summary>
        [EnumMember(Value = "PREPARATION_PROJET_ACTE")]
        PREPARATIONPROJETACTE = 4,
        /// <summary>
        /// Enum PREPARATIONACTEDEFINITIF for value: PREPARATION_ACTE_DEFINITIF
        /// </summary>
        [EnumMember(Value = "PREPARATION_ACTE_DEFINITIF")]
        PREPARATIONACTEDEFINITIF = 5,
        /// <summary>
        /// Enum ACTESIGNE for value: ACTE_SIGNE
        /// </summary>
        [EnumMember(Value = "ACTE_SIGNE")]
        ACTESIGNE = 6,
        /// <summary>
        /// Enum ACTESANSSUITE for value: ACTE_SANS_SUITE
        /// </summary>
        [EnumMember(Value = "ACTE_SANS_SUITE")]
        ACTESANSSUITE = 7
}
}
