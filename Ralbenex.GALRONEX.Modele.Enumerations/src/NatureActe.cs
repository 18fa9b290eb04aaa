/*
 * Classifies a deed's nature in two sets: legal fields from 0 to 5, and the natures the Minutier
 * records from 6 to 11. The type is serialized under the contract name DocumentType, and each
 * member under its own name. Each member carries a French display label through
 * System.ComponentModel's Description.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract(Name = "DocumentType")]
    public enum NatureActe
    {
        [Description("Droit de la famille"), EnumMember]
        DroitFamille = 0,
        [Description("Droit des entreprises"), EnumMember]
        DroitEntreprises = 1,
        [Description("Droit immobilier"), EnumMember]
        DroitImmobilier = 2,
        [Description("Droit rural"), EnumMember]
        DroitRural = 3,
        [Description("Droit des collectivités locales"), EnumMember]
        DroitCollectivitesLocales = 4,
        [Description("Autre"), EnumMember]
        Autre = 5,
        // Natures de l'acte au Minutier
        [Description("Authentique"), EnumMember]
        Authentique = 6,
        [Description("Sous seing privé"), EnumMember]
        SousSeingPrive = 7,
        [Description("Notoriété"), EnumMember]
        Notoriete = 8,
        [Description("Tableau de liquidation"), EnumMember]
        TableauLiquidation = 9,
        [Description("Affirmation"), EnumMember]
        Affirmation = 10,
        /// <summary>
        /// Values run from 0 to 11 with no gaps, so a value added later without an explicit number
        /// becomes 12.
        /// </summary>
        [Description("A remplir avec prêts"), EnumMember]
        ARemplirAvecPrets = 11
    }
}
