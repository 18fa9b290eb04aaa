using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeMicenMention
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeMicenMention
    {
        /// <summary>
        /// Enum PUBLICATION for PUBLICATION
        /// </summary>
        [EnumMember(Value = "PUBLICATION")]
        PUBLICATION = 1,
        /// <summary>
        /// Enum AUTRE for AUTRE
        /// </summary>
        [EnumMember(Value = "AUTRE")]
        AUTRE = 2,
        /// <summary>
        /// Enum MANDEMENT for MANDEMENT
        /// </summary>
        [EnumMember(Value = "MANDEMENT")]
        MANDEMENT = 3,
        /// <summary>
        /// Enum EXECUTOIRE for EXECUTOIRE
        /// </summary>
        [EnumMember(Value = "EXECUTOIRE")]
        EXECUTOIRE = 4,
        /// <summary>
        /// Enum LEGALEMARGINALE for LEGALE_MARGINALE
        /// </summary>
        [EnumMember(Value = "LEGALE_MARGINALE")]
        LEGALEMARGINALE = 5
    }
}
