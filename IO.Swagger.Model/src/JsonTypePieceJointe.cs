using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypePieceJointe
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypePieceJointe
    {
        /// <summary>
        /// Enum CLIENT for CLIENT
        /// </summary>
        [EnumMember(Value = "CLIENT")]
        CLIENT = 1,
        /// <summary>
        /// Enum IMMEUBLE for IMMEUBLE
        /// </summary>
        [EnumMember(Value = "IMMEUBLE")]
        IMMEUBLE = 2,
        /// <summary>
        /// Enum DOSSIER for DOSSIER
        /// </summary>
        [EnumMember(Value = "DOSSIER")]
        DOSSIER = 3,
        /// <summary>
        /// Enum SOUSDOSSIER for SOUS_DOSSIER
        /// </summary>
        [EnumMember(Value = "SOUS_DOSSIER")]
        SOUSDOSSIER = 4,
        /// <summary>
        /// Enum CONTACT for CONTACT
        /// </summary>
        [EnumMember(Value = "CONTACT")]
        CONTACT = 5
    }
}
