using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
    /// <summary>
    /// The XmlEnum names are the exact texts written to and read from XML; changing one breaks
    /// round-tripping of existing documents.
    /// </summary>
    public enum TypeFormaliteRadiat
    {
        /// <summary>
        /// Inscription initiale
        /// </summary>
        [XmlEnum(Name = "Inscription initiale")]
        [DescriptionAttribute("Inscription initiale")]
        InscriptInit = 0,

        /// <summary>
        /// Inscription prise en renouvellement
        /// </summary>
        [XmlEnum(Name = "Inscription prise en renouvellement")]
        [DescriptionAttribute("Inscription prise en renouvellement")]
        InscriptRenouvel = 1,

        /// <summary>
        /// Avenant
        /// </summary>
        [XmlEnum(Name = "Avenant")]
        [DescriptionAttribute("Avenant")]
        Avenant = 2,

        /// <summary>
        /// Bordereau rectificatif
        /// </summary>
        [XmlEnum(Name = "Bordereau rectificatif")]
        [DescriptionAttribute("Bordereau rectificatif")]
        BordereauRectificatif = 3,

        /// <summary>
        /// Total (the first commit names it in 048 XmlDataMapImporter.ValeursEtRadiation; nothing sets it)
        /// </summary>
        [XmlEnum(Name = "Total")]
        [DescriptionAttribute("Total")]
        TOTAL = 4,

        /// <summary>
        /// Partielle trib (the first commit names it in 048 XmlDataMapImporter.ValeursEtRadiation; nothing sets it)
        /// </summary>
        [XmlEnum(Name = "Partielle trib")]
        [DescriptionAttribute("Partielle trib")]
        PARTIELLE_TRIB = 5,
    }
}
