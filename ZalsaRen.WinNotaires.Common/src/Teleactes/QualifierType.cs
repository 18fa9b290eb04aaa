/*
 * Two qualifier codes written to XML as OIDAsURI and OIDAsURN, the same text as their names.
 */
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable()]
    public enum QualifierType
    {
        [System.Xml.Serialization.XmlEnumAttribute("OIDAsURI")]
        OIDAsURI,
        [System.Xml.Serialization.XmlEnumAttribute("OIDAsURN")]
        OIDAsURN,
    }
}
