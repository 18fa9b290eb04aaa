using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEtatDepot
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEtatDepot
    {
        /// <summary>
        /// Enum ENPREPARATION for "EN_PREPARATION"
        /// </summary>
        [EnumMember(Value = "EN_PREPARATION")]
        ENPREPARATION = 1,

        /// <summary>
        /// Enum PRETASIGNER for "PRET_A_SIGNER"
        /// </summary>
        [EnumMember(Value = "PRET_A_SIGNER")]
        PRETASIGNER = 2,

        /// <summary>
        /// Enum SIGNE for "SIGNE"
        /// </summary>
        [EnumMember(Value = "SIGNE")]
        SIGNE = 3,

        /// <summary>
        /// Enum PRETPOURENVOI for "PRET_POUR_ENVOI"
        /// </summary>
        [EnumMember(Value = "PRET_POUR_ENVOI")]
        PRETPOURENVOI = 4,

        /// <summary>
        /// Enum ENVOYE for "ENVOYE"
        /// </summary>
        [EnumMember(Value = "ENVOYE")]
        ENVOYE = 5,

        /// <summary>
        /// Enum ENECHEC for "EN_ECHEC"
        /// </summary>
        [EnumMember(Value = "EN_ECHEC")]
        ENECHEC = 6,

        /// <summary>
        /// Enum NONVALIDE for "NON_VALIDE"
        /// </summary>
        [EnumMember(Value = "NON_VALIDE")]
        NONVALIDE = 7,

        /// <summary>
        /// Enum PRISENCOMPTE for "PRIS_EN_COMPTE"
        /// </summary>
        [EnumMember(Value = "PRIS_EN_COMPTE")]
        PRISENCOMPTE = 8,

        /// <summary>
        /// Enum TERMINE for "TERMINE"
        /// </summary>
        [EnumMember(Value = "TERMINE")]
        TERMINE = 9
    }
}
