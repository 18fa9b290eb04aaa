using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Quality of the view from the property. NEUTRE has the highest integer, so member values are
    /// not a scale running from best to worst.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleVue
    {
        /// <summary>
        /// Enum VALORISANTE for VALORISANTE
        /// </summary>
        [EnumMember(Value = "VALORISANTE")]
        VALORISANTE = 1,

        /// <summary>
        /// Enum DEVALORISANTE for DEVALORISANTE
        /// </summary>
        [EnumMember(Value = "DEVALORISANTE")]
        DEVALORISANTE = 2,

        /// <summary>
        /// Enum NEUTRE for NEUTRE
        /// </summary>
        [EnumMember(Value = "NEUTRE")]
        NEUTRE = 3
    }

}
