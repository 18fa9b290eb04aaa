/*
 * Font weight, normal or bold, in French; normal is zero and therefore the default.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_graisse2
    {
        [Description("normal")]
        [XmlEnum("normal")]
        normal,

        [Description("gras")]
        [XmlEnum("gras")]
        gras,
    }
}
