using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Condition d&#39;attribution du document
    /// </summary>
    /// <value>Condition d&#39;attribution du document</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonDocumentCondition
    {
        /// <summary>
        /// Enum SEUL for value: SEUL
        /// </summary>
        [EnumMember(Value = "SEUL")]
        SEUL = 1,

        /// <summary>
        /// Enum PARINTERVENANT for value: PAR_INTERVENANT
        /// </summary>
        [EnumMember(Value = "PAR_INTERVENANT")]
        PARINTERVENANT = 2,

        /// <summary>
        /// Enum PARFICHECLIENT for value: PAR_FICHE_CLIENT
        /// </summary>
        [EnumMember(Value = "PAR_FICHE_CLIENT")]
        PARFICHECLIENT = 3,

        /// <summary>
        /// Enum PARIMMEUBLE for value: PAR_IMMEUBLE
        /// </summary>
        [EnumMember(Value = "PAR_IMMEUBLE")]
        PARIMMEUBLE = 4
    }
}
