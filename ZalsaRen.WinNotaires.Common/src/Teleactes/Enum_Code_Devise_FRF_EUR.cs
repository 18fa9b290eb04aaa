/*
 * Declares two currency enums with identical members and XML text; only the second carries
 * Description labels. In both, EUR is zero and is therefore the default.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Code_Devise_FRF_EUR
    {
        [XmlEnum("EUR")]
        EUR,
        [XmlEnum("FRF")]
        FRF,
    }

    [Serializable]
    public enum Enum_Code_Devise_FRF_EUR
    {
        [Description("EUR")]
        [XmlEnum("EUR")]
        EUR,

        [Description("FRF")]
        [XmlEnum("FRF")]
        FRF,
    }
}
