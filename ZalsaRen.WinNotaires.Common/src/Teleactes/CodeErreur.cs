/*
 * Ties each member to its XML code text through XmlEnum; the numeric values follow declaration
 * order, not those codes.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
	using System.Xml.Serialization;

	public enum CodeErreur
	{
		[XmlEnum("101")]
		AnnulationDemandeDeVirement,
		[XmlEnum("102")]
		DemandeDeVirementIllisible,
		[XmlEnum("103")]
		TypeDeTransactionInconnue,
		[XmlEnum("201")]
		VirementPréparéSupprimé,
		[XmlEnum("202")]
		VirementExpiré,
		[XmlEnum("301")]
		EchecVirement,
		[XmlEnum("302")]
		ContrePassationManuelleDuVirement,
        /// <summary>
        /// PasEnErreur is numeric 7 while its XML text is "0", so default(CodeErreur) is
        /// AnnulationDemandeDeVirement, not PasEnErreur.
        /// </summary>
        [XmlEnum("0")]
        PasEnErreur,
        /// <summary>No error file read (048 VirementControleur.CodeErreur); no code of its own.</summary>
        NonDefini
	}
}
