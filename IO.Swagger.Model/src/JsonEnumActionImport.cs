using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Action à effectuer lors de l&#39;import
    /// </summary>
    /// <value>Action à effectuer lors de l&#39;import</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumActionImport
    {
        /// <summary>
        /// Enum CREATE for value: CREATE
        /// </summary>
        [EnumMember(Value = "CREATE")]
        CREATE = 1,

        /// <summary>
        /// Enum UPDATE for value: UPDATE
        /// </summary>
        [EnumMember(Value = "UPDATE")]
        UPDATE = 2,

        /// <summary>
        /// Enum IGNORE for value: IGNORE
        /// </summary>
        [EnumMember(Value = "IGNORE")]
        IGNORE = 3
    }
}
