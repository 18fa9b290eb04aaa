/*
 * Writes the 2048 form sections of a v2009 teleactes XML document through an XmlWriter that
 * callers pass down. The sections cover the transferor, the accredited representative, the
 * transferred property with its cadastre volumes and co-ownership lots, the sale with its buyers,
 * the property origin, and the PVI tax elements. Most methods open an element in the v2009
 * namespace, write children from their input and close it, so the writer must already sit where
 * the element belongs and output follows call order. The PVI entry point dispatches on the CERFA
 * variant, and only four declaration types produce an elements-PVI block. Dates use yyyy-MM-dd and
 * decimals use a US culture, so output does not depend on the machine's locale.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Signature;
using ZalsaRen.WinNotaires.Signature.Signataire;

using Ralbenex.Notaires.EtatCivil.ExtractionPdf;

using Ralbenex.WinNotaires.Teleactes.Business;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo;
using Ralbenex.WinNotaires.Teleactes.Serialize;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.InscriptionCadastre;
// unused alias of a type the tree lacks: using TeleactesEnveloppeExpediteurType = Ralbenex.WinNotaires.Teleactes.Common.Enveloppe.ExpediteurType;
// unused alias of a type the tree lacks: using TeleactesEnveloppeDestinataireType = Ralbenex.WinNotaires.Teleactes.Common.Enveloppe.DestinataireType;

// unused alias of a type the tree lacks: using CodeEutType = ZalsaRen.WinNotaires.Common.CodeEutType;

using CommonTeleactes = ZalsaRen.WinNotaires.Common.Teleactes;

using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.V2009;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
	public static partial class Serialisation2009
  {
		#region Méthodes privées

		/// <summary>
		///Serialise l'objet Cedant dans le flux d'écriture
		/// </summary>
		/// <param name="cedant">Informations du cedant</param>
		/// <param name="identificationAssocies">L'identification des associés</param>
		/// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteForm2048Cedant2009(
			Cedant cedant, IEnumerable<IdentificationAssociesSociete> identificationAssocies, XmlWriter xmlWriter
			)
		{
			// The cedant element is closed only after the associates are written, so associates
			// end up nested inside it.
			xmlWriter.WriteStartElement("cedant", "http://teleactes.real.not/v2009");
			// Physical persons take priority: a non-empty list skips the legal-person branch even
			// when CedantPersonneMorale is set, while an empty list falls through to it. If
			// neither is set, no person element is written but the cedant element still is.
			if (cedant.CedantPersonnePhysique != null && cedant.CedantPersonnePhysique.Count > 0)
			{
				// One cedant-personne-physique wrapper is written per person, so two co-sellers
				// give two sibling elements.
				foreach (PersonnePhysiqueType pp in cedant.CedantPersonnePhysique)
				{
					xmlWriter.WriteStartElement("cedant-personne-physique", "http://teleactes.real.not/v2009");
					XmlWritePersonnePhysique2009(xmlWriter, pp);
					xmlWriter.WriteEndElement();
				}
			}
			else if (cedant.CedantPersonneMorale != null)
			{
				xmlWriter.WriteStartElement("cedant-personne-morale", "http://teleactes.real.not/v2009");
				XmlWritePersonneMorale2009(xmlWriter, cedant.CedantPersonneMorale);

				xmlWriter.WriteEndElement();
			}

			// Bloc SirenApe optionnel
			XmlWriteSirenApe2009(cedant.SirenApe, xmlWriter, "http://teleactes.real.not/v2009");

			// The associates are walked twice so that all legal-person associates come before all
			// physical-person ones, whatever the input order. For example, input PP, PM, PP yields
			// PM, PP, PP. The sequence must therefore be re-enumerable, and a null sequence throws
			// here.
			foreach (IdentificationAssociesSociete associe in identificationAssocies)
			{
				if (!associe.IsPersonnePhysique) XmlWriteAssociePM2009(associe.AssociePersonneMorale, xmlWriter);
			}
			foreach (IdentificationAssociesSociete associe in identificationAssocies)
			{
				if (associe.IsPersonnePhysique) XmlWriteAssociePP2009(associe.AssociePersonnePhysique, xmlWriter);
			}

			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes representant-accredite only when a representative exists and
		/// ContainsRepresentant2009 holds. Otherwise nothing is written, not even an empty element.
		/// </summary>
		private static void XmlWriteForm2048RepresentantAccredite2009(RepresentantAccredite representantAccredite, XmlWriter xmlWriter)
		{
			if (representantAccredite != null && representantAccredite.ContainsRepresentant2009)
			{
				xmlWriter.WriteStartElement("representant-accredite", "http://teleactes.real.not/v2009");

			  // Once the block is open, the representant child is always written from
			  // Representant2009.
			  xmlWriter.WriteStartElement("representant", "http://teleactes.real.not/v2009");
          XmlWriteRepresentantPersonnePhysique2009(xmlWriter, representantAccredite.Representant2009);
				xmlWriter.WriteEndElement();

				// Optional text elements such as the representative's capacity are skipped when
				// null or empty.
				if (!string.IsNullOrEmpty(representantAccredite.QualiteRepresentant)) xmlWriter.WriteElementString("qualite-representant", representantAccredite.QualiteRepresentant);

			    // The legal-person representative is optional and is written after the capacity
			    // element.
			    if (representantAccredite.RepresentantPersonneMorale2009 != null)
			    {
					xmlWriter.WriteStartElement("representant-personne-morale", "http://teleactes.real.not/v2009");
			        XmlWriteRepresentantPersonneMorale2009(xmlWriter, representantAccredite.RepresentantPersonneMorale2009);
					xmlWriter.WriteEndElement();
			    }

				if (!string.IsNullOrEmpty(representantAccredite.LieuSignature)) xmlWriter.WriteElementString("lieu-signature", representantAccredite.LieuSignature);
				// default(DateTime) serves as "no date", so an unset signature date is omitted
				// instead of being written as 0001-01-01.
				if (representantAccredite.DateSignature!=default(DateTime)) xmlWriter.WriteElementString("date-signature", representantAccredite.DateSignature.ToString("yyyy-MM-dd"));

				xmlWriter.WriteEndElement();
			}
		}
    
    ///<summary>
    ///Ecriture du groupe bien-cede pour formulaire serialisation 2048
    /// </summary>
    /// <param name="bienCede">Informations sur le bien cede</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteForm2048BienCede2009(DesignationBienType bienCede, XmlWriter xmlWriter)
		{
			// bien-cede is always written and stays empty when the input is null.
			xmlWriter.WriteStartElement("bien-cede", "http://teleactes.real.not/v2009");
			if (bienCede != null)
			{
				if (!string.IsNullOrEmpty(bienCede.Nature)) xmlWriter.WriteElementString("nature", bienCede.Nature.Trim());
				// The same default-DateTime test leaves out an unset constructibility date.
				if (!bienCede.DateConstructibiliteTerrain.Equals(default(DateTime))) xmlWriter.WriteElementString("date-constructibilite-terrain", bienCede.DateConstructibiliteTerrain.ToString("yyyy-MM-dd"));

				// SuperficieCadastre is dereferenced by the helper, so it must be non-null
				// whenever bienCede is.
				XmlWriteSuperficieCadastre2009(bienCede.SuperficieCadastre, xmlWriter);
				XmlWriteAdresse2009(bienCede.Adresse, xmlWriter, "adresse");

				if (!string.IsNullOrEmpty(bienCede.HectaresCedes)) xmlWriter.WriteElementString("hectares-cedes", bienCede.HectaresCedes.Trim());
			}
			xmlWriter.WriteEndElement();
		}

		///<summary>
		///Ecriture du groupe superficieCadastre pour formulaire serialisation 2048
		/// </summary>
		/// <param name="cadastre">Informations sur la superficie et le cadastre du bien cede</param>
		/// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteSuperficieCadastre2009(SuperficieCadastreType cadastre, XmlWriter xmlWriter)
		{
			// Volumes are written before lots. Both collections are iterated directly, so they
			// must be non-null, and two empty collections give an empty superficie-cadastre.
			xmlWriter.WriteStartElement("superficie-cadastre", "http://teleactes.real.not/v2009");
			XmlWriteSuperficieCadastreVolume2009(cadastre.Volumes, xmlWriter);
			XmlWriteSuperficieCadastreLots2009(cadastre.Lots, xmlWriter);
			xmlWriter.WriteEndElement();
		}

		private static void XmlWriteSuperficieCadastreVolume2009(IEnumerable<VolumeTeleactesType> volumes, XmlWriter xmlWriter)
		{
			// Each volume becomes a volume element with an optional trimmed numero attribute and
			// one cadastre child per reference.
			foreach (VolumeTeleactesType volume in volumes)
			{
				xmlWriter.WriteStartElement("volume", "http://teleactes.real.not/v2009");
				if (!string.IsNullOrEmpty(volume.Numero)) xmlWriter.WriteAttributeString("numero", volume.Numero.Trim());

				foreach (ReferenceCadastraleTeleactesType cad in volume.CadastreCollection)
				{
					XmlWriteReferenceCadastre2009(cad, xmlWriter);
				}

				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes one cadastre reference entirely as attributes on an empty cadastre element.
		/// Department code, commune code, section and number are always written trimmed, so they
		/// must be non-null. The commune name is written without trimming, and the remaining
		/// attributes are omitted when null or empty.
		/// </summary>
		private static void XmlWriteReferenceCadastre2009(ReferenceCadastraleTeleactesType cad, XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement("cadastre", "http://teleactes.real.not/v2009");
			xmlWriter.WriteAttributeString("code-departement", cad.Code_departement.Trim());
			xmlWriter.WriteAttributeString("code-commune", cad.Code_commune.Trim());
			xmlWriter.WriteAttributeString("commune", cad.Commune);
			if (!string.IsNullOrEmpty(cad.Quartier)) xmlWriter.WriteAttributeString("quartier", cad.Quartier.Trim());
			if (!string.IsNullOrEmpty(cad.Prefixe)) xmlWriter.WriteAttributeString("prefixe", cad.Prefixe.Trim());
			xmlWriter.WriteAttributeString("section", cad.Section.Trim());
			xmlWriter.WriteAttributeString("numero", cad.Numero.Trim());
			// Hectares, ares and centiares are each optional on their own, so a reference may
			// carry any subset of the area parts.
			if (!string.IsNullOrEmpty(cad.Contenance_ha)) xmlWriter.WriteAttributeString("contenance-ha", cad.Contenance_ha.Trim());
			if (!string.IsNullOrEmpty(cad.Contenance_ares)) xmlWriter.WriteAttributeString("contenance-ares", cad.Contenance_ares.Trim());
			if (!string.IsNullOrEmpty(cad.Contenance_ca)) xmlWriter.WriteAttributeString("contenance-ca", cad.Contenance_ca.Trim());
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Each lot becomes an empty lot element with numero and surface attributes. The lot number
		/// is trimmed, so it must be non-null.
		/// </summary>
		private static void XmlWriteSuperficieCadastreLots2009(IEnumerable<LotCoproprieteType> lots, XmlWriter xmlWriter)
		{
			foreach (LotCoproprieteType lot in lots)
			{
				xmlWriter.WriteStartElement("lot", "http://teleactes.real.not/v2009");
				xmlWriter.WriteAttributeString("numero", lot.Numero.Trim());
				// "####0.00" under the US culture always gives two decimals, a dot separator and
				// no grouping. For example, 12.5 becomes "12.50", 0 becomes "0.00" and 1234.567
				// becomes "1234.57".
				xmlWriter.WriteAttributeString("surface", lot.Surface.ToString("####0.00", Constantes.US_CULTURE));
				xmlWriter.WriteEndElement();
			}
		}

    ///<summary>
    ///Ecriture du groupe transfert-propriete pour formulaire serialisation 2048
    /// </summary>
    /// <param name="transfertPropriete">Informations sur le transfert de propriete</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteForm2048CessionTransfertPropriete2009(TransfertPropriete transfertPropriete, XmlWriter xmlWriter)
		{
			// transfert-propriete is always written. Nature is optional and untrimmed, while the
			// date is formatted with no default-value test, unlike the other dates in this file.
			xmlWriter.WriteStartElement("transfert-propriete", "http://teleactes.real.not/v2009");
			if (!string.IsNullOrEmpty(transfertPropriete.Nature)) xmlWriter.WriteElementString("nature", transfertPropriete.Nature);
			xmlWriter.WriteElementString("date", transfertPropriete.Date.ToString("yyyy-MM-dd"));
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// A null list writes nothing, and each buyer gets its own acquereur-personne-physique
		/// wrapper.
		/// </summary>
		private static void XmlWriteForm2048CessionAcquereursPP2009(IEnumerable<PersonnePhysiqueType> ppList, XmlWriter xmlWriter)
		{
			if (ppList != null)
			{
				foreach (PersonnePhysiqueType pp in ppList)
				{
					xmlWriter.WriteStartElement("acquereur-personne-physique", "http://teleactes.real.not/v2009");
					XmlWritePersonnePhysique2009(xmlWriter, pp);
					xmlWriter.WriteEndElement();
				}
			}
		}

		/// <summary>
		/// A null list writes nothing, and each legal-person buyer gets its own
		/// acquereur-personne-morale wrapper.
		/// </summary>
		private static void XmlWriteForm2048CessionAcquereursPM2009(IEnumerable<PersonneMoraleType> pmList, XmlWriter xmlWriter)
		{
			if (pmList != null)
			{
				foreach (PersonneMoraleType pp in pmList)
				{
					xmlWriter.WriteStartElement("acquereur-personne-morale", "http://teleactes.real.not/v2009");
					XmlWritePersonneMorale2009(xmlWriter, pp);
					xmlWriter.WriteEndElement();
				}
			}
		}

		/// <summary>
		/// Each entry goes through XmlWriteSirenApe2009, so null entries and entries that fail
		/// ShouldSerialized are skipped one by one.
		/// </summary>
		private static void XmlWriteForm2048CessionSirenApe2009(IEnumerable<SirenApe> sirenApeList, XmlWriter xmlWriter)
		{
			if (sirenApeList != null)
			{
				foreach (SirenApe sirenApe in sirenApeList)
					XmlWriteSirenApe2009(sirenApe, xmlWriter, "http://teleactes.real.not/v2009");
			}
		}
		
    ///<summary>
    ///Ecriture du groupe cession pour formulaire serialisation 2048
    /// </summary>
    /// <param name="cession">Renseignements sur la cession</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteForm2048Cession2009(RenseignementsCession cession, XmlWriter xmlWriter)
		{
			// Children appear in a fixed order: transfer, physical-person buyers, legal-person
			// buyers, then siren-ape entries. cession and its TransfertPropriete must be non-null.
			xmlWriter.WriteStartElement("cession", "http://teleactes.real.not/v2009");

			XmlWriteForm2048CessionTransfertPropriete2009(cession.TransfertPropriete, xmlWriter);

			XmlWriteForm2048CessionAcquereursPP2009(cession.AcquereurPersonnePhysique, xmlWriter);
			XmlWriteForm2048CessionAcquereursPM2009(cession.AcquereurPersonneMorale, xmlWriter);

			XmlWriteForm2048CessionSirenApe2009(cession.SirenApe, xmlWriter);

			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes siren-ape in the given namespace only when the object is non-null and
		/// ShouldSerialized returns true, and writes nothing otherwise. Its children are placed in
		/// the same namespace explicitly.
		/// </summary>
		private static void XmlWriteSirenApe2009(SirenApe sirenApe, XmlWriter xw, string ns)
		{
			if (sirenApe != null && sirenApe.ShouldSerialized())
			{
				xw.WriteStartElement("siren-ape", ns);

				// Empty values are omitted, so an object that passes ShouldSerialized can still
				// produce a siren-ape with fewer children.
				if (!string.IsNullOrEmpty(sirenApe.Immatriculation)) xw.WriteElementString("immatriculation", ns, sirenApe.Immatriculation.Trim());
				if (!string.IsNullOrEmpty(sirenApe.Ape)) xw.WriteElementString("ape", ns, sirenApe.Ape.Trim());

				xw.WriteEndElement();
			}
		}

    ///<summary>
    ///Ecriture du groupe originePropriete pour formulaire 2048
    /// </summary>
    /// <param name="originePropriete">Informations sur l'origine de propriete</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteForm2048OriginePropriete2009(OrigineProprieteType originePropriete, XmlWriter xmlWriter)
		{
			// origine-propriete is always written and stays empty for a null input.
			xmlWriter.WriteStartElement("origine-propriete", "http://teleactes.real.not/v2009");
			if (originePropriete != null)
			{
				// Each date list may hold several dates, each giving a repeated element, and the
				// dates are grouped by kind. All acquisition dates come first, then start-of-works
				// dates, then land acquisition dates. The three lists must be non-null.
				foreach (DateTime date in originePropriete.DateAcquisition)
					xmlWriter.WriteElementString("date-acquisition", date.ToString("yyyy-MM-dd"));

				foreach (DateTime date in originePropriete.DateDebutTravaux)
					xmlWriter.WriteElementString("date-debut-travaux", date.ToString("yyyy-MM-dd"));

				foreach (DateTime date in originePropriete.DateAcquisitionTerrain)
					xmlWriter.WriteElementString("date-acquisition-terrain", date.ToString("yyyy-MM-dd"));

        // mode-acquisition follows the dates, and the helper skips it when the mode is null.
        XmlWriteForm2048ModeAcquisition2009(originePropriete.ModeAcquisition, xmlWriter);

				// \ticket 134316 : On ne doit inscrire que si le vendeur est en indivision et la, une valeur seulement si valeur renseignee car pas de valeur checkable
				if (originePropriete.DetenuIndivision)
				{
					// This line is reached only when DetenuIndivision is true, so the element
					// always reads "true". A sole owner gets neither detenu-indivision nor
					// taux-indivision.
					xmlWriter.WriteElementString("detenu-indivision", originePropriete.DetenuIndivision ? "true" : "false");
					// "##0.00" with the US culture gives two decimals, so 50 becomes "50.00" and
					// 33.3333 becomes "33.33".
					xmlWriter.WriteElementString("taux-indivision", originePropriete.TauxIndivision.ToString("##0.00", Constantes.US_CULTURE));
				}
			}
			xmlWriter.WriteEndElement();
		}

    ///<summary>
    ///Ecriture du groupe mode acquisition pour formulaire 2048
    /// </summary>
    /// <param name="modeAcquisition">Informations sur le mode d'acquisition</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteForm2048ModeAcquisition2009(ModeAcquisitionType modeAcquisition, XmlWriter xmlWriter)
		{
			// A null mode writes nothing at all, not an empty element.
			if(modeAcquisition != null)
			{
				xmlWriter.WriteStartElement("mode-acquisition", "http://teleactes.real.not/v2009");

				// Each flag is written only when true, so its value is always "true" and false
				// flags are absent. A mode with all three flags false yields an empty
				// mode-acquisition.
				if (modeAcquisition.TitreOnereux) xmlWriter.WriteElementString("titre-onereux", modeAcquisition.TitreOnereux ? "true" : "false");
				if (modeAcquisition.ParSuccession) xmlWriter.WriteElementString("par-succession", modeAcquisition.ParSuccession ? "true" : "false");
				if (modeAcquisition.ParDonation) xmlWriter.WriteElementString("par-donation", modeAcquisition.ParDonation ? "true" : "false");

				xmlWriter.WriteEndElement();
			}
		}

    ///<summary>
    ///Ecriture du groupe elements-PVI selon le CERFA ciblé (IMM-SD ou TAB-SD)
    /// </summary>
    /// <param name="cerfa">CERFA ciblé</param>
    /// <param name="form2048">Informations sur le formulaire 2048</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteForm2048ElementsPvi2009(CERFA cerfa, Ralbenex.WinNotaires.Teleactes.Common.Pvi.Formulaire2048 form2048, XmlWriter xmlWriter)
		{
        // Any CERFA value other than the two listed writes nothing.
        switch (cerfa)
        {
          case CERFA.CERFA_2048_IMM_SD:
              XmlWriteForm2048ElementsPvi2009_IMMSD(cerfa, form2048, xmlWriter);
              break;
          case CERFA.CERFA_2048_TAB_SD:
              XmlWriteForm2048ElementsPvi2009_TABSD(cerfa, form2048, xmlWriter);
              break;
        }
		}

		/// <summary>
		/// Writes the PVI tax block, then the foreign-company levy, then liquidation, and has no
		/// associates-present part. The TAB-SD and IMM-SD writers place the levy last instead.
		/// </summary>
		private static void XmlWriteForm2048ElementsPvi2009_Avant201309(CERFA cerfa, Ralbenex.WinNotaires.Teleactes.Common.Pvi.Formulaire2048 form2048, XmlWriter xmlWriter)
		{
			if (form2048 != null)
			{
				// Only these four declaration types produce elements-PVI. Any other type, or a
				// null form, writes nothing.
				if (	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVITFCTC
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TCTNRC
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC
					)
				{
					xmlWriter.WriteStartElement("elements-PVI", "http://teleactes.real.not/v2009");

					XmlWriteElementsPviImpotPvi2009(
						cerfa,
						form2048,
						xmlWriter
						);

					XmlWriteElementsPviPrelevementSocieteEtrangere2009(cerfa, form2048.ImpotSocieteNonResidente, xmlWriter);

					XmlWriteElementsPviLiquidationPvi2009(
						cerfa,
						form2048.Liquidation,
						xmlWriter);

					xmlWriter.WriteEndElement();
				}
			}
		}

    /// <summary>
    /// TAB-SD order is PVI tax, liquidation, associates present, then the foreign-company levy,
    /// under the same declaration-type filter.
    /// </summary>
    private static void XmlWriteForm2048ElementsPvi2009_TABSD(CERFA cerfa, Ralbenex.WinNotaires.Teleactes.Common.Pvi.Formulaire2048 form2048, XmlWriter xmlWriter)
		{
			if (form2048 != null)
			{
				if (	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVITFCTC
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TCTNRC
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC
					)
				{
					xmlWriter.WriteStartElement("elements-PVI", "http://teleactes.real.not/v2009");

					XmlWriteElementsPviImpotPvi2009(
						cerfa,
						form2048,
						xmlWriter
						);

					XmlWriteElementsPviLiquidationPvi2009(
						cerfa,
						form2048.Liquidation,
						xmlWriter);

					XmlWriteImpotPviAssociesPresents2009(
						form2048.AssociesPresents,
						xmlWriter
						);

					XmlWriteElementsPviPrelevementSocieteEtrangere2009(cerfa, form2048.ImpotSocieteNonResidente, xmlWriter);

					xmlWriter.WriteEndElement();
				}
			}
		}

    ///<summary>
    ///Ecriture du groupe elements-PVI pour le CERFA IMM-SD
    /// </summary>
    /// <param name="cerfa">CERFA ciblé</param>
    /// <param name="form2048">Informations sur le formulaire 2048</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
    private static void XmlWriteForm2048ElementsPvi2009_IMMSD(CERFA cerfa, Ralbenex.WinNotaires.Teleactes.Common.Pvi.Formulaire2048 form2048, XmlWriter xmlWriter)
		{
      // IMM-SD follows the TAB-SD structure but inserts the social-contribution blocks and
      // total-a-payer between liquidation and associates present.
      if (form2048 != null)
      {
			if (form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVITFCTC
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TCTNRC
					||	form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC
					)
				{
					xmlWriter.WriteStartElement("elements-PVI", "http://teleactes.real.not/v2009");

					XmlWriteElementsPviImpotPvi2009(
						cerfa,
						form2048,
						xmlWriter
						);

             XmlWriteElementsPviLiquidationPvi2009(
						cerfa,
						form2048.Liquidation,
						xmlWriter);

          // These three blocks depend on form2048 or its Liquidation. With a null Liquidation, the
          // liquidation-PS and total elements are still written, but empty.
          XmlWriteElementsImpotPviPS(form2048, xmlWriter);
          XmlWriteElementsLiquidationPviPS(form2048.Liquidation, xmlWriter);
          XmlWriteElementsTotalAPayer(form2048.Liquidation, xmlWriter);

          XmlWriteImpotPviAssociesPresents2009(
						form2048.AssociesPresents,
						xmlWriter
						);

          XmlWriteElementsPviPrelevementSocieteEtrangere2009(cerfa, form2048.ImpotSocieteNonResidente, xmlWriter);

					xmlWriter.WriteEndElement();
				}
			}
		}

    ///<summary>
    ///Ecriture du groupe total-a-payer
    /// </summary>
    /// <param name="liquidation">Informations sur les totaux à payer</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteElementsTotalAPayer(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			  // The outer total-a-payer element shares its name with the amount child written
			  // inside it.
			  xmlWriter.WriteStartElement("total-a-payer", "http://teleactes.real.not/v2009");

			  // If liquidation is null, total-a-payer is written empty; an unset TotalAPayer is
			  // left out.
			  if (liquidation != null)
			  {
			  if (!string.IsNullOrEmpty(liquidation.TotalAPayer)) xmlWriter.WriteElementString("total-a-payer", liquidation.TotalAPayer.Trim());

        // When liquidation is present, the declaration date is always written through XmlConvert
        // in yyyy-MM-dd, with no default-value test.
        xmlWriter.WriteElementString(
          "date-declaration",
          XmlConvert.ToString(liquidation.DateSignatureDeclarationToSerialize,
          "yyyy-MM-dd")
          );

			// The place of declaration is written untrimmed and only when non-empty.
			if (!string.IsNullOrEmpty(liquidation.LieuDeclaration)) xmlWriter.WriteElementString("lieu-declaration", liquidation.LieuDeclaration);
			  }

			xmlWriter.WriteEndElement();
		}

    ///<summary>
    ///Ecriture du groupe liquidation-pvi-PS
    /// </summary>
    /// <param name="liquidation">Informations sur la liquidation PVI (PS)</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteElementsLiquidationPviPS(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
		{
			// liquidation-pvi-PS is always written and stays empty when liquidation is null.
			xmlWriter.WriteStartElement("liquidation-pvi-PS", "http://teleactes.real.not/v2009");

			if (liquidation != null)
			{
        // Each of the five amounts is always written when liquidation is present, with "0"
        // substituted when IsNullOrEmptyOrZero reports the value. For example, Csg " 152 " becomes
        // "152", and a null Csg becomes "0".
        xmlWriter.WriteElementString(
        "montant-csg-ligne-110",
        !liquidation.Csg.IsNullOrEmptyOrZero() ? liquidation.Csg.Trim() : "0"
        );
        xmlWriter.WriteElementString(
        "montant-crds-ligne-111",
        !liquidation.Crds.IsNullOrEmptyOrZero() ? liquidation.Crds.Trim() : "0"
        );
        xmlWriter.WriteElementString(
        "montant-prelevement-social-ligne-112",
        !liquidation.PrelevementSocial.IsNullOrEmptyOrZero() ? liquidation.PrelevementSocial.Trim() : "0"
        );
        xmlWriter.WriteElementString(
        "montant-contribution-additionnelle-ligne-113",
        !liquidation.ContributionAdditionnelle.IsNullOrEmptyOrZero() ? liquidation.ContributionAdditionnelle.Trim() : "0"
        );
        xmlWriter.WriteElementString(
        "montant-prelevement-solidarite-ligne-114",
        !liquidation.ContributionAdditionnelleL74.IsNullOrEmptyOrZero() ? liquidation.ContributionAdditionnelleL74.Trim() : "0"
        );
			}

			xmlWriter.WriteEndElement();
		}

    ///<summary>
    ///Ecriture du groupe impot-pvi-ps
    /// </summary>
    /// <param name="form2048">Informations sur le form2048</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteElementsImpotPviPS(Ralbenex.WinNotaires.Teleactes.Common.Pvi.Formulaire2048 form2048, XmlWriter xmlWriter)
		{
			// A null form writes no impot-PVI-PS element.
			if (form2048 != null)
			{
				xmlWriter.WriteStartElement("impot-PVI-PS", "http://teleactes.real.not/v2009");

				// Order is the duplicable parts first, then the total plus-value, then the sale by
				// a company.
				XmlWriteImpotPviPS_PartiesDuplicables(form2048.PlusValueDetail, xmlWriter);

        XmlWriteImpotPviPS_PlusValueTotale(
        form2048.PlusValueTotale,
        xmlWriter
        );

        XmlWriteImpotPviPS_CessionParSociete(
        form2048.CessionParSociete,
        xmlWriter
        );

				xmlWriter.WriteEndElement();
			}
    }

    ///<summary>
    ///Ecriture du groupe partie-duplicable pour formulaire 2048
    /// </summary>
    /// <param name="details">Informations sur les parties duplicables</param>
    /// <param name="xmlWriter">Writer où sera écrite la chaîne représentant l'objet</param>
		private static void XmlWriteImpotPviPS_PartiesDuplicables(IEnumerable<PlusValueFraction> details, XmlWriter xmlWriter)
		{
			// A null sequence writes nothing, and null entries are skipped by the per-item writer.
			if (details != null)
			{
        foreach (PlusValueFraction detail in details)
				{
					XmlWriteImpotPviPS_PartieDuplicable(detail, xmlWriter);
				}
			}
		}

		private static void XmlWriteImpotPviPS_PartieDuplicable(PlusValueFraction detail, XmlWriter xmlWriter)
		{
			if (detail != null)
			{
				// Each fraction yields one partie-duplicable containing brute, then
				// nette-imposable.
				xmlWriter.WriteStartElement("partie-duplicable", "http://teleactes.real.not/v2009");

				XmlWriteImpotPviPS_PartieDuplicableBrute(detail.Brute, xmlWriter);
        XmlWriteImpotPviPS_PartieDuplicableNetteImposable(detail.NetteImposablePS, xmlWriter);

				xmlWriter.WriteEndElement();
			}
		}

		private static void XmlWriteImpotPviPS_PartieDuplicableBrute(PlusValueBrute brute, XmlWriter xmlWriter)
		{
			if (brute != null)
			{
				xmlWriter.WriteStartElement("brute", "http://teleactes.real.not/v2009");

				// The brute element is written even when its amount is empty, in which case it has
				// no child.
				if (!string.IsNullOrEmpty(brute.Brute)) xmlWriter.WriteElementString("plus-value-brute-ligne-30", brute.Brute.Trim());

				xmlWriter.WriteEndElement();
			}
		}

		private static void XmlWriteImpotPviPS_PartieDuplicableNetteImposable(PlusValueNetteImposablePS netteImposablePS, XmlWriter xmlWriter)
		{
        // Delegates to the _201410 variant, which holds the actual output.
        XmlWriteImpotPviPS_PartieDuplicableNetteImposable_201410(netteImposablePS, xmlWriter);
		}

    private static void XmlWriteImpotPviPS_PartieDuplicableNetteImposable_201410(PlusValueNetteImposablePS netteImposablePS, XmlWriter xmlWriter)
    {
      if (netteImposablePS != null)
      {
        xmlWriter.WriteStartElement("nette-imposable", "http://teleactes.real.not/v2009");

        // Amounts that IsNullOrEmptyOrZero reports are omitted here, whereas the liquidation lines
        // write "0" instead.
        if (!netteImposablePS.NombreAnneeDetention.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString("nombre-annee-detention-ligne-91", netteImposablePS.NombreAnneeDetention.Trim());
        // decimal.MinValue marks an unset rate, so 0 is still written as "0.00" and 12.5 becomes
        // "12.50".
        if (netteImposablePS.TauxReduction != decimal.MinValue) xmlWriter.WriteElementString("taux-reduction-ligne-92", netteImposablePS.TauxReduction.ToString("##0.00", Constantes.US_CULTURE));
        if (!netteImposablePS.MontantReduction.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString("montant-reduction-ligne-93", netteImposablePS.MontantReduction.Trim());
        if (!netteImposablePS.PlusValueImposable.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString("plus-value-imposable-ligne-94", netteImposablePS.PlusValueImposable.Trim());

        xmlWriter.WriteEndElement();
      }
    }

		#endregion
	}
}
