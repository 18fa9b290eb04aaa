using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTri
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTri
    {
        /// <summary>
        /// Enum ORDRE for value: ORDRE
        /// </summary>
        [EnumMember(Value = "ORDRE")]
        ORDRE = 1,
        /// <summary>
        /// Enum CATEGORIELIBELLE for value: CATEGORIE_LIBELLE
        /// </summary>
        [EnumMember(Value = "CATEGORIE_LIBELLE")]
        CATEGORIELIBELLE = 2
}
}
