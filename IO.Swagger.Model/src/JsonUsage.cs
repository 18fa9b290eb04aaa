using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonUsage
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonUsage
    {
        /// <summary>
        /// Enum HABITATION for HABITATION
        /// </summary>
        [EnumMember(Value = "HABITATION")]
        HABITATION = 1,
        /// <summary>
        /// Enum PROFESSIONNEL for PROFESSIONNEL
        /// </summary>
        [EnumMember(Value = "PROFESSIONNEL")]
        PROFESSIONNEL = 2,
        /// <summary>
        /// Enum MIXTE for MIXTE
        /// </summary>
        [EnumMember(Value = "MIXTE")]
        MIXTE = 3,
        /// <summary>
        /// Enum RESIDENCESERVICES for RESIDENCE_SERVICES
        /// </summary>
        [EnumMember(Value = "RESIDENCE_SERVICES")]
        RESIDENCESERVICES = 4
    }
}
