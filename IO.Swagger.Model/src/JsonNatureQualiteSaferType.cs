using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Role of a party in a SAFER-related operation, either VENDEUR or ACQUEREUR. No neutral member
    /// exists, and default(0) matches neither.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNatureQualiteSaferType
    {
        /// <summary>
        /// Enum VENDEUR for VENDEUR
        /// </summary>
        [EnumMember(Value = "VENDEUR")]
        VENDEUR = 1,

        /// <summary>
        /// Enum ACQUEREUR for ACQUEREUR
        /// </summary>
        [EnumMember(Value = "ACQUEREUR")]
        ACQUEREUR = 2
    }

}
