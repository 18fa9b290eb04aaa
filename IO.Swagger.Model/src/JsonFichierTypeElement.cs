using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFichierTypeElement
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter), "INCONNU")]
    public enum JsonFichierTypeElement
    {
        /// <summary>
        /// Enum NONDISPO for NON_DISPO
        /// </summary>
        [EnumMember(Value = "NON_DISPO")]
        NONDISPO = 1,

        /// <summary>
        /// Enum INCONNU for INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 2,

        /// <summary>
        /// Enum DOC for DOC
        /// </summary>
        [EnumMember(Value = "DOC")]
        DOC = 3,

        /// <summary>
        /// Enum PDF for PDF
        /// </summary>
        [EnumMember(Value = "PDF")]
        PDF = 4,

        /// <summary>
        /// Enum XLS for XLS
        /// </summary>
        [EnumMember(Value = "XLS")]
        XLS = 5,

        // Names of an earlier version of the API that the connector still uses.
        [EnumMember(Value = "DOCCARTE")]
        DocCarte = 6,
        [EnumMember(Value = "MODELE")]
        Modele = 7
    }

}
