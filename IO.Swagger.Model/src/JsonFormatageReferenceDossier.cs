using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFormatageReferenceDossier
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonFormatageReferenceDossier
    {
        /// <summary>
        /// Enum DOSSIER for NUM_DOSSIER
        /// </summary>
        [EnumMember(Value = "NUM_DOSSIER")]
        DOSSIER = 1,

        /// <summary>
        /// Enum DOSSIERREFDOSSIER for NUM_DOSSIER_REF_DOSSIER
        /// </summary>
        [EnumMember(Value = "NUM_DOSSIER_REF_DOSSIER")]
        DOSSIERREFDOSSIER = 2,

        /// <summary>
        /// Enum DOSSIERREFACTE for NUM_DOSSIER_REF_ACTE
        /// </summary>
        [EnumMember(Value = "NUM_DOSSIER_REF_ACTE")]
        DOSSIERREFACTE = 3,

        /// <summary>
        /// Enum DOSSIERREFDOSSIERREFACTE for NUM_DOSSIER_REF_DOSSIER_REF_ACTE
        /// </summary>
        [EnumMember(Value = "NUM_DOSSIER_REF_DOSSIER_REF_ACTE")]
        DOSSIERREFDOSSIERREFACTE = 4,

        /// <summary>
        /// Enum DOSSIERREFACTEREFDOSSIER for NUM_DOSSIER_REF_ACTE_REF_DOSSIER
        /// </summary>
        [EnumMember(Value = "NUM_DOSSIER_REF_ACTE_REF_DOSSIER")]
        DOSSIERREFACTEREFDOSSIER = 5
    }

}
