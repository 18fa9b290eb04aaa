/*
 * Intervention qualities for an inscription. T, C, A and Y map to one-letter XML codes and take
 * values 0 to 3; the later members follow in declaration order.
 */
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable()]
    public enum QualiteInterventionInscription
    {
        [System.Xml.Serialization.XmlEnumAttribute("T")]
        T,
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C,
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        A,
        [System.Xml.Serialization.XmlEnumAttribute("Y")]
        Y,
        /// <summary>
        /// Pp, PpCoDeb and PersMoraleConsDeId have neither XmlEnum nor Description, so XML carries
        /// their names and no display text is found for them.
        /// </summary>
        Pp,
        PpCoDeb,
        PersMoraleConsDeId,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [System.ComponentModel.Description("Caution")] Caution,
        [System.ComponentModel.Description("Debiteur caution")] DebiteurCaution,
        [System.ComponentModel.Description("Debiteur")] Debiteur,
        [System.ComponentModel.Description("Debiteur identifiable")] DebiteurIdentifiable,
        [System.ComponentModel.Description("Debiteur non identifiable")] DebiteurNonIdentifiable,
        [System.ComponentModel.Description("Debiteur mobilier")] DebiteurMobilier
    }
}
