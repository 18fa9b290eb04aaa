using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [GeneratedCode("System.Xml", "4.7.2102.0"), Serializable, XmlType(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public enum Complements_PVI_TFCTC_TypeCommunFondementtaxationTypebasetaxation
    {
        [XmlEnum("")]
        _,
        [XmlEnum("base-ire")]
        baseire,
        [XmlEnum("base-ps")]
        baseps,
        [XmlEnum("associes-ste-partA-ir-eee")]
        associesstepartAireee,
        [XmlEnum("associes-ste-partB-ir-autre")]
        associesstepartBirautre,
        [XmlEnum("associes-ste-partA-ps-eee")]
        associesstepartApseee,
        [XmlEnum("associes-ste-partB-ps-autre")]
        associesstepartBpsautre,
        [XmlEnum("base-1609noniesG")]
        base1609noniesG,
        [XmlEnum("base-1609noniesG-associes")]
        base1609noniesGassocies,
        [XmlEnum("base-ste-nr")]
        basestenr,
        [XmlEnum("base1-tftct")]
        base1tftct,
        [XmlEnum("base2-tftct")]
        base2tftct,
        [XmlEnum("base5-tctnrc")]
        base5tctnrc,
        [XmlEnum("base10-tctnrc")]
        base10tctnrc
    }
}
