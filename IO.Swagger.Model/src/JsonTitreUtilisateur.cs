using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTitreUtilisateur
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTitreUtilisateur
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
        MADEMOISELLE = 3
}
}
