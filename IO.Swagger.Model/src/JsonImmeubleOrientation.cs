using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Exposure of the building: four cardinal points at 1 to 4, then four intermediate directions
    /// at 5 to 8. The integers follow no compass order, so no angle or neighbour can be derived
    /// from them arithmetically.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleOrientation
    {
        /// <summary>
        /// Enum NORD for NORD
        /// </summary>
        [EnumMember(Value = "NORD")]
        NORD = 1,

        /// <summary>
        /// Enum EST for EST
        /// </summary>
        [EnumMember(Value = "EST")]
        EST = 2,

        /// <summary>
        /// Enum OUEST for OUEST
        /// </summary>
        [EnumMember(Value = "OUEST")]
        OUEST = 3,

        /// <summary>
        /// Enum SUD for SUD
        /// </summary>
        [EnumMember(Value = "SUD")]
        SUD = 4,

        /// <summary>
        /// Enum NORDEST for NORD_EST
        /// </summary>
        [EnumMember(Value = "NORD_EST")]
        NORDEST = 5,

        /// <summary>
        /// Enum NORDOUEST for NORD_OUEST
        /// </summary>
        [EnumMember(Value = "NORD_OUEST")]
        NORDOUEST = 6,

        /// <summary>
        /// Enum SUDEST for SUD_EST
        /// </summary>
        [EnumMember(Value = "SUD_EST")]
        SUDEST = 7,

        /// <summary>
        /// Enum SUDOUEST for SUD_OUEST
        /// </summary>
        [EnumMember(Value = "SUD_OUEST")]
        SUDOUEST = 8
    }

}
