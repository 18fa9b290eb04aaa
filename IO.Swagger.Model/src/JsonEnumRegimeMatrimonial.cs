using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Rgime Matrimonial en B7
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumRegimeMatrimonial
    {
        /// <summary>
        /// Enum _11 for 11
        /// </summary>
        [EnumMember(Value = "11")]
        _11 = 1,
        
        /// <summary>
        /// Enum _12 for 12
        /// </summary>
        [EnumMember(Value = "12")]
        _12 = 2,
        
        /// <summary>
        /// Enum _13 for 13
        /// </summary>
        [EnumMember(Value = "13")]
        _13 = 3,
        
        /// <summary>
        /// Enum _14 for 14
        /// </summary>
        [EnumMember(Value = "14")]
        _14 = 4,
        
        /// <summary>
        /// Enum _15 for 15
        /// </summary>
        [EnumMember(Value = "15")]
        _15 = 5,
        
        /// <summary>
        /// Enum _16 for 16
        /// </summary>
        [EnumMember(Value = "16")]
        _16 = 6,
        
        /// <summary>
        /// Enum _17 for 17
        /// </summary>
        [EnumMember(Value = "17")]
        _17 = 7,
        
        /// <summary>
        /// Enum _18 for 18
        /// </summary>
        [EnumMember(Value = "18")]
        _18 = 8,
        
        /// <summary>
        /// Enum _19 for 19
        /// </summary>
        [EnumMember(Value = "19")]
        _19 = 9,
        
        /// <summary>
        /// Enum _20 for 20
        /// </summary>
        [EnumMember(Value = "20")]
        _20 = 10,
        
        /// <summary>
        /// Enum _21 for 21
        /// </summary>
        [EnumMember(Value = "21")]
        _21 = 11

    }

}
