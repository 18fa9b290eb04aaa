using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Titre du crancier reprsent
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumCiviliteImm2048
    {
        /// <summary>
        /// Enum Madame for value: madame
        /// </summary>
        [EnumMember(Value = "madame")]
        Madame = 1,
        
        /// <summary>
        /// Enum Mademoiselle for value: mademoiselle
        /// </summary>
        [EnumMember(Value = "mademoiselle")]
        Mademoiselle = 2,
        
        /// <summary>
        /// Enum Monsieur for value: monsieur
        /// </summary>
        [EnumMember(Value = "monsieur")]
        Monsieur = 3
    }

}
