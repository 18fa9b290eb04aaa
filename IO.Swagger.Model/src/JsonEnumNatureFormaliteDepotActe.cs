using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Nature de la formalit de dept renseigne dans les actes IGC
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumNatureFormaliteDepotActe
    {
        /// <summary>
        /// Enum VENT for value: VENT
        /// </summary>
        [EnumMember(Value = "VENT")]
        VENT = 1,
        
        /// <summary>
        /// Enum VHAB for value: VHAB
        /// </summary>
        [EnumMember(Value = "VHAB")]
        VHAB = 2,
        
        /// <summary>
        /// Enum VIMR for value: VIMR
        /// </summary>
        [EnumMember(Value = "VIMR")]
        VIMR = 3,
        
        /// <summary>
        /// Enum VEFA for value: VEFA
        /// </summary>
        [EnumMember(Value = "VEFA")]
        VEFA = 4

    }

}
