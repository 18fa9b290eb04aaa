/*
 * Two codes, P and M, whose XML text equals the member name. Renaming a member without changing
 * its attribute leaves the XML unchanged.
 */
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// Nature du cédant
    /// </summary>
    [System.Serializable()]
    public enum NatureCedant
    {
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        P,
        [System.Xml.Serialization.XmlEnumAttribute("M")]
        M,
    }
}
