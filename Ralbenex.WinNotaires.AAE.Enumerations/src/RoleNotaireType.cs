/*
 * Lists five notary roles numbered 0 to 4, each with a French display label in Description and an
 * XML name equal to its member name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.AAE.Enumerations
{
    [Serializable]
    public enum RoleNotaireType
    {
        /// <summary>
        /// Zero marks an unset role, and the V4 conversion throws on it.
        /// </summary>
        [Description("Role indéterminé")]
        [XmlEnum(Name = "Inconnu")]
        Inconnu=0,
        [Description("Notaire instrumentaire")]
        [XmlEnum(Name = "NotaireInstrumentaire")]
        NotaireInstrumentaire=1,
        [Description("Notaire participant")]
        [XmlEnum(Name = "NotaireParticipant")]
        NotaireParticipant=2,
        [Description("Notaire en concours")]
        [XmlEnum(Name = "NotaireEnConcours")]
        NotaireEnConcours=3,
        [Description("Notaire conseil")]
        [XmlEnum(Name = "NotaireConseil")]
        NotaireConseil=4,
    }
}
