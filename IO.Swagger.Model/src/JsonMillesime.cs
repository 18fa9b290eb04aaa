using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Version codes for a form or schema, ordered so that later codes have higher integers. The
    /// letters and digits after M are passed through exactly and are not parsed anywhere in this
    /// type.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonMillesime
    {
        /// <summary>
        /// Enum M042016 for M042016
        /// </summary>
        [EnumMember(Value = "M042016")]
        M042016 = 1,

        /// <summary>
        /// Enum M072017 for M072017
        /// </summary>
        [EnumMember(Value = "M072017")]
        M072017 = 2,

        /// <summary>
        /// Enum M012018 for M012018
        /// </summary>
        [EnumMember(Value = "M012018")]
        M012018 = 3,

        /// <summary>
        /// Enum M012019 for M012019
        /// </summary>
        [EnumMember(Value = "M012019")]
        M012019 = 4
    }

}
