/*
 * Short codes whose Description and XML text both equal the member name, so the display form and
 * the serialized form match; the empty `_`, being zero, is the default.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Titre
    {
        [Description("")]
        [XmlEnum("")]
        _,

        [Description("NOT")]
        [XmlEnum("NOT")]
        NOT,

        [Description("SCP")]
        [XmlEnum("SCP")]
        SCP,

        [Description("AUT")]
        [XmlEnum("AUT")]
        AUT,

        [Description("SEL")]
        [XmlEnum("SEL")]
        SEL,

        [Description("SELARL")]
        [XmlEnum("SELARL")]
        SELARL
    }
}
