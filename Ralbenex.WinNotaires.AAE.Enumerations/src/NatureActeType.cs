/*
 * Lists six natures of act numbered 0 to 5, written to XML under spaced readable names and
 * carrying no Description label. Because numbering starts at zero, an unset field defaults to
 * Droit_de_la_famille.
 */
using System;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.AAE.Enumerations
{
    [Serializable]
    public enum NatureActeType
    {
        [XmlEnum(Name = "Droit de la famille")]
        Droit_de_la_famille=0,
        [XmlEnum(Name = "Droit des entreprises")]
        Droit_des_entreprises=1,
        [XmlEnum(Name = "Droit immobilier")]
        Droit_immobilier=2,
        [XmlEnum(Name = "Droit rural")]
        Droit_rural=3,
        [XmlEnum(Name = "Droit des collectivités locales")]
        Droit_des_collectivités_locales=4,
        [XmlEnum(Name = "Autre")]
        Autre=5
    }
}
