using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFormaliteDroits
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonFormaliteDroits
    {
        /// <summary>
        /// Enum MONTANTDROITS for MONTANT_DROITS
        /// </summary>
        [EnumMember(Value = "MONTANT_DROITS")]
        MONTANTDROITS = 1,

        /// <summary>
        /// Enum TOTALGENERAL for TOTAL_GENERAL
        /// </summary>
        [EnumMember(Value = "TOTAL_GENERAL")]
        TOTALGENERAL = 2
    }

}
