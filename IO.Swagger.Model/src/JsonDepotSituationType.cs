/*
 * Thirteen states numbered 1 to 13, with TOUS first. The texts map to members named without
 * underscores, and JSON conversion goes through TolerantEnumConverter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDepotSituationType
    {
        [EnumMember(Value = "TOUS")]
        TOUS = 1,

        [EnumMember(Value = "EN_PREPARATION")]
        ENPREPARATION = 2,

        [EnumMember(Value = "TRANSMIS_A_LA_COMPTABILITE")]
        TRANSMISALACOMPTABILITE = 3,

        [EnumMember(Value = "AVIS_OPERE_NO")]
        AVISOPERENO = 4,

        /// <summary>
        /// From DEPOT_ENVOYE (5) on, the texts match those of JsonCopieSituation, but each number
        /// here is two higher; for example, PUBLIE is 9 here and 7 there.
        /// </summary>
        [EnumMember(Value = "DEPOT_ENVOYE")]
        DEPOTENVOYE = 5,

        [EnumMember(Value = "DEPOT_NON_VALIDE")]
        DEPOTNONVALIDE = 6,

        [EnumMember(Value = "DEPOT_PRIS_EN_COMPTE")]
        DEPOTPRISENCOMPTE = 7,

        /// <summary>
        /// REFUS is 8 here and in JsonDemandeCopieSituationType, but 2 in JsonDepotV2Situation.
        /// </summary>
        [EnumMember(Value = "REFUS")]
        REFUS = 8,

        [EnumMember(Value = "PUBLIE")]
        PUBLIE = 9,

        [EnumMember(Value = "REJET_DEFINITIF")]
        REJETDEFINITIF = 10,

        [EnumMember(Value = "ACTES_SIGNES")]
        ACTESSIGNES = 11,

        [EnumMember(Value = "A_SIGNER")]
        ASIGNER = 12,

        [EnumMember(Value = "REJET")]
        REJET = 13
    }
}
