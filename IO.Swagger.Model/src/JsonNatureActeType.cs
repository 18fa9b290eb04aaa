using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Same six domains as JsonModuleBible with the same integers, but the wire strings contain
    /// spaces and mixed case. Matching is against the EnumMember text exactly as written, including
    /// its accented characters, so editing that text changes what the service accepts.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNatureActeType
    {
        /// <summary>
        /// Enum Droitdelafamille for Droit de la famille
        /// </summary>
        [EnumMember(Value = "Droit de la famille")]
        Droitdelafamille = 1,

        /// <summary>
        /// Enum Droitdesentreprises for Droit des entreprises
        /// </summary>
        [EnumMember(Value = "Droit des entreprises")]
        Droitdesentreprises = 2,

        /// <summary>
        /// Enum Droitimmobilier for Droit immobilier
        /// </summary>
        [EnumMember(Value = "Droit immobilier")]
        Droitimmobilier = 3,

        /// <summary>
        /// Enum Droitrural for Droit rural
        /// </summary>
        [EnumMember(Value = "Droit rural")]
        Droitrural = 4,

        /// <summary>
        /// Enum Droitdescollectivitslocales for Droit des collectivités locales
        /// </summary>
        [EnumMember(Value = "Droit des collectivit�s locales")]
        Droitdescollectivitslocales = 5,

        /// <summary>
        /// Enum Autre for Autre
        /// </summary>
        [EnumMember(Value = "Autre")]
        Autre = 6
    }

}
