using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Nature de la mutation spcifie dans les actes IGC
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumNatureMutation
    {
        /// <summary>
        /// Enum AN for value: AN
        /// </summary>
        [EnumMember(Value = "AN")]
        AN = 1,
        
        /// <summary>
        /// Enum AT for value: AT
        /// </summary>
        [EnumMember(Value = "AT")]
        AT = 2,
        
        /// <summary>
        /// Enum AU for value: AU
        /// </summary>
        [EnumMember(Value = "AU")]
        AU = 3,
        
        /// <summary>
        /// Enum DO for value: DO
        /// </summary>
        [EnumMember(Value = "DO")]
        DO = 4,
        
        /// <summary>
        /// Enum EP for value: EP
        /// </summary>
        [EnumMember(Value = "EP")]
        EP = 5,
        
        /// <summary>
        /// Enum EC for value: EC
        /// </summary>
        [EnumMember(Value = "EC")]
        EC = 6,
        
        /// <summary>
        /// Enum LV for value: LV
        /// </summary>
        [EnumMember(Value = "LV")]
        LV = 7,
        
        /// <summary>
        /// Enum VG for value: VG
        /// </summary>
        [EnumMember(Value = "VG")]
        VG = 8

    }

}
