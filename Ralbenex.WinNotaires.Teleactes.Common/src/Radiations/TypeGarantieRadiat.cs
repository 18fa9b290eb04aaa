/*
 * Lists the guarantee kinds a radiation can target, each tied to the exact French text that
 * XmlSerializer reads and writes.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
    /// <summary>
    /// Values are numbered explicitly from 0 to 9, so int casts stay stable if members move; the
    /// XmlEnum text, not the member name, is what appears in XML and must match exactly.
    /// </summary>
    public enum TypeGarantieRadiat
    {
        /// <summary>
        /// The empty choice is written as a single space, not an empty string, so XML with empty
        /// text does not match this member.
        /// </summary>
        [XmlEnum(Name = " ")]
        [DescriptionAttribute(" ")]
        TypeGarantieVide = 0,

        [XmlEnum(Name = "hypothèque conventionnelle")]
        [DescriptionAttribute("hypothèque conventionnelle")]
        TypeGarantieHC = 1,

        [XmlEnum(Name = "privilège de prêteur de deniers")]
        [DescriptionAttribute("privilège de prêteur de deniers")]
        TypeGarantiePPD = 2,

        [XmlEnum(Name = "privilège du vendeur")]
        [DescriptionAttribute("privilège du vendeur")]
        TypeGarantiePV = 3,

        [XmlEnum(Name = "privilège de copartageants")]
        [DescriptionAttribute("privilège de copartageants")]
        TypeGarantiePC = 4,

        [XmlEnum(Name = "autres privilèges")]
        [DescriptionAttribute("autres privilèges")]
        TypeGarantieAP = 5,

        [XmlEnum(Name = "hypothèque rechargeable")]
        [DescriptionAttribute("hypothèque rechargeable")]
        TypeGarantieHR = 6,

        /// <summary>
        /// Its text names two guarantees together, so it stays distinct from TypeGarantiePPD (2).
        /// </summary>
        [XmlEnum(Name = "privilège de prêteur de deniers et hypothèque conventionnelle")]
        [DescriptionAttribute("privilège de prêteur de deniers et hypothèque conventionnelle")]
        PrivilegeDePreteurDeDeniers = 7,

        [XmlEnum(Name = "commandemant de saisie")]
        [DescriptionAttribute("commandemant de saisie")]
        CommandementDeSaisie = 8,

        [XmlEnum(Name = "hypothèque judiciaire")]
        [DescriptionAttribute("hypothèque judiciaire")]
        HypothequeJudiciaire = 9
    }
}
