/*
 * Two enums classify follow-up returns: SuiviTypeRetour splits them into integration (RI) and
 * publication (SI) returns, while SuiviTypeRetourDetaille names each detailed return code. Every
 * member gets its display text from a Description attribute.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.ComponentModel;

    public enum SuiviTypeRetour {
        [Description("INTEGRATION DANS FIDJI (RI)")]
        RI,
        [Description("PUBLICATION (SI)")]
        SI
    }

    public enum SuiviTypeRetourDetaille {
        [Description("RI")]
        RI,
        [Description("SI EI")]
        SIEI,
        [Description("SI AR")]
        SIAR,
        [Description("SI RR")]
        SIRR,
        [Description("SI ER")]
        SIER,
        [Description("SI PB")]
        SIPB,
        [Description("SI RJ")]
        SIRJ,
        [Description("SI RP")]
        SIRP,
        [Description("SI RG")]
        SIRG,
        [Description("SI RF")]
        SIRF,
        // Added for 042's reply list (Edition): the outcome of a reply flux, no SI code matching it.
        [Description("")]
        None,
        /// <summary>
        /// Values are implicit: RI is 0, the SI codes run from 1 to 9, None is 10, and the outcomes
        /// from Incomplet run from 11 to 17. Inserting a member shifts every later number.
        /// </summary>
        [Description("INCOMPLET")]
        Incomplet,
        [Description("INEXPLOITABLE")]
        Inexploitable,
        [Description("FONCTIONNELLE")]
        Fonctionnelle,
        [Description("TECHNIQUE")]
        Technique,
        [Description("PREENREGISTREMENT")]
        Preenregistrement,
        [Description("AUTOMATIQUE")]
        Automatique,
        [Description("RESULTAT DEPOT")]
        ResultatDepot
    }
}
