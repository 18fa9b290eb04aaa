using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Droit d&#39;accès sur les dossiers
    /// </summary>
    /// <value>Droit d&#39;accès sur les dossiers</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonDroitDossier
    {
        /// <summary>
        /// Enum NON for value: NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 1,

        /// <summary>
        /// Enum AFFECTE for value: AFFECTE
        /// </summary>
        [EnumMember(Value = "AFFECTE")]
        AFFECTE = 2,

        /// <summary>
        /// Enum TOUS for value: TOUS
        /// </summary>
        [EnumMember(Value = "TOUS")]
        TOUS = 3
    }
}
