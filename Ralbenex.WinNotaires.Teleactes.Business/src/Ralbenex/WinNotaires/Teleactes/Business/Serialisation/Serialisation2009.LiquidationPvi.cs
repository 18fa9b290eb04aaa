/*
 * Writes the capital-gains (plus-value) parts of a tax declaration as XML elements in a single
 * namespace, with one private static method per element, each taking a data object and an
 * XmlWriter that the caller has positioned inside the parent element. The two CERFA dispatchers
 * pick a layout for the IMM_SD or TAB_SD form and forward to the matching variant; for any other
 * CERFA value they write nothing. Inside each element, optional amounts are trimmed and written
 * only when present, a few amounts are always written, and the TAB_SD liquidation layouts write
 * "0" for absent social-contribution lines. The writer is the only shared state: each method opens
 * its element, writes the children in a fixed order, and closes it, so the order of the calls is
 * the order of the children in the output. Methods that check their input before the start element
 * write nothing for null, while the liquidation methods always write a liquidation-pvi element,
 * empty when the data is null.
 */
using System;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
	public static partial class Serialisation2009
	{
		/// <summary>
		/// Namespace URI passed to every WriteStartElement in this part of the class; the child
		/// elements are written without a namespace argument.
		/// </summary>
		private const string NAMESPACE_IMPOT_PVI_PS = "http://teleactes.real.not/v2009";

		/// <summary>
		/// Ecrit les dans le XML l'élément : nette-imposable '2009'
		/// </summary>
		private static void XmlWriteImpotPviPS_PartieDuplicableNetteImposable_201309(PlusValueNetteImposablePS netteImposablePS, XmlWriter xmlWriter)
		{
			// A null argument produces no nette-imposable element at all, not an empty one.
			if (netteImposablePS != null)
			{
				xmlWriter.WriteStartElement("nette-imposable", NAMESPACE_IMPOT_PVI_PS);

				// Each child is skipped when IsNullOrEmptyOrZero returns true for it, so only
				// filled, non-zero amounts reach the output, trimmed of surrounding spaces.
				if (!netteImposablePS.NombreAnneeDetention.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("nombre-annee-detention-ligne-91", netteImposablePS.NombreAnneeDetention.Trim());

				// Decimal.MinValue acts as the "not set" marker here, so a rate of 0 is still
				// written, as "0.00". The "##0.00" format always gives two decimals, for example
				// 12.5 becomes "12.50". Constantes.US_CULTURE supplies the decimal separator.
				if (netteImposablePS.TauxReduction != Decimal.MinValue)
					xmlWriter.WriteElementString("taux-reduction-ligne-92", netteImposablePS.TauxReduction.ToString("##0.00", ZalsaRen.WinNotaires.Common.Constantes.US_CULTURE));

				if (!netteImposablePS.MontantReduction.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("montant-reduction-ligne-93", netteImposablePS.MontantReduction.Trim());

				if (!netteImposablePS.PlusValueImposable.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-imposable-ligne-94", netteImposablePS.PlusValueImposable.Trim());

				if (!netteImposablePS.ExonerationPlusValue.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("mt-plus-value-exo-remploi-ligne-95", netteImposablePS.ExonerationPlusValue.Trim());

				if (!netteImposablePS.NetImposable.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-nette-imposable-ligne-96", netteImposablePS.NetImposable.Trim());

				if (!netteImposablePS.AbattementExceptionnelSurNetImposable.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("abattement-exceptionnel-ligne-97", netteImposablePS.AbattementExceptionnelSurNetImposable.Trim());

				if (!netteImposablePS.NetImposableApresAbattementExceptionnel.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-nette-imposable-apres-abattement-ligne-98", netteImposablePS.NetImposableApresAbattementExceptionnel.Trim());

				// Closes nette-imposable. Every early return or exception between the start and
				// this call would leave the writer inside the element.
				xmlWriter.WriteEndElement(); // </nette-imposable>
			}
		}

		/// <summary>
		/// Ecrit les dans le XML l'élément : plus-value-totale '2009' 2.9 // Ajout 2012-03 
		/// </summary>
		private static void XmlWriteImpotPviPS_PlusValueTotale(PlusValueTotale pvTotale, XmlWriter xmlWriter)
		{
			XmlWriteImpotPviPS_PlusValueTotale_201410(pvTotale, xmlWriter);
		}

		/// <summary>
		/// Ecrit les dans le XML l'élément : plus-value-totale '2009 - Corse' 2.9 // Ajout 2014-10
		/// </summary>
		private static void XmlWriteImpotPviPS_PlusValueTotale_201410(PlusValueTotale pvTotale, XmlWriter xmlWriter)
		{
			// Null input writes nothing; otherwise the children follow the fixed order 94bis, 100,
			// 95, 96, 97, 98, 99, 99bis.
			if (pvTotale != null)
			{
				xmlWriter.WriteStartElement("plus-value-totale", NAMESPACE_IMPOT_PVI_PS);

				if (!pvTotale.PlusValueImposableGlobalePS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("somme-lignes-94-fractions-ligne-94bis", pvTotale.PlusValueImposableGlobalePS.Trim());

				xmlWriter.WriteElementString("plus-value-nette-imposable-globale-ligne-100", pvTotale.PlusValueNetteImposablePS.Trim());

				// Reuses the ligne-95 and ligne-96 element names of nette-imposable, but fills
				// them with the global totals instead of a single fraction's values.
				if (!pvTotale.ExonerationPlusValueL95GlobalePS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("mt-plus-value-exo-remploi-ligne-95", pvTotale.ExonerationPlusValueL95GlobalePS.Trim());

				if (!pvTotale.PlusValueNetteImposableGlobalePS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-nette-imposable-ligne-96", pvTotale.PlusValueNetteImposableGlobalePS.Trim());

				if (!pvTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("abattement-exceptionnel-ligne-97", pvTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS.Trim());

				if (!pvTotale.NetteImposableApresAbattementExceptionnelGlobalPS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-imposable-apres-abattement-ligne-98", pvTotale.NetteImposableApresAbattementExceptionnelGlobalPS.Trim());

				if (!pvTotale.ExonerationPlusValueL99GlobalePS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("montant-plus-value-exoneration-nr-ligne-99", pvTotale.ExonerationPlusValueL99GlobalePS.Trim());

				if (!pvTotale.PlusValueNetteImposablePS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-nette-imposable-ligne-99bis", pvTotale.PlusValueNetteImposablePS.Trim());

				xmlWriter.WriteEndElement(); // </plus-value-totale>
			}
		}

		/// <summary>
		/// Ecrit les dans le XML l'élément : plus-value-totale '2009' 2.9 // Ajout 2012-03 
		/// </summary>
		private static void XmlWriteImpotPviPS_PlusValueTotale_201309(PlusValueTotale pvTotale, XmlWriter xmlWriter)
		{
			if (pvTotale != null)
			{
				xmlWriter.WriteStartElement("plus-value-totale", NAMESPACE_IMPOT_PVI_PS);

				xmlWriter.WriteElementString("plus-value-nette-imposable-globale-ligne-100", pvTotale.PlusValueNetteImposablePS.Trim());

				xmlWriter.WriteEndElement(); // </plus-value-totale>
			}
		}


		/// <summary>
		/// Ecrit les dans le XML l'élément : cession-par-societe '2009'		
		/// </summary>
		private static void XmlWriteImpotPviPS_CessionParSociete(CessionParSocieteType cessionParSociete, XmlWriter xmlWriter)
		{
			// The element is written only when at least one of the A, B, C or CA amounts is set. A
			// lone total in PlusValueTotale_PS does not trigger it and is then dropped.
			if (cessionParSociete != null && (!cessionParSociete.PlusValueA_PS.IsNullOrEmptyOrZero() ||
				!cessionParSociete.PlusValueB_PS.IsNullOrEmptyOrZero() ||
				!cessionParSociete.PlusValueC_PS.IsNullOrEmptyOrZero() ||
				!cessionParSociete.PlusValueCA_PS.IsNullOrEmptyOrZero()))
			{
				xmlWriter.WriteStartElement("cession-par-societe", NAMESPACE_IMPOT_PVI_PS);

				if (!cessionParSociete.PlusValueA_PS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-A-ligne-101", cessionParSociete.PlusValueA_PS.Trim());

				if (!cessionParSociete.PlusValueB_PS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-B-ligne-102", cessionParSociete.PlusValueB_PS.Trim());

				if (!cessionParSociete.PlusValueC_PS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-C-ligne-103", cessionParSociete.PlusValueC_PS.Trim());

				if (!cessionParSociete.PlusValueCA_PS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-CA-ligne-104", cessionParSociete.PlusValueCA_PS.Trim());

				if (!cessionParSociete.PlusValueTotale_PS.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("total-lignes-101-102-103-104-ligne-105", cessionParSociete.PlusValueTotale_PS.Trim());

				xmlWriter.WriteEndElement();// </cession-par-societe>
			}
		}

		/// <summary>
		/// Chooses the liquidation layout by form. Both supported forms go to the 201410 variants;
		/// any other CERFA value leaves no liquidation-pvi element in the output.
		/// </summary>
		private static void XmlWriteElementsPviLiquidationPvi2009(CERFA cerfa, LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			switch (cerfa)
			{
				case CERFA.CERFA_2048_IMM_SD:
					XmlWriteElementsPviLiquidationPvi2009_201410_IMMSD(liquidation, xmlWriter);
					break;
				case CERFA.CERFA_2048_TAB_SD:
					XmlWriteElementsPviLiquidationPvi2009_201410_TABSD(liquidation, xmlWriter);
					break;
			}
		}

		private static void XmlWriteElementsPviLiquidationPvi2009_Avant201309(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement("liquidation-pvi", NAMESPACE_IMPOT_PVI_PS);

			if (liquidation != null)
			{
				if (!string.IsNullOrEmpty(liquidation.ImpotL61))
					xmlWriter.WriteElementString("impot-ligne-61", liquidation.ImpotL61.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_A))
					xmlWriter.WriteElementString("impot-ligne-62-a", liquidation.ImpotL62_A.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_B))
					xmlWriter.WriteElementString("impot-ligne-62-b", liquidation.ImpotL62_B.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_C))
					xmlWriter.WriteElementString("impot-ligne-62-c", liquidation.ImpotL62_C.Trim());

				if (!liquidation.Abattement.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("abattement-ligne-63", liquidation.Abattement.Trim());

				xmlWriter.WriteElementString("impot-du-ligne-64", liquidation.ImpotDu.Trim());

				if (!string.IsNullOrEmpty(liquidation.Csg))
					xmlWriter.WriteElementString("csg-ligne-70", liquidation.Csg.Trim());

				if (!string.IsNullOrEmpty(liquidation.Crds))
					xmlWriter.WriteElementString("crds-ligne-71", liquidation.Crds.Trim());

				if (!string.IsNullOrEmpty(liquidation.PrelevementSocial))
					xmlWriter.WriteElementString("prelevement-social-ligne-72", liquidation.PrelevementSocial.Trim());

				XmlWriteElementsPviContributionAdditionnelle(xmlWriter, liquidation);

				xmlWriter.WriteElementString("total-a-payer", liquidation.TotalAPayer.Trim());
				// XmlConvert with the "yyyy-MM-dd" pattern writes only the date part in
				// year-month-day order, independent of the current culture.
				xmlWriter.WriteElementString("date-declaration", XmlConvert.ToString(liquidation.DateSignatureDeclarationToSerialize, "yyyy-MM-dd"));/// Modif le 20/06/2012

				// Unlike the amounts, the place is written without Trim, so any surrounding spaces
				// are kept.
				if (!string.IsNullOrEmpty(liquidation.LieuDeclaration))
					xmlWriter.WriteElementString("lieu-declaration", liquidation.LieuDeclaration);
			}

			xmlWriter.WriteEndElement(); // </liquidation-pvi>
		}

		/// <summary>
		/// Takes the writer as its first parameter, the reverse of the other methods. Both lines
		/// are optional and are skipped only when null or empty, so "0" is written.
		/// </summary>
		private static void XmlWriteElementsPviContributionAdditionnelle(XmlWriter xmlWriter, LiquidationDroitsType liquidation)
		{
			if (!string.IsNullOrEmpty(liquidation.ContributionAdditionnelle))
				xmlWriter.WriteElementString("contribution-additionnelle-ligne-73", liquidation.ContributionAdditionnelle.Trim());

			// Here ContributionAdditionnelleL74 is named contribution-additionnelle-rsa-ligne-74.
			// The TAB_SD layouts write the same property as prelevement-solidarite-ligne-74.
			if (!string.IsNullOrEmpty(liquidation.ContributionAdditionnelleL74))// Ajout 2013-09
				xmlWriter.WriteElementString("contribution-additionnelle-rsa-ligne-74", liquidation.ContributionAdditionnelleL74.Trim());
		}

		/// <summary>
		/// Ecrit les dans le XML l'élément : liquidation-pvi 
		/// </summary>
		private static void XmlWriteElementsPviLiquidationPvi2009_TABSD(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement("liquidation-pvi", NAMESPACE_IMPOT_PVI_PS);

			if (liquidation != null)
			{
				if (!string.IsNullOrEmpty(liquidation.ImpotL61))
					xmlWriter.WriteElementString("impot-ligne-61", liquidation.ImpotL61.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_A))
					xmlWriter.WriteElementString("impot-ligne-62-a", liquidation.ImpotL62_A.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_B))
					xmlWriter.WriteElementString("impot-ligne-62-b", liquidation.ImpotL62_B.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_C))
					xmlWriter.WriteElementString("impot-ligne-62-c", liquidation.ImpotL62_C.Trim());

				if (!liquidation.Abattement.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("abattement-ligne-63", liquidation.Abattement.Trim());

				xmlWriter.WriteElementString("impot-du-ligne-64", liquidation.ImpotDu.Trim());

				// The ternary tests the value before trimming, so a null Csg never reaches Trim.
				xmlWriter.WriteElementString("csg-ligne-70", !liquidation.Csg.IsNullOrEmptyOrZero() ? liquidation.Csg.Trim() : "0");

				xmlWriter.WriteElementString("crds-ligne-71", !liquidation.Crds.IsNullOrEmptyOrZero() ? liquidation.Crds.Trim() : "0");

				xmlWriter.WriteElementString("prelevement-social-ligne-72", !liquidation.PrelevementSocial.IsNullOrEmptyOrZero() ? liquidation.PrelevementSocial.Trim() : "0");

				xmlWriter.WriteElementString("contribution-additionnelle-ligne-73", !liquidation.ContributionAdditionnelle.IsNullOrEmptyOrZero() ? liquidation.ContributionAdditionnelle.Trim() : "0");

				xmlWriter.WriteElementString("prelevement-solidarite-ligne-74", !liquidation.ContributionAdditionnelleL74.IsNullOrEmptyOrZero() ? liquidation.ContributionAdditionnelleL74.Trim() : "0");

				// Total and date are always written, and TotalAPayer must be non-null.
				xmlWriter.WriteElementString("total-a-payer", liquidation.TotalAPayer.Trim());
				xmlWriter.WriteElementString("date-declaration", XmlConvert.ToString(liquidation.DateSignatureDeclarationToSerialize, "yyyy-MM-dd"));/// Modif le 20/06/2012

				if (!string.IsNullOrEmpty(liquidation.LieuDeclaration))
					xmlWriter.WriteElementString("lieu-declaration", liquidation.LieuDeclaration);
			}

			xmlWriter.WriteEndElement(); // </liquidation-pvi>
		}

		/// <summary>
		/// Ecrit les dans le XML l'élément : liquidation-pvi 
		/// </summary>
		private static void XmlWriteElementsPviLiquidationPvi2009_IMMSD(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement("liquidation-pvi", NAMESPACE_IMPOT_PVI_PS);

			if (liquidation != null)
			{
				if (!string.IsNullOrEmpty(liquidation.ImpotL61))
					xmlWriter.WriteElementString("impot-ligne-61", liquidation.ImpotL61.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_A))
					xmlWriter.WriteElementString("impot-ligne-62-a", liquidation.ImpotL62_A.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_B))
					xmlWriter.WriteElementString("impot-ligne-62-b", liquidation.ImpotL62_B.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_C))
					xmlWriter.WriteElementString("impot-ligne-62-c", liquidation.ImpotL62_C.Trim());

				if (!liquidation.Abattement.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("abattement-ligne-63", liquidation.Abattement.Trim());

				xmlWriter.WriteElementString("impot-du-ligne-64", liquidation.ImpotDu.Trim());

				// SurtaxeL80 is written under the ligne-70 element name. When it is set but
				// IsPositive returns false, "0" is written in place of the value, so a
				// non-positive surtax never appears with its own amount.
				if (!liquidation.SurtaxeL80.IsNullOrEmptyOrZero())
				{
					if (liquidation.SurtaxeL80.IsPositive())
						xmlWriter.WriteElementString("taxe-due-art-1609-nonies-G-CGI-ligne-70", liquidation.SurtaxeL80.Trim());
					else
						xmlWriter.WriteElementString("taxe-due-art-1609-nonies-G-CGI-ligne-70", "0");
				}
			}

			xmlWriter.WriteEndElement(); // </liquidation-pvi>
		}

		private static void XmlWriteElementsPviLiquidationPvi2009_201410_TABSD(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement("liquidation-pvi", NAMESPACE_IMPOT_PVI_PS);

			if (liquidation != null)
			{
				if (!string.IsNullOrEmpty(liquidation.ImpotL61))
					xmlWriter.WriteElementString("impot-ligne-61-1", liquidation.ImpotL61.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_B))
					xmlWriter.WriteElementString("impot-ligne-61-2", liquidation.ImpotL62_B.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_A))
					xmlWriter.WriteElementString("impot-ligne-62-1", liquidation.ImpotL62_A.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_C))
					xmlWriter.WriteElementString("impot-ligne-62-2", liquidation.ImpotL62_C.Trim());

				if (!liquidation.Abattement.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("abattement-ligne-63", liquidation.Abattement.Trim());

				xmlWriter.WriteElementString("impot-du-ligne-64", liquidation.ImpotDu.Trim());

				xmlWriter.WriteElementString("csg-ligne-70", !liquidation.Csg.IsNullOrEmptyOrZero() ? liquidation.Csg.Trim() : "0");

				xmlWriter.WriteElementString("crds-ligne-71", !liquidation.Crds.IsNullOrEmptyOrZero() ? liquidation.Crds.Trim() : "0");

				xmlWriter.WriteElementString("prelevement-social-ligne-72", !liquidation.PrelevementSocial.IsNullOrEmptyOrZero() ? liquidation.PrelevementSocial.Trim() : "0");

				xmlWriter.WriteElementString("contribution-additionnelle-ligne-73", !liquidation.ContributionAdditionnelle.IsNullOrEmptyOrZero() ? liquidation.ContributionAdditionnelle.Trim() : "0");

				xmlWriter.WriteElementString("prelevement-solidarite-ligne-74", !liquidation.ContributionAdditionnelleL74.IsNullOrEmptyOrZero() ? liquidation.ContributionAdditionnelleL74.Trim() : "0");

				xmlWriter.WriteElementString("total-a-payer", liquidation.TotalAPayer.Trim());
				xmlWriter.WriteElementString("date-declaration", XmlConvert.ToString(liquidation.DateSignatureDeclarationToSerialize, "yyyy-MM-dd"));/// Modif le 20/06/2012

				if (!string.IsNullOrEmpty(liquidation.LieuDeclaration))
					xmlWriter.WriteElementString("lieu-declaration", liquidation.LieuDeclaration);
			}

			xmlWriter.WriteEndElement(); // </liquidation-pvi>
		}

		/// <summary>
		/// Ecrit les dans le XML l'élément : liquidation-pvi 
		/// </summary>
		private static void XmlWriteElementsPviLiquidationPvi2009_201410_IMMSD(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement("liquidation-pvi", NAMESPACE_IMPOT_PVI_PS);

			if (liquidation != null)
			{
				if (!string.IsNullOrEmpty(liquidation.ImpotL61))
					xmlWriter.WriteElementString("impot-ligne-61-1", liquidation.ImpotL61.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_B))
					xmlWriter.WriteElementString("impot-ligne-61-2", liquidation.ImpotL62_B.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_A))
					xmlWriter.WriteElementString("impot-ligne-62-1", liquidation.ImpotL62_A.Trim());

				if (!string.IsNullOrEmpty(liquidation.ImpotL62_C))
					xmlWriter.WriteElementString("impot-ligne-62-2", liquidation.ImpotL62_C.Trim());

				if (!liquidation.Abattement.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("abattement-ligne-63", liquidation.Abattement.Trim());

				xmlWriter.WriteElementString("impot-du-ligne-64", liquidation.ImpotDu.Trim());

				// The surtax element is omitted when the value is null, empty or zero. A set but
				// non-positive value is written as "0".
				if (!liquidation.SurtaxeL80.IsNullOrEmptyOrZero())
				{
					if (liquidation.SurtaxeL80.IsPositive())
						xmlWriter.WriteElementString("taxe-due-art-1609-nonies-G-CGI-ligne-70", liquidation.SurtaxeL80.Trim());
					else
						xmlWriter.WriteElementString("taxe-due-art-1609-nonies-G-CGI-ligne-70", "0");
				}
			}

			xmlWriter.WriteEndElement(); // </liquidation-pvi>
		}

		/// <summary>
		/// Ecrit les dans le XML l'élément : prelevement-societe etrangere		
		/// </summary>
		private static void XmlWriteElementsPviPrelevementSocieteEtrangere2009(CERFA cerfa,
			ImpotSocieteNonResidenteType isNonResidente,
			XmlWriter xmlWriter)
		{
			// Forwards to the form-specific writer for IMM_SD or TAB_SD; any other CERFA value
			// writes no prelevement-societe-etrangere element.
			switch (cerfa)
			{
				case CERFA.CERFA_2048_IMM_SD:
					XmlWriteElementsPviPrelevementSocieteEtrangere2009_IMMSD(isNonResidente, xmlWriter);
					break;
				case CERFA.CERFA_2048_TAB_SD:
					XmlWriteElementsPviPrelevementSocieteEtrangere2009_TABSD(isNonResidente, xmlWriter);
					break;
			}
		}


		/// <summary>
		/// Ecrit les dans le XML l'élément : prelevement-societe etrangere		
		/// </summary>
		private static void XmlWriteElementsPviPrelevementSocieteEtrangere2009_Avant201309(ImpotSocieteNonResidenteType isNonResidente,
			XmlWriter xmlWriter)
		{
			// Nothing is written when the input is null or when HasDefaultValues returns true, so
			// an untouched object produces no empty element.
			if (isNonResidente != null && (!isNonResidente.HasDefaultValues()))
			{
				xmlWriter.WriteStartElement("prelevement-societe-etrangere", NAMESPACE_IMPOT_PVI_PS);

				if (!string.IsNullOrEmpty(isNonResidente.PrixCession))
					xmlWriter.WriteElementString("prix-cession-ligne-100", isNonResidente.PrixCession.Trim());

				if (!string.IsNullOrEmpty(isNonResidente.ChargesIndemnites))
					xmlWriter.WriteElementString("charges-indemnites-ligne-110", isNonResidente.ChargesIndemnites.Trim());

				if (!string.IsNullOrEmpty(isNonResidente.FraisTaxes))
					xmlWriter.WriteElementString("frais-taxes-ligne-120", isNonResidente.FraisTaxes.Trim());

				if (!string.IsNullOrEmpty(isNonResidente.PrixCessionCorrige))
					xmlWriter.WriteElementString("prix-cession-corrige-ligne-130", isNonResidente.PrixCessionCorrige.Trim());

				if (!string.IsNullOrEmpty(isNonResidente.ValeurVenale))
					xmlWriter.WriteElementString("valeur-venale-ligne-200", isNonResidente.ValeurVenale.Trim());

				if (!string.IsNullOrEmpty(isNonResidente.FraisAcquisition))
					xmlWriter.WriteElementString("frais-acquisition-ligne-210", isNonResidente.FraisAcquisition.Trim());

				if (!string.IsNullOrEmpty(isNonResidente.DepensesConstruction))
					xmlWriter.WriteElementString("depenses-construction-ligne-220", isNonResidente.DepensesConstruction.Trim());

				// Correction is a nested object that can be null, so it is checked before
				// CorrectionL230 is read.
				if (isNonResidente.Correction != null && !string.IsNullOrEmpty(isNonResidente.Correction.CorrectionL230))
					xmlWriter.WriteElementString("correction-immeubles-batis-ligne-230", isNonResidente.Correction.CorrectionL230.Trim());

				if (!string.IsNullOrEmpty(isNonResidente.ValeurVenaleCorrigee))
					xmlWriter.WriteElementString("valeur-venale-corrigee-ligne-240", isNonResidente.ValeurVenaleCorrigee.Trim());

				// Only the taxable gain uses IsNullOrEmptyOrZero, so a zero here is dropped,
				// unlike the zero amounts above.
				if (!isNonResidente.PlusValueImposable.IsNullOrEmptyOrZero())
					xmlWriter.WriteElementString("plus-value-imposable-ligne300", isNonResidente.PlusValueImposable.Trim());

				// The correction children are written inside prelevement-societe-etrangere, after
				// the taxable gain and before the element is closed.
				XmlWriteISNonResidenteCorrections2009(isNonResidente.Correction, xmlWriter);

				// Closes prelevement-societe-etrangere, which is opened only inside this if block,
				// so the start and end calls stay paired.
				xmlWriter.WriteEndElement(); // </prelevement-societe-etrangere> 
			}
		}
	}
}
