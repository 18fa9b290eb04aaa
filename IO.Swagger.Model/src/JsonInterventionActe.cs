using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Role of a party in an act. PARTENAIRE carries a different comment style from its neighbours,
    /// but its wire value PARTENAIRE follows the same exact-match rule as the others.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonInterventionActe
    {
        /// <summary>
        /// Enum PRINCIPALE for PRINCIPALE
        /// </summary>
        [EnumMember(Value = "PRINCIPALE")]
        PRINCIPALE = 1,

        /// <summary>
        /// Enum CONJOINT for CONJOINT
        /// </summary>
        [EnumMember(Value = "CONJOINT")]
        CONJOINT = 2,

        /// <summary>
        /// Partenaire
        /// </summary>
        /// <value>Partenaire</value>
        [EnumMember(Value = "PARTENAIRE")]
        PARTENAIRE = 3,

        /// <summary>
        /// Enum MORALE for MORALE
        /// </summary>
        [EnumMember(Value = "MORALE")]
        MORALE = 4
    }

}
