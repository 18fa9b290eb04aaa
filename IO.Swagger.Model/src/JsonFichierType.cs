using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFichierType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonFichierType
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

        /// <summary>
        /// Enum XSLSX for XSLSX
        /// </summary>
        [EnumMember(Value = "XSLSX")]
        XSLSX = 6
    }

}
