/*
 * Yes and no as French text; oui is zero, so the default value of this type is oui, not non.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_bool
    {
        [Description("oui")]
        [XmlEnum("oui")]
        oui,

        [Description("non")]
        [XmlEnum("non")]
        non
    }
}
