using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable()]
    public enum QualiteInterventionInscription
    {
        /// <summary>
        /// Single-letter XML codes equal to the member names; the default 0 is T.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("T")]
        T,
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C,
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        A,
        [System.Xml.Serialization.XmlEnumAttribute("Y")]
        Y,
        Pp,
        PpCoDeb,
        PersMoraleConsDeId
    }
}
