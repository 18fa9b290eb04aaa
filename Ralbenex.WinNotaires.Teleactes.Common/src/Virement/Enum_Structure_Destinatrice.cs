/*
 * Lists the structures a transfer can be sent to, with the exact XML and description text for
 * each.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement
{
    /// <summary>
    /// Values are implicit, from _ = 0 to Conservation = 6, so inserting a member shifts every
    /// later value.
    /// </summary>
    [System.Serializable()]
    public enum Enum_Structure_Destinatrice
    {
        /// <summary>
        /// Non renseigné
        /// </summary>
        [XmlEnum(Name = "")]
        [DescriptionAttribute("")]
        _,

        /// <summary>
        /// Structure Service de la Publicité Foncière
        /// </summary>
        [XmlEnum(Name = "Service de la Publicité Foncière")]
        [DescriptionAttribute("Service de la Publicité Foncière")]
        Conservation_Des_Hypothèques,

        [XmlEnum(Name = "Crédit Agricole")]
        [DescriptionAttribute("Crédit Agricole")]
        Credit_Agricole,

        [XmlEnum(Name = "CRPCEN")]
        [DescriptionAttribute("CRPCEN")]
        CRPCEN,

        [XmlEnum(Name = "ADSN")]
        [DescriptionAttribute("ADSN")]
        ADSN,

        [XmlEnum(Name = "Particulier")]
        [DescriptionAttribute("Particulier")]
        Particulier,

        /// <summary>
        /// This member, not Conservation_Des_Hypothèques, carries the text Conservation des
        /// Hypothèques; that other member is written as Service de la Publicité Foncière.
        /// </summary>
        [XmlEnum(Name = "Conservation des Hypothèques")]
        [DescriptionAttribute("Conservation des Hypothèques")]
        Conservation
    }
}
