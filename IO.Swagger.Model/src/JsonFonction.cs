using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// La fonction pour le degré d&#39;un contact
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter), "INCONNU")]
    public enum JsonFonction
    {
        /// <summary>
        /// Enum INCONNU for INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 0,

        /// <summary>
        /// Enum NOTAIRE for NOTAIRE
        /// </summary>
        [EnumMember(Value = "NOTAIRE")]
        NOTAIRE = 1
    }

}
