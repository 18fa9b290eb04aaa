using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEtatCivil
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEtatCivil
    {
        /// <summary>
        /// Enum NONDEFINI for "NON_DEFINI"
        /// </summary>
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        /// <summary>
        /// Enum CELIBATAIRE for "CELIBATAIRE"
        /// </summary>
        [EnumMember(Value = "CELIBATAIRE")]
        CELIBATAIRE = 2,

        /// <summary>
        /// Enum VEUF for "VEUF"
        /// </summary>
        [EnumMember(Value = "VEUF")]
        VEUF = 3,

        /// <summary>
        /// Enum MARIE for "MARIE"
        /// </summary>
        [EnumMember(Value = "MARIE")]
        MARIE = 4,

        /// <summary>
        /// Enum DIVORCE for "DIVORCE"
        /// </summary>
        [EnumMember(Value = "DIVORCE")]
        DIVORCE = 5,

        // Names of an earlier version of the API that the connector still uses.
        Marie = MARIE,
        Divorce = DIVORCE,
        Veuf = VEUF,
        [EnumMember(Value = "VIE_CONCUBINAGE_PACS")]
        Vie_Concubinage_Pacs = 6
    }
}
