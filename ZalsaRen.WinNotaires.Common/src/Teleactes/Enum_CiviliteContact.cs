/*
 * Extends the three titles of Enum_Civilite with four more, keeping the XML text lowercase and the
 * Description capitalized.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_CiviliteContact
    {
        [Description("")]
        [XmlEnum("")]
        _,

        [Description("Monsieur")]
        [XmlEnum("monsieur")]
        monsieur,

        [Description("Madame")]
        [XmlEnum("madame")]
        madame,

        [Description("Mademoiselle")]
        [XmlEnum("mademoiselle")]
        mademoiselle,

        /// <summary>
        /// The first four members keep Enum_Civilite's numbers 0 to 3, so an integer cast between
        /// the two enums keeps them; maître (4) and the members after it have no counterpart there.
        /// </summary>
        [Description("Maître")]
        [XmlEnum("maître")]
        maître,

        [Description("Monseigneur")]
        [XmlEnum("monseigneur")]
        monseigneur,

        [Description("Professeur")]
        [XmlEnum("professeur")]
        professeur,

        [Description("Docteur")]
        [XmlEnum("docteur")]
        docteur

    }
}
