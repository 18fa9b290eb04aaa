/*
 * Matrimonial regimes with explicit numbers, so stored integers map to fixed members; in every
 * member, Description and XML text carry the same label. The numbers 1 to 10, 18 and 20 have no
 * member, so casting one of them yields an unnamed value with no XML text.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Regime_Matrimonial
    {
        [Description("")]
        [XmlEnum("")]
        _,

        [Description("Cté réduite aux acquêts")]
        [XmlEnum("Cté réduite aux acquêts")]
        Cté_réduite_aux_acquêts = 11,

        [Description("Cté de meubles et acquêts")]
        [XmlEnum("Cté de meubles et acquêts")]
        Cté_de_meubles_et_acquêts = 12,

        [Description("Cté universelle")]
        [XmlEnum("Cté universelle")]
        Cté_universelle = 13,
        
        [Description("Rég de séparation de biens")]
        [XmlEnum("Rég de séparation de biens")]
        Rég_de_séparation_de_biens = 14,

        [Description("Rég de participation aux acquêts")]
        [XmlEnum("Rég de participation aux acquêts")]
        Rég_de_participation_aux_acquêts = 15,
        
        /// <summary>
        /// The numbers are shared with Enum_Regime_Matrimonial_2008 but the meanings are not: 16 is
        /// Cté_légale here and Sep_bien_Avec_Soc_Acqu there, so an integer cast between the two
        /// enums changes the regime.
        /// </summary>
        [Description("Cté légale")]
        [XmlEnum("Cté légale")]
        Cté_légale = 16,

        [Description("Cté conventionnelle")]
        [XmlEnum("Cté conventionnelle")]
        Cté_conventionnelle = 17,
        
        [Description("Pacte civil de solidarité")]
        [XmlEnum("Pacte civil de solidarité")]
        Pacte_civil_de_solidarité = 19,

        [Description("Autre")]
        [XmlEnum("Autre")]
        Autre = 21,

        /// <summary>Regimes the first commit names for WinNot regime numbers (048 WinnotDataImporter.FillRegimeMatrimonial).</summary>
        [Description("Non communiqué")]
        [XmlEnum("Non communiqué")]
        NON_COMMUNIQUE = 22,

        /// <summary>
        /// DIVORCE is 23 here but Divorce is 20 in the 2008 enum.
        /// </summary>
        [Description("Divorce")]
        [XmlEnum("Divorce")]
        DIVORCE = 23,

        [Description("Communauté entre époux")]
        [XmlEnum("Communauté entre époux")]
        COMMUNAUTE_ENTRE_EPOUX = 24,

        [Description("Séparation de biens (marié)")]
        [XmlEnum("Séparation de biens (marié)")]
        SEPARATION_DE_BIENS_MARIE = 25,
    }
}
