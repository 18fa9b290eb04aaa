using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTitre
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTitre
    {
        /// <summary>
        /// Enum MONSIEUR for value: MONSIEUR
        /// </summary>
        [EnumMember(Value = "MONSIEUR")]
        MONSIEUR = 1,
        /// <summary>
        /// Enum MADAME for value: MADAME
        /// </summary>
        [EnumMember(Value = "MADAME")]
        MADAME = 2,
        /// <summary>
        /// Enum MADEMOISELLE for value: MADEMOISELLE
        /// </summary>
        [EnumMember(Value = "MADEMOISELLE")]
        MADEMOISELLE = 3,

        // Names of an earlier version of the API that the connector still uses.
        M = MONSIEUR,
        Mme = MADAME,
        Mlle = MADEMOISELLE
}
}
