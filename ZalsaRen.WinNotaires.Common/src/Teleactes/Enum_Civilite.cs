/*
 * Civility titles whose XML text is the lowercase member name and whose Description is the
 * capitalized display form; `_`, which is zero, serializes as empty text.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Civilite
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
    }
}
