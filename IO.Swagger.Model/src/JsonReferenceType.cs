using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonReferenceType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonReferenceType
    { 
        /// <summary>
        /// Enum VENTE for VENTE
        /// </summary>
        [EnumMember(Value = "VENTE")]
        VENTE = 1,

        /// <summary>
        /// Enum QUITTANCEMAINLEVEE for QUITTANCEMAINLEVEE
        /// </summary>
        [EnumMember(Value = "QUITTANCEMAINLEVEE")]
        QUITTANCEMAINLEVEE = 2,

        /// <summary>
        /// Enum TRANSLATIONHYPO for TRANSLATIONHYPO
        /// </summary>
        [EnumMember(Value = "TRANSLATIONHYPO")]
        TRANSLATIONHYPO = 3,

        /// <summary>
        /// Enum MAINLEVEECOMMSAISIE for MAINLEVEECOMMSAISIE
        /// </summary>
        [EnumMember(Value = "MAINLEVEECOMMSAISIE")]
        MAINLEVEECOMMSAISIE = 4,

        /// <summary>
        /// Enum ACTERECTIFICATIF for ACTERECTIFICATIF
        /// </summary>
        [EnumMember(Value = "ACTERECTIFICATIF")]
        ACTERECTIFICATIF = 5,

        /// <summary>
        /// Enum SUCCESSION for SUCCESSION
        /// </summary>
        [EnumMember(Value = "SUCCESSION")]
        SUCCESSION = 6,

        /// <summary>
        /// Enum AUTRE for AUTRE
        /// </summary>
        [EnumMember(Value = "AUTRE")]
        AUTRE = 7
    }

}
