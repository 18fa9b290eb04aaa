using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Mention nature codes. PUBLICATION and MANDEMENT stand alone, while the six LEGALE_ members
    /// each name a specific legal mention. These partly cover the same subjects as
    /// JsonNatureMentionType but use different strings and integers, so values must be mapped
    /// explicitly, not cast, between the two types.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNatureMicenMention
    {
        /// <summary>
        /// Enum PUBLICATION for PUBLICATION
        /// </summary>
        [EnumMember(Value = "PUBLICATION")]
        PUBLICATION = 1,

        /// <summary>
        /// Enum LEGALEAUTRE for LEGALE_AUTRE
        /// </summary>
        [EnumMember(Value = "LEGALE_AUTRE")]
        LEGALEAUTRE = 2,

        /// <summary>
        /// Enum MANDEMENT for MANDEMENT
        /// </summary>
        [EnumMember(Value = "MANDEMENT")]
        MANDEMENT = 3,

        /// <summary>
        /// Enum LEGALECOPIEEXECUTOIRE for LEGALE_COPIE_EXECUTOIRE
        /// </summary>
        [EnumMember(Value = "LEGALE_COPIE_EXECUTOIRE")]
        LEGALECOPIEEXECUTOIRE = 4,

        /// <summary>
        /// Enum LEGALEJUGEMENTHOMOLOGATION for LEGALE_JUGEMENT_HOMOLOGATION
        /// </summary>
        [EnumMember(Value = "LEGALE_JUGEMENT_HOMOLOGATION")]
        LEGALEJUGEMENTHOMOLOGATION = 5,

        /// <summary>
        /// Enum LEGALEJUGEMENTSEPARATIONBIENS for LEGALE_JUGEMENT_SEPARATION_BIENS
        /// </summary>
        [EnumMember(Value = "LEGALE_JUGEMENT_SEPARATION_BIENS")]
        LEGALEJUGEMENTSEPARATIONBIENS = 6,

        /// <summary>
        /// Enum LEGALEENDOSSEMENTCOPIEEXECUTOIRE for LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE
        /// </summary>
        [EnumMember(Value = "LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE")]
        LEGALEENDOSSEMENTCOPIEEXECUTOIRE = 7,

        /// <summary>
        /// Enum LEGALEQUITTANCEENREGISTREMENT for LEGALE_QUITTANCE_ENREGISTREMENT
        /// </summary>
        [EnumMember(Value = "LEGALE_QUITTANCE_ENREGISTREMENT")]
        LEGALEQUITTANCEENREGISTREMENT = 8
    }

}
