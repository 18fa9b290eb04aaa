using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeHistorique
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeHistorique
    {
        /// <summary>
        /// Enum PERSONNE for value: PERSONNE
        /// </summary>
        [EnumMember(Value = "PERSONNE")]
        PERSONNE = 1,
        /// <summary>
        /// Enum DOSSIER for value: DOSSIER
        /// </summary>
        [EnumMember(Value = "DOSSIER")]
        DOSSIER = 2,
        /// <summary>
        /// Enum IMMEUBLE for value: IMMEUBLE
        /// </summary>
        [EnumMember(Value = "IMMEUBLE")]
        IMMEUBLE = 3,
        /// <summary>
        /// Enum ACTE for value: ACTE
        /// </summary>
        [EnumMember(Value = "ACTE")]
        ACTE = 4
}
}
