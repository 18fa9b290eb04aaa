/*
 * Lists transaction natures as the exact French texts XmlSerializer accepts, with _ as the empty,
 * default choice at 0; values are implicit and run to Facture = 15, so adding a member anywhere
 * but the end shifts those after it.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement
{
    /// <summary>
    /// Valeurs possibles d'un type de transaction
    /// </summary>
    /// <returns>Nature de la transaction</returns>
    /// <remarks>
    /// <para>Contenu typique&#160;: &lt;Type_Transaction&gt;Réquisition&#160;&lt;/Type_Transaction&gt;</para>
    /// </remarks>
    [System.Serializable()]
    public enum Enum_Type_Transaction
    {
        /// <summary>
        /// Non renseigné
        /// </summary>
        [XmlEnum(Name = "")]
        [DescriptionAttribute("")]
        _,

        [XmlEnum(Name = "Réquisition")]
        [DescriptionAttribute("Réquisition")]
        Réquisition,

        /// <summary>
        /// Its text uses a straight apostrophe while Dépôt_actes2008 uses a typographic one, which
        /// keeps the two texts distinct so each XML form maps to its own member.
        /// </summary>
        [XmlEnum(Name = "Dépôt d'actes")]
        [DescriptionAttribute("Dépôt d'actes")]
        Dépôt_actes,

        [XmlEnum(Name = "Dépôt inscription")]
        [DescriptionAttribute("Dépôt inscription")]
        Dépôt_inscription,

        [XmlEnum(Name = "Dépôt radiation")]
        [DescriptionAttribute("Dépôt radiation")]
        Dépôt_radiation,

        [XmlEnum(Name = "Cotisation")]
        [DescriptionAttribute("Cotisation")]
        Cotisation,

        [XmlEnum(Name = "H2")]
        [DescriptionAttribute("H2")]
        H2,

        [XmlEnum(Name = "Remboursement Prêt")]
        [DescriptionAttribute("Remboursement Prêt")]
        Remboursement_Prêt,

        [XmlEnum(Name = "Interrogation FCDDV")]
        [DescriptionAttribute("Interrogation FCDDV")]
        Interrogation_FCDDV,

        /// <summary>
        /// The two spaces before FCDDV are part of the text and must appear in the XML for a match.
        /// </summary>
        [XmlEnum(Name = "Inscription  FCDDV")]
        [DescriptionAttribute("Inscription  FCDDV")]
        Inscription_FCDDV,

        /// <summary>
        /// Likewise, the trailing space belongs to the text.
        /// </summary>
        [XmlEnum(Name = "Dépôt radiation simplifiée ")]
        [DescriptionAttribute("Dépôt radiation simplifiée ")]
        Dépôt_radiation_simplifiee,

        [XmlEnum(Name = "Dépôt d’actes")]
        [DescriptionAttribute("Dépôt d’actes")]
        Dépôt_actes2008,

        [XmlEnum(Name = "Dépôt servitude")]
        [DescriptionAttribute("Dépôt servitude")]
        Servitude,

        /// <summary>
        /// The short member name stands for the full attestation text written in XML.
        /// </summary>
        [XmlEnum(Name = "Attestation immobilière après décès")]
        [DescriptionAttribute("Attestation immobilière après décès")]
        Atte,

        [XmlEnum(Name = "Dépôt régularisation")]
        [DescriptionAttribute("Dépôt régularisation")]
        Regularisation,

        [XmlEnum(Name = "Dépôt Facture")]
        [DescriptionAttribute("Dépôt Facture")]
        Facture,
    }
}
