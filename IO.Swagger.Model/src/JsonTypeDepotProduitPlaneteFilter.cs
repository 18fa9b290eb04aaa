using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeDepotProduitPlaneteFilter
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeDepotProduitPlaneteFilter
    {
        /// <summary>
        /// Enum DEPOTV1 for value: DEPOTV1
        /// </summary>
        [EnumMember(Value = "DEPOTV1")]
        DEPOTV1 = 1,
        /// <summary>
        /// Enum DEPOTV2 for value: DEPOTV2
        /// </summary>
        [EnumMember(Value = "DEPOTV2")]
        DEPOTV2 = 2,
        /// <summary>
        /// Enum TOUSDEPOT for value: TOUSDEPOT
        /// </summary>
        [EnumMember(Value = "TOUSDEPOT")]
        TOUSDEPOT = 3
}
}
