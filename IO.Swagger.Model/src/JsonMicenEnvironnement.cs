using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonMicenEnvironnement
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonMicenEnvironnement
    {
        /// <summary>
        /// Enum NONDEMARRE for NON_DEMARRE
        /// </summary>
        [EnumMember(Value = "NON_DEMARRE")]
        NONDEMARRE = 1,

        /// <summary>
        /// Enum ENVIRONNEMENTDETEST for ENVIRONNEMENT_DE_TEST
        /// </summary>
        [EnumMember(Value = "ENVIRONNEMENT_DE_TEST")]
        ENVIRONNEMENTDETEST = 2,

        /// <summary>
        /// Enum ENVIRONNEMENTEVALUATION for ENVIRONNEMENT_EVALUATION
        /// </summary>
        [EnumMember(Value = "ENVIRONNEMENT_EVALUATION")]
        ENVIRONNEMENTEVALUATION = 3,

        /// <summary>
        /// Enum ENVIRONNEMENTPRODUCTION for ENVIRONNEMENT_PRODUCTION
        /// </summary>
        [EnumMember(Value = "ENVIRONNEMENT_PRODUCTION")]
        ENVIRONNEMENTPRODUCTION = 4
    }

}
