using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituationSousDossier
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituationSousDossier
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
        /// Enum PREPARATIONPROJET for value: PREPARATION_PROJET
        /// </summary>
        [EnumMember(Value = "PREPARATION_PROJET")]
        PREPARATIONPROJET = 4,
        /// <summary>
        /// Enum PREPARATIONDEFINITIVE for value: PREPARATION_DEFINITIVE
        /// </summary>
        [EnumMember(Value = "PREPARATION_DEFINITIVE")]
        PREPARATIONDEFINITIVE = 5,
        /// <summary>
        /// Enum SIGNE for value: SIGNE
        /// </summary>
        [EnumMember(Value = "SIGNE")]
        SIGNE = 6,
        /// <summary>
        /// Enum SANSSUITE for value: SANS_SUITE
        /// </summary>
        [EnumMember(Value = "SANS_SUITE")]
        SANSSUITE = 7
}
}
