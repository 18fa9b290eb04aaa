/*
 * A second matrimonial regime list with its own explicit numbers, running from 11 to 27 with none
 * missing, and with `_` at zero. Description usually equals the XML text, but for a few members
 * the display label and the serialized text differ, so one cannot be matched against the other.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Regime_Matrimonial_2008
    {
        [Description("")]
        [XmlEnum("")]
        _,

        [Description("Cté légale réduite aux acquêts (AC du 01/02/66)")]
        [XmlEnum("Cté légale réduite aux acquêts (AC du 01/02/66)")]
        Cté_légale_réduite_aux_acquêts = 11,

        [Description("Cté légale meubles et acquêts (jusqu'au 31/01/66)")]
        [XmlEnum("Cté légale meubles et acquêts (jusqu'au 31/01/66)")]
        Cté_légale_de_meubles_et_acquêts = 12,

        [Description("Cté universelle")]
        [XmlEnum("Cté universelle")]
        Cté_universelle = 13,
        
        /// <summary>
        /// Displayed as "Rég de séparation de biens" but serialized as "Régime de séparation de
        /// biens".
        /// </summary>
        [Description("Rég de séparation de biens")]
        [XmlEnum("Régime de séparation de biens")]
        Rég_de_séparation_de_biens = 14,

        /// <summary>
        /// The XML text adds a period after "Rég" that the Description lacks.
        /// </summary>
        [Description("Rég de participation aux acquêts")]
        [XmlEnum("Rég. de participation aux acquêts")]
        Rég_de_participation_aux_acquêts = 15,
        
        [Description("Séparation de biens avec société aux acquêts")]
        [XmlEnum("Séparation de biens avec société aux acquêts")]
        Sep_bien_Avec_Soc_Acqu = 16,

        [Description("Cté conventionnelle meubles et acquêts")]
        [XmlEnum("Cté conventionnelle meubles et acquêts")]
        Cté_conventionnelle_meubl_acqu = 17,
           
        [Description("Cté conventionnelle réduite aux acquêts")]
        [XmlEnum("Cté conventionnelle réduite aux acquêts")]
        Cté_conventionnelle_reduit_acqu = 18,
        
        [Description("Pacte civil de solidarité")]
        [XmlEnum("Pacte civil de solidarité")]
        Pacte_civil_de_solidarité = 19,
        
        [Description("Divorce")]
        [XmlEnum("Divorce")]
        Divorce = 20,
        
        [Description("Autre")]
        [XmlEnum("Autre")]
        Autre = 21,

        /// <summary>
        /// Number 22 means Aucun here but NON_COMMUNIQUE in Enum_Regime_Matrimonial, so regimes
        /// must be converted by meaning, not by integer.
        /// </summary>
        [Description("Aucun")]
        [XmlEnum("Aucun")]
        Aucun = 22,

        /// <summary>
        /// Serialized as just "Seuls", while the display label adds the part in parentheses.
        /// </summary>
        [Description("Seuls (permis de conduire)")]
        [XmlEnum("Seuls")]
        SeulsPermisAConduire = 23,

        [Description("Non connu")]
        [XmlEnum("Non connu")]
        NonConnu = 24,

        /// <summary>Regimes the first commit names for WinNot regime numbers (048 WinnotDataImporter.FillRegimeMatrimonial).</summary>
        [Description("Communauté expresse")]
        [XmlEnum("Communauté expresse")]
        COMMUNAUTE_EXPRESSE = 25,

        /// <summary>
        /// COMMUNAUTE_ENTRE_EPOUX is 26 here and 24 in the other enum; SEPARATION_DE_BIENS_MARIE
        /// has the same shift, 27 against 25.
        /// </summary>
        [Description("Communauté entre époux")]
        [XmlEnum("Communauté entre époux")]
        COMMUNAUTE_ENTRE_EPOUX = 26,

        [Description("Séparation de biens (marié)")]
        [XmlEnum("Séparation de biens (marié)")]
        SEPARATION_DE_BIENS_MARIE = 27,
    }
}
