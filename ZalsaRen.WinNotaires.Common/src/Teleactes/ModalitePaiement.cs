/*
 * Payment modes, written to XML as the digit codes 1 to 6 and shown through upper-case
 * descriptions.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable]
    public enum ModalitePaiement
    {
        /// <summary>
        /// Members have no explicit values, so their integers follow declaration order: _3 is 0, _4
        /// is 1 and _1 is 2. Reordering them changes stored integers but not the XML digit.
        /// </summary>
        [Description("COMPTANT")]
        [XmlEnum(Name = "3")]
        _3,
        [Description("PAR PRET")]
        [XmlEnum(Name = "4")]
        _4,
        [Description("HORS LA VUE DU NOTAIRE")]
        [XmlEnum(Name = "1")]
        _1,
        [Description("RENTE VIAGERE")]
        [XmlEnum(Name = "2")]
        _2,
        [Description("INCONNU OU INDETERMINE")]
        [XmlEnum(Name = "5")]
        _5,
        [Description("PAIEMENT A TERME")]
        [XmlEnum(Name = "6")]
        _6,
    }
}
