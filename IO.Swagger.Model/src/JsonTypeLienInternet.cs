using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeLienInternet
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeLienInternet
    {
        /// <summary>
        /// Enum NOTARIAT for value: NOTARIAT
        /// </summary>
        [EnumMember(Value = "NOTARIAT")]
        NOTARIAT = 1,
        /// <summary>
        /// Enum SERVICEPUBLIC for value: SERVICE_PUBLIC
        /// </summary>
        [EnumMember(Value = "SERVICE_PUBLIC")]
        SERVICEPUBLIC = 2,
        /// <summary>
        /// Enum BANQUEETASSURANCES for value: BANQUE_ET_ASSURANCES
        /// </summary>
        [EnumMember(Value = "BANQUE_ET_ASSURANCES")]
        BANQUEETASSURANCES = 3,
        /// <summary>
        /// Enum EDITEURSJURIDIQUES for value: EDITEURS_JURIDIQUES
        /// </summary>
        [EnumMember(Value = "EDITEURS_JURIDIQUES")]
        EDITEURSJURIDIQUES = 4,
        /// <summary>
        /// Enum DIVERS for value: DIVERS
        /// </summary>
        [EnumMember(Value = "DIVERS")]
        DIVERS = 5,
        /// <summary>
        /// Enum PERSONNEL for value: PERSONNEL
        /// </summary>
        [EnumMember(Value = "PERSONNEL")]
        PERSONNEL = 6
}
}
