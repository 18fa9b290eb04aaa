/*
 * Holds only RINS, which is zero, so it is also the default and serializes as "RINS".
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Nature_Formalite_Renouvellement
    {
        [Description("RENOUVELLEMENT INSCRIPTION")]
        [XmlEnum("RINS")]
        RINS,
    }
}
