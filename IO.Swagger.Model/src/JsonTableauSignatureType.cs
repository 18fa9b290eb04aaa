using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTableauSignatureType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTableauSignatureType
    {
        /// <summary>
        /// Enum INCONNU for value: INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 1,
        /// <summary>
        /// Enum AVECNOM for value: AVEC_NOM
        /// </summary>
        [EnumMember(Value = "AVEC_NOM")]
        AVECNOM = 2,
        /// <summary>
        /// Enum SANSNOM for value: SANS_NOM
        /// </summary>
        [EnumMember(Value = "SANS_NOM")]
        SANSNOM = 3,
        /// <summary>
        /// Enum AUCUNTABLEAU for value: AUCUN_TABLEAU
        /// </summary>
        [EnumMember(Value = "AUCUN_TABLEAU")]
        AUCUNTABLEAU = 4
}
}
