using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEnveloppeImpressionType
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnveloppeImpressionType
    {
        /// <summary>
        /// Enum NOIRETBLANC for "NOIR_ET_BLANC"
        /// </summary>
        [EnumMember(Value = "NOIR_ET_BLANC")]
        NOIRETBLANC = 1,

        /// <summary>
        /// Enum COULEUR for "COULEUR"
        /// </summary>
        [EnumMember(Value = "COULEUR")]
        COULEUR = 2
    }
}
