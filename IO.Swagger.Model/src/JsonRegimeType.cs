using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRegimeType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter), "NONDEFINI")]
    public enum JsonRegimeType
    { 
        /// <summary>
        /// Enum NONDEFINI for NON_DEFINI
        /// </summary>
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        /// <summary>
        /// Enum COMMUNAUTELEGALEANCIENNE for COMMUNAUTE_LEGALE_ANCIENNE
        /// </summary>
        [EnumMember(Value = "COMMUNAUTE_LEGALE_ANCIENNE")]
        COMMUNAUTELEGALEANCIENNE = 2,

        /// <summary>
        /// Enum COMMUNAUTELEGALENOUVELLE for COMMUNAUTE_LEGALE_NOUVELLE
        /// </summary>
        [EnumMember(Value = "COMMUNAUTE_LEGALE_NOUVELLE")]
        COMMUNAUTELEGALENOUVELLE = 3,

        /// <summary>
        /// Enum COMMUNAUTECONVENTIONNELLE for COMMUNAUTE_CONVENTIONNELLE
        /// </summary>
        [EnumMember(Value = "COMMUNAUTE_CONVENTIONNELLE")]
        COMMUNAUTECONVENTIONNELLE = 4,

        /// <summary>
        /// Enum COMMUNAUTEUNIVERSELLE for COMMUNAUTE_UNIVERSELLE
        /// </summary>
        [EnumMember(Value = "COMMUNAUTE_UNIVERSELLE")]
        COMMUNAUTEUNIVERSELLE = 5,

        /// <summary>
        /// Enum SEPARATIONBIENSJUDICIAIRE for SEPARATION_BIENS_JUDICIAIRE
        /// </summary>
        [EnumMember(Value = "SEPARATION_BIENS_JUDICIAIRE")]
        SEPARATIONBIENSJUDICIAIRE = 6,

        /// <summary>
        /// Enum SEPARATIONBIENSCONVENTIONNELLE for SEPARATION_BIENS_CONVENTIONNELLE
        /// </summary>
        [EnumMember(Value = "SEPARATION_BIENS_CONVENTIONNELLE")]
        SEPARATIONBIENSCONVENTIONNELLE = 7,

        /// <summary>
        /// Enum PARTICIPATIONACQUETS for PARTICIPATION_ACQUETS
        /// </summary>
        [EnumMember(Value = "PARTICIPATION_ACQUETS")]
        PARTICIPATIONACQUETS = 8,

        /// <summary>
        /// Enum AUTRE for AUTRE
        /// </summary>
        [EnumMember(Value = "AUTRE")]
        AUTRE = 9,

        /// <summary>
        /// Enum SEPARATIONSOCIETEACQUETS for SEPARATION_SOCIETE_ACQUETS
        /// </summary>
        [EnumMember(Value = "SEPARATION_SOCIETE_ACQUETS")]
        SEPARATIONSOCIETEACQUETS = 10,

        // Names of an earlier version of the API that the connector still uses.
        CommunauteL = COMMUNAUTELEGALENOUVELLE,
        CommunauteM = COMMUNAUTELEGALEANCIENNE,
        Separation = SEPARATIONBIENSCONVENTIONNELLE,
        Separation1 = SEPARATIONBIENSJUDICIAIRE,
        Universel = COMMUNAUTECONVENTIONNELLE,
        Universel2 = COMMUNAUTEUNIVERSELLE,
        Participation = PARTICIPATIONACQUETS,
        Participation1 = PARTICIPATIONACQUETS,
        [EnumMember(Value = "EXCLUSION")]
        Exclusion = 11
    }

}
