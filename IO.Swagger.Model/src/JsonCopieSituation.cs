/*
 * Eleven states numbered 1 to 11, with GENEREE first. Each text maps to a member named without
 * underscores, and JSON conversion goes through TolerantEnumConverter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCopieSituation
    {
        [EnumMember(Value = "GENEREE")]
        GENEREE = 1,

        [EnumMember(Value = "SIGNEE")]
        SIGNEE = 2,

        /// <summary>
        /// The texts from DEPOT_ENVOYE onward also appear in JsonDepotSituationType, but each is
        /// two numbers higher there; for example, DEPOT_ENVOYE is 3 here and 5 there, and REJET is
        /// 11 here and 13 there.
        /// </summary>
        [EnumMember(Value = "DEPOT_ENVOYE")]
        DEPOTENVOYE = 3,

        [EnumMember(Value = "DEPOT_NON_VALIDE")]
        DEPOTNONVALIDE = 4,

        [EnumMember(Value = "DEPOT_PRIS_EN_COMPTE")]
        DEPOTPRISENCOMPTE = 5,

        [EnumMember(Value = "REFUS")]
        REFUS = 6,

        [EnumMember(Value = "PUBLIE")]
        PUBLIE = 7,

        [EnumMember(Value = "REJET_DEFINITIF")]
        REJETDEFINITIF = 8,

        [EnumMember(Value = "ACTES_SIGNES")]
        ACTESSIGNES = 9,

        [EnumMember(Value = "A_SIGNER")]
        ASIGNER = 10,

        [EnumMember(Value = "REJET")]
        REJET = 11
    }
}
