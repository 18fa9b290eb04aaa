using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Civilit
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumCivilite
    {
        /// <summary>
        /// Enum Madame for value: Madame
        /// </summary>
        [EnumMember(Value = "Madame")]
        Madame = 1,
        
        /// <summary>
        /// Enum Mademoiselle for value: Mademoiselle
        /// </summary>
        [EnumMember(Value = "Mademoiselle")]
        Mademoiselle = 2,
        
        /// <summary>
        /// Enum Monsieur for value: Monsieur
        /// </summary>
        [EnumMember(Value = "Monsieur")]
        Monsieur = 3,
        
        /// <summary>
        /// Enum Maitre for value: Maitre
        /// </summary>
        [EnumMember(Value = "Maitre")]
        Maitre = 4

    }
}
