/*
 * Parcel kinds. The two parcel members' XML texts contain spaces, so their names drop them;
 * LotAVolumesEtBatiment has no attribute and writes its own name.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable]
    public enum NatureImmeubleAvecSansEdd
    {
        [XmlEnum(Name = "")]
        [Description("")]
        _,
        [XmlEnum(Name = "parcelle avec EDD")]
        [Description("Parcelle avec EDD")]
        parcelleavecEDD,
        [XmlEnum(Name = "parcelle sans EDD")]
        [Description("Parcelle sans EDD")]
        parcellesansEDD,
        // added for 048 (members its files name)
        LotAVolumesEtBatiment
    }
}
