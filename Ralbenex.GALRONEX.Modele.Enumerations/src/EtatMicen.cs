using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EtatMicen", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum EtatMicen
    {
        /// <summary>
        /// Non défini
        /// </summary>
        [Description("-")]
        [EnumMember]
        Indefini = 0,

        [Description("Initialisé")]
        [EnumMember]
        Initialise = 1,

        [Description("Conforme")]
        [EnumMember]
        Conforme = 2,

        [Description("Signé")]
        [EnumMember]
        Signe = 3,

        [Description("Déposé")]
        [EnumMember]
        Depose = 4,

        [Description("Sécurisé")]
        [EnumMember]
        Securise = 5,

        [Description("Abandonné")]
        [EnumMember]
        Abandonne = 6,

        [Description("Erreur Micen V3")]
        [EnumMember]
        ErreurMicenV3 = 7,

        [Description("Erreur signature")]
        [EnumMember]
        ErreurSignature = 8,

        [Description("Erreur dépot")]
        [EnumMember]
        ErreurDepot = 9,

        [Description("Non initialisé")]
        [EnumMember]
        NonInitialise = 10,

        [Description("Inconnu, non finalisé")]
        [EnumMember]
        InconnuNonFinalise = 11,
        // States the back office gives (001).
        Inconnu = InconnuNonFinalise,
        [EnumMember] CREE_INCOMPLET = 12,
        [EnumMember] CREE_COMPLET = 13,
        [EnumMember] CONSULTABLE = 14,
        [EnumMember] EAMR_QUITTANCEES = 15,
        [EnumMember] EAMR_NON_QUITTANCEES = 16,
        Erreur = ErreurMicenV3
    }
}
