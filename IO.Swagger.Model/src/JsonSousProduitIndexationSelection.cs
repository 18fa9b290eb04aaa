using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSousProduitIndexationSelection
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSousProduitIndexationSelection
    {
        /// <summary>
        /// Enum NON for value: NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 1,
        /// <summary>
        /// Enum OPERATEUR for value: OPERATEUR
        /// </summary>
        [EnumMember(Value = "OPERATEUR")]
        OPERATEUR = 2,
        /// <summary>
        /// Enum TOUS for value: TOUS
        /// </summary>
        [EnumMember(Value = "TOUS")]
        TOUS = 3,
        /// <summary>
        /// Enum INTERVENANT for value: INTERVENANT
        /// </summary>
        [EnumMember(Value = "INTERVENANT")]
        INTERVENANT = 4,
        /// <summary>
        /// Enum IMMEUBLE for value: IMMEUBLE
        /// </summary>
        [EnumMember(Value = "IMMEUBLE")]
        IMMEUBLE = 5
}
}
