using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeFormalitesActe
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeFormalitesActe
    {
        /// <summary>
        /// Enum HORSSPF for value: FORMALITE_HORS_SPF
        /// </summary>
        [EnumMember(Value = "FORMALITE_HORS_SPF")]
        HORSSPF = 1,
        /// <summary>
        /// Enum TELEACTESSPFDEPOTV2 for value: FORMALITE_TELEACTES_SPF_DEPOTV2
        /// </summary>
        [EnumMember(Value = "FORMALITE_TELEACTES_SPF_DEPOTV2")]
        TELEACTESSPFDEPOTV2 = 2,
        /// <summary>
        /// Enum TELEACTESSPFDEPOTV1 for value: FORMALITE_TELEACTES_SPF_DEPOTV1
        /// </summary>
        [EnumMember(Value = "FORMALITE_TELEACTES_SPF_DEPOTV1")]
        TELEACTESSPFDEPOTV1 = 3
}
}
