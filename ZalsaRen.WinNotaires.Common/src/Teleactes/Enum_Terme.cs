/*
 * Two single-letter codes plus the empty zero member `_`; Description and XML text both equal the
 * member name.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Terme
    {
        [Description("")]
        [XmlEnum("")]
        _,
        
        [Description("P")]
        [XmlEnum("P")]
        P,
        
        [Description("D")]
        [XmlEnum("D")]
        D
    }
}
