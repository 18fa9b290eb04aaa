/*
 * Nature codes for an act filing. _ is value 0 and is written as empty text; VENT through VEFA map
 * to four-letter XML codes with upper-case descriptions.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable]
    public enum NatureFormaliteDepotActe
    {
        [XmlEnum(Name = "")]
        [Description("")]
        _,

        [XmlEnum(Name = "VENT")]
        [Description("VENTE")]
        VENT,

        [XmlEnum(Name = "VHAB")]
        [Description("IMMEUBLE D'HABITATION")]
        VHAB,

        [XmlEnum(Name = "VIMR")]
        [Description("IMMEUBLE RURAL")]
        VIMR,

        [XmlEnum(Name = "VTDC")]
        [Description("DROIT COMMUN")]
        VTDC,

        [XmlEnum(Name = "VEFA")]
        [Description("EN L'ETAT FUTUR D'ACHEVEMENT")]
        VEFA,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("A poste prealable")] APostePrealable,
        /// <summary>
        /// APostePrealable and SuccessionChargesFoncieres have no XmlEnum, so XmlSerializer writes
        /// their member names, and renaming either one changes the XML.
        /// </summary>
        [Description("Succession charges foncieres")] SuccessionChargesFoncieres
    }
}
