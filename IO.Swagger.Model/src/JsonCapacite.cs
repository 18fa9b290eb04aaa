/*
 * Fifteen values numbered 1 to 15 with no gaps, each tied by EnumMember to its serialized text.
 * Member names are that text with the underscores removed. JSON conversion is handed to
 * TolerantEnumConverter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCapacite
    {
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        [EnumMember(Value = "CAPABLE")]
        CAPABLE = 2,

        [EnumMember(Value = "MINEUR_EMANCIPE")]
        MINEUREMANCIPE = 3,

        [EnumMember(Value = "TUTELLE")]
        TUTELLE = 4,

        [EnumMember(Value = "CURATELLE")]
        CURATELLE = 5,

        [EnumMember(Value = "SAUVEGARDE_DE_JUSTICE")]
        SAUVEGARDEDEJUSTICE = 6,

        [EnumMember(Value = "ADMINISTRATION_LEGALE_SOUS_CONTROLE_JUDICIAIRE")]
        ADMINISTRATIONLEGALESOUSCONTROLEJUDICIAIRE = 7,

        [EnumMember(Value = "ADMINISTRATION_LEGALE_PURE_ET_SIMPLE")]
        ADMINISTRATIONLEGALEPUREETSIMPLE = 8,

        [EnumMember(Value = "MINEUR_NON_EMANCIPE")]
        MINEURNONEMANCIPE = 9,

        [EnumMember(Value = "HABILITATION_MAJEUR")]
        HABILITATIONMAJEUR = 10,

        [EnumMember(Value = "ADMINISTRATION_AVEC_DEUX_PARENTS")]
        ADMINISTRATIONAVECDEUXPARENTS = 11,

        [EnumMember(Value = "ADMINISTRATION_AVEC_UN_SEUL_PARENT")]
        ADMINISTRATIONAVECUNSEULPARENT = 12,

        /// <summary>
        /// The member name copies the spelling REPRESENTAND from its text letter for letter, so
        /// matching the serialized text must use that spelling.
        /// </summary>
        [EnumMember(Value = "ADMINISTRATION_REPRESENTAND_AD_HOC")]
        ADMINISTRATIONREPRESENTANDADHOC = 13,

        [EnumMember(Value = "TIERS_ADMINISTRATEUR_PAR_DONATION_OU_TESTAMENT_MINEUR")]
        TIERSADMINISTRATEURPARDONATIONOUTESTAMENTMINEUR = 14,

        /// <summary>
        /// TUTELLE_MINEUR (15) is a separate value from TUTELLE (4), so a test on one does not
        /// cover the other.
        /// </summary>
        [EnumMember(Value = "TUTELLE_MINEUR")]
        TUTELLEMINEUR = 15
    }
}
