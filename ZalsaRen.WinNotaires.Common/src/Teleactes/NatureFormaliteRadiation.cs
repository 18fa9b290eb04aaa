using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable()]
    public enum NatureFormaliteRadiation
    {
        /// <summary>
        /// No empty member, so the default 0 is RAPA and an unset field writes "RAPA".
        /// </summary>
        [XmlEnum(Name = "RAPA")]
        [Description("RADIATION PARTIELLE")]
        RAPA,

        [XmlEnum(Name = "RATO")]
        [Description("RADIATION TOTALE")]
        RATO,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("Mention")] Mention,
        // Used by 048 (XmlDataMapImporter: default nature of a release, and the centralised one — clauses 0065/0121); no XML code in the first commit
        [Description("Article 2478")] Article2478,
        [Description("Centralisation")] Centralisation
    }
}
