/*
 * Selects the 2048 clause set: PVI, TFCTC or TCTNRC. XmlEnum and Description give each member the
 * same text in XML and for display.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Clauses type pvi 2048 pour...
    /// </summary>
    public enum ShowClausesFor
    {
        [XmlEnum("PVI")]
        [Description("PVI")]
        PVI = 0,

        [XmlEnum("TFCTC")]
        [Description("TFCTC")]
        TFCTC = 1,

        [XmlEnum("TCTNRC")]
        [Description("TCTNRC")]
        TCTNRC = 2,
    }
}
