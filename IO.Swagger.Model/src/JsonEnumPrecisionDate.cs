using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Prcision de la date : Anne, Mois, Jour, Heure, Minute ou Seconde
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumPrecisionDate
    {
        /// <summary>
        /// Enum Annee for value: Annee
        /// </summary>
        [EnumMember(Value = "Annee")]
        Annee = 1,
        
        /// <summary>
        /// Enum Mois for value: Mois
        /// </summary>
        [EnumMember(Value = "Mois")]
        Mois = 2,
        
        /// <summary>
        /// Enum Jour for value: Jour
        /// </summary>
        [EnumMember(Value = "Jour")]
        Jour = 3,
        
        /// <summary>
        /// Enum Heure for value: Heure
        /// </summary>
        [EnumMember(Value = "Heure")]
        Heure = 4,
        
        /// <summary>
        /// Enum Minute for value: Minute
        /// </summary>
        [EnumMember(Value = "Minute")]
        Minute = 5,
        
        /// <summary>
        /// Enum Seconde for value: Seconde
        /// </summary>
        [EnumMember(Value = "Seconde")]
        Seconde = 6

    }

}
