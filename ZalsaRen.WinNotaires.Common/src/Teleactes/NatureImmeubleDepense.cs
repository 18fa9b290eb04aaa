using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable()]
    public enum NatureImmeubleDepense
    {

        /// <summary>
        /// Single-letter XML codes equal to the member names; the default 0 is I.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("I")]
        I,
        [System.Xml.Serialization.XmlEnumAttribute("D")]
        D,
    }
}
