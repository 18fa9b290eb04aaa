/*
 * Twenty-one values numbered 1 to 21 with no gaps, each tied by EnumMember to its serialized text.
 * Member names are that text without underscores. JSON conversion is handed to
 * TolerantEnumConverter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonContactType
    {
        [EnumMember(Value = "PERSONNALISE")]
        PERSONNALISE = 1,

        [EnumMember(Value = "NOTAIRE")]
        NOTAIRE = 2,

        [EnumMember(Value = "AVOCAT")]
        AVOCAT = 3,

        [EnumMember(Value = "HUISSIER")]
        HUISSIER = 4,

        [EnumMember(Value = "COMMISSAIRE_AUX_COMPTES")]
        COMMISSAIREAUXCOMPTES = 5,

        [EnumMember(Value = "EXPERT_COMPTABLE")]
        EXPERTCOMPTABLE = 6,

        [EnumMember(Value = "GEOMETRE")]
        GEOMETRE = 7,

        [EnumMember(Value = "SYNDIC")]
        SYNDIC = 8,

        [EnumMember(Value = "MANDATAIRE_LIQUIDATEUR")]
        MANDATAIRELIQUIDATEUR = 9,

        [EnumMember(Value = "CENTRE_DE_GESTION")]
        CENTREDEGESTION = 10,

        [EnumMember(Value = "RECETTE_PERCEPTION_IMPOTS")]
        RECETTEPERCEPTIONIMPOTS = 11,

        [EnumMember(Value = "CENTRE_DES_IMPOTS")]
        CENTREDESIMPOTS = 12,

        /// <summary>
        /// TRIBUNAL_GRANDE_INSTANCE (13) and TRIBUNAL_JUDICIAIRE (20) are distinct values, so code
        /// that handles one does not handle the other.
        /// </summary>
        [EnumMember(Value = "TRIBUNAL_GRANDE_INSTANCE")]
        TRIBUNALGRANDEINSTANCE = 13,

        [EnumMember(Value = "GREFFE_TRIBUNAL_INSTANCE")]
        GREFFETRIBUNALINSTANCE = 14,

        [EnumMember(Value = "GREFFE_TRIBUNAL_COMMERCE")]
        GREFFETRIBUNALCOMMERCE = 15,

        [EnumMember(Value = "AGENCE_IMMOBILIERE")]
        AGENCEIMMOBILIERE = 16,

        [EnumMember(Value = "JOURNAL_ANNONCE")]
        JOURNALANNONCE = 17,

        [EnumMember(Value = "GENEALOGISTE")]
        GENEALOGISTE = 18,

        /// <summary>
        /// DIVERS is 19 and is not the highest value: TRIBUNAL_JUDICIAIRE (20) and NOTAIRES_RMN
        /// (21) follow it.
        /// </summary>
        [EnumMember(Value = "DIVERS")]
        DIVERS = 19,

        [EnumMember(Value = "TRIBUNAL_JUDICIAIRE")]
        TRIBUNALJUDICIAIRE = 20,

        /// <summary>
        /// NOTAIRES_RMN (21) is a separate value from NOTAIRE (2); the member name NOTAIRESRMN
        /// drops the underscore.
        /// </summary>
        [EnumMember(Value = "NOTAIRES_RMN")]
        NOTAIRESRMN = 21
    }
}
