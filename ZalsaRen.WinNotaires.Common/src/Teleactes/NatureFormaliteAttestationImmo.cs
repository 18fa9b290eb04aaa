/*
 * Member _ is value 0, so an unset field holds it and is written as empty XML text; ATTE is the
 * only other code.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable]
    public enum NatureFormaliteAttestationImmo
    {
        [XmlEnum(Name = "")]
        [Description("")]
        _,

        [XmlEnum(Name = "ATTE")]
        [Description("Attestation immobilière aprés décès")]
        ATTE,
    }
}
