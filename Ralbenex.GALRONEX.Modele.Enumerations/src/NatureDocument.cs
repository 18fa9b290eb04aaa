/*
 * Names the kinds of document that can be produced from a deed: simple and authentic copies, the
 * Micen folder, an SSP deed, another PDF and the deed to sign. Only values 0 to 8, 11 and 12 carry
 * EnumMember, and each is serialized by that member's name; 9 and 10 are unassigned. Every other
 * member is an alias that shares one of these values, so the data contract serializer writes an
 * alias under the EnumMember name of its value.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum NatureDocument
    {
        [Description("Copie simple intégrale"), EnumMember]
        CopieSimpleIntegraleComplete = 0,
        [Description("Copie simple"), EnumMember]
        CopieSimplePersonnalisee = 1,
        [Description("Copie authentique papier"), EnumMember]
        CopieAuthentiquePapier = 2,
        [Description("Dossier Micen"), EnumMember]
        DossierMicen = 3,
        [Description("Copie simple intégrale sans annexe"), EnumMember]
        CopieSimpleIntegraleSansAnnexe = 4,
        [Description("Copie simple avant dépot Micen"), EnumMember]
        CopieSimpleAvantDepotMicen = 5,
        [Description("Copie authentique dematerialisee"), EnumMember]
        CopieAuthentiqueDematerialisee = 6,
        [Description("Acte sous seing privé"), EnumMember]
        ActeSSP = 7,
        [Description("Autre document PDF"), EnumMember]
        AutrePDF = 8,

        // Other names of the same natures, as the working-folder layout (UserPathes) names them.
        [Description("Copie simple intégrale")]
        CopieSimpleIntegraleAvecAnnexe = CopieSimpleIntegraleComplete,
        [Description("Copie simple")]
        CopieSimplePersonnalise = CopieSimplePersonnalisee,
        // Used by the business core (001).
        AvecAnnexeScannee = CopieSimpleIntegraleComplete, // the full simple copy with (or without) its scanned annexes
        SansAnnexeScannee = CopieSimpleIntegraleSansAnnexe,
        // Names ProjetSignature (001) uses.
        [EnumMember] ActeASigner = 11,
        CopieAuthentiqueDossierPapier = CopieAuthentiquePapier,
        CopieSimple = CopieSimplePersonnalisee,
        CopieSimpleAvantDepot = CopieSimpleAvantDepotMicen,
        /// <summary>
        /// Value 0 now has four names, so Enum.ToString on it may return any of them; compare
        /// values, not names.
        /// </summary>
        CopieSimpleIntegrale = CopieSimpleIntegraleComplete,
        // The enforceable paper copy (ProjetSignature, 001).
        [EnumMember] CopieExecutoirePapier = 12
    }
}
