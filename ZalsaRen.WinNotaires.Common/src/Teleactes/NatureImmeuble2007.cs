/*
 * Property natures whose XML texts are lower-case words; _ is value 0 and is written as empty
 * text.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable]
    public enum NatureImmeuble2007
    {
        [XmlEnum(Name = "")]
        [Description("")]
        _,
        [XmlEnum(Name = "bati")]
        [Description("Bâti")]
        bati,

        /// <summary>
        /// The hyphen in "non-bati" cannot appear in an identifier, so the member is named non_bati
        /// and XmlEnum supplies the XML text.
        /// </summary>
        [XmlEnum(Name = "non-bati")]
        [Description("Non-Bâti")]
        non_bati,

        [XmlEnum(Name = "copropriété")]
        [Description("Copropriété")]
        copropriété,

        [XmlEnum(Name = "lotissement")]
        [Description("Lotissement")]
        lotissement,
        // added for 048 (members its files name)
        ChampsDeLaMedocratieNormal,
        /// <summary>
        /// These members carry no attributes, so XML holds the member name and a Description lookup
        /// finds none.
        /// </summary>
        ChampsDeLaMedocratie,
        ABatiCollectifSansVolumeSansBatiIndiduel
    }
}
