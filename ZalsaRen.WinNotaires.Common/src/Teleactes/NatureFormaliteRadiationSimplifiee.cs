using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable()]
    public enum NatureFormaliteRadiationSimplifiee
    {
        /// <summary>
        /// No empty member, so the default 0 is RASP and an unset field writes "RASP".
        /// </summary>
        [XmlEnum(Name = "RASP")]
        [Description("RADIATION SIMPLIFIEE PARTIELLE")]
        RASP,

        [XmlEnum(Name = "RAST")]
        [Description("RADIATION SIMPLIFIEE TOTALE")]
        RAST,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("Mention")] Mention,
        // Used by 048 (XmlDataMapImporter: default nature of a simplified release, and the scope-clarifying one — clauses 0065/0121); no XML code in the first commit
        [Description("Mainlevée")] Mainlevee,
        [Description("Préciser la portée")] PreciserPortee
    }
}
