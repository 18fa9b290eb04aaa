using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonStatut
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonStatut
    {
        /// <summary>
        /// Enum ACONSTITUER for value: A_CONSTITUER
        /// </summary>
        [EnumMember(Value = "A_CONSTITUER")]
        ACONSTITUER = 1,
        /// <summary>
        /// Enum ENATTENTE for value: EN_ATTENTE
        /// </summary>
        [EnumMember(Value = "EN_ATTENTE")]
        ENATTENTE = 2,
        /// <summary>
        /// Enum ENCOURS for value: EN_COURS
        /// </summary>
        [EnumMember(Value = "EN_COURS")]
        ENCOURS = 3,
        /// <summary>
        /// Enum EXPEDIE for value: EXPEDIE
        /// </summary>
        [EnumMember(Value = "EXPEDIE")]
        EXPEDIE = 4,
        /// <summary>
        /// Enum REJETE for value: REJETE
        /// </summary>
        [EnumMember(Value = "REJETE")]
        REJETE = 5,
        /// <summary>
        /// Enum RECU for value: RECU
        /// </summary>
        [EnumMember(Value = "RECU")]
        RECU = 6,
        /// <summary>
        /// Enum REFUSE for value: REFUSE
        /// </summary>
        [EnumMember(Value = "REFUSE")]
        REFUSE = 7
}
}
