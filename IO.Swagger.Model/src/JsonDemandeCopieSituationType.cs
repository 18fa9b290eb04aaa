/*
 * Eleven states numbered 1 to 11, with TOUS first. The texts map to members named without
 * underscores, and JSON conversion goes through TolerantEnumConverter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDemandeCopieSituationType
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
        /// Up to AVIS_OPERE_NO (4) this enum matches JsonDepotSituationType number for number. From
        /// here on the texts differ, with ENVOYE here against DEPOT_ENVOYE there.
        /// </summary>
        [EnumMember(Value = "ENVOYE")]
        ENVOYE = 5,

        [EnumMember(Value = "NON_VALIDE")]
        NONVALIDE = 6,

        [EnumMember(Value = "PRISE_EN_COMPTE")]
        PRISEENCOMPTE = 7,

        [EnumMember(Value = "REFUS")]
        REFUS = 8,

        [EnumMember(Value = "RECU")]
        RECU = 9,

        [EnumMember(Value = "ACCEPT")]
        ACCEPT = 10,

        [EnumMember(Value = "NON_TROUVE")]
        NONTROUVE = 11
    }
}
