using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEtatDonneesLitterales
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEtatDonneesLitterales
    {
        /// <summary>
        /// Enum OK for "OK"
        /// </summary>
        [EnumMember(Value = "OK")]
        OK = 1,

        /// <summary>
        /// Enum VIDE for "VIDE"
        /// </summary>
        [EnumMember(Value = "VIDE")]
        VIDE = 2,

        /// <summary>
        /// Enum ARAFRAICHIR for "A_RAFRAICHIR"
        /// </summary>
        [EnumMember(Value = "A_RAFRAICHIR")]
        ARAFRAICHIR = 3,

        /// <summary>
        /// Enum ENERREUR for "EN_ERREUR"
        /// </summary>
        [EnumMember(Value = "EN_ERREUR")]
        ENERREUR = 4
    }
}
