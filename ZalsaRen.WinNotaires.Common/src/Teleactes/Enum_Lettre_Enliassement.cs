/*
 * Single-letter codes whose Description and XML text both equal the member name; the empty `_` is
 * zero and serializes as empty text.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Lettre_Enliassement
    {
        [Description("")]
        [XmlEnum("")]
        _,

        /// <summary>
        /// Numeric values follow declaration order from 1, so P is 1 and Y is 9; stored integers
        /// depend on this order.
        /// </summary>
        [Description("P")]
        [XmlEnum("P")]
        P,

        [Description("R")]
        [XmlEnum("R")]
        R,

        [Description("S")]
        [XmlEnum("S")]
        S,

        [Description("D")]
        [XmlEnum("D")]
        D,

        [Description("V")]
        [XmlEnum("V")]
        V,

        [Description("J")]
        [XmlEnum("J")]
        J,

        [Description("L")]
        [XmlEnum("L")]
        L,

        /// <summary>The letters 048's AttRect gives a rejected registration (W) and a rejected filing (Y).</summary>
        [Description("W")]
        [XmlEnum("W")]
        W,

        [Description("Y")]
        [XmlEnum("Y")]
        Y
    }
}
