/*
 * Rectifying filing kinds. _ is value 0 and the default, written as empty XML text; ATTR, ACTR and
 * BORR use their own names as XML codes.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable]
    public enum NatureFormaliteRegularisation
    {
        [XmlEnum(Name = "")]
        [Description("")]
        _,

        [XmlEnum(Name = "ATTR")]
        [Description("Attestation rectificative")]
        ATTR,

        [XmlEnum(Name = "ACTR")]
        [Description("Acte rectificatif")]
        ACTR,

        [XmlEnum(Name = "BORR")]
        [Description("Bordereau rectificatif")]
        BORR
    }
}
