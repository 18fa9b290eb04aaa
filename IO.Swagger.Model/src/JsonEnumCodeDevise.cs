using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Dfinit les valeurs possibles du code de la devise
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumCodeDevise
    {
        /// <summary>
        /// Enum EUR for value: EUR
        /// </summary>
        [EnumMember(Value = "EUR")]
        EUR = 1,
        
        /// <summary>
        /// Enum FRF for value: FRF
        /// </summary>
        [EnumMember(Value = "FRF")]
        FRF = 2

    }

}
