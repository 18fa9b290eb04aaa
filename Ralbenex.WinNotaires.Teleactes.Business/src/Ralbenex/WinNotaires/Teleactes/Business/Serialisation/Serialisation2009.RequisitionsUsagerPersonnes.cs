/*
 * Turns in-memory requisition, copy-request, party and tax-right objects into the 2009 XML
 * exchange format by writing straight to a caller-supplied XmlWriter. The public flux entry points
 * write the label and the usager, plus the transfer for the signed flux. They then write either
 * the requisition or the document request, close every open element with WriteEndDocument and
 * flush. Private helpers each emit one element with its children and leave the writer after it, so
 * the order of calls fixes the order of elements in the output. Several helpers write attributes
 * onto an element the caller already opened, so they must run before any child content, and
 * missing bank details fall back to the shared ParametresEtude.Current settings.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
	using System;
	using System.Xml;

	using Ralbenex.WinNotaires.Teleactes.Business.Ot;
	using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
	using Ralbenex.WinNotaires.Teleactes.Common;
	using Ralbenex.WinNotaires.Teleactes.Common.Certificats;
	using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
	using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
	using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
	using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
	using Ralbenex.WinNotaires.Teleactes.Common.DdeCopie;
	using Ralbenex.WinNotaires.Teleactes.Common.Duplicatas;
	using Ralbenex.WinNotaires.Teleactes.Common.EtatsCivils;
	using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
	using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
	using Ralbenex.WinNotaires.Teleactes.Common.RtCopie;
	using Ralbenex.WinNotaires.Teleactes.Common.SuccessionsAccelerees;
	using ZalsaRen.Common;
	using ZalsaRen.WinNotaires.Business;
	using ZalsaRen.WinNotaires.Common;

	using Ralbenex.WinNotaires.Data;
	using System.Linq;
	using RepresentantPersonnePhysiqueType = Ralbenex.WinNotaires.Teleactes.Common.Pvi.RepresentantPersonnePhysiqueType;

	/// <summary>
	/// Serialisation en version 2009
	/// </summary>
	public static partial class Serialisation2009
	{
		#region Inscriptions

		/// <summary>
		/// Convert Droits2008 vers Droits 2009
		/// </summary>
		/// <param name="inscription">Inscription</param>
		/// <param name="xw">Xmlwriter</param>
		/// <param name="nameSpace">Namespace  à utliser</param>
		public static void XmlWriteInscriptions2009Droits(Inscription inscription, XmlWriter xw, string nameSpace)
		{
			// Writes one droits element per entry of Droits2008. An empty collection writes
			// nothing, and the caller must have opened the enclosing element.
			foreach (var droit in inscription.Formalite.Droits2008)
			{
				xw.WriteStartElement("droits", nameSpace);
				// Numero and libelle are always written, even when empty. The six niveau levels
				// are written only when they hold text, in order from 1 to 6.
				xw.WriteStartElement("article-cgi", nameSpace);
				xw.WriteElementString("numero", "http://teleactes.real.not/v2009", droit.Articlecgi.Numero);
				xw.WriteElementString("libelle", "http://teleactes.real.not/v2009", droit.Articlecgi.Libelle);
				if (string.IsNullOrEmpty(droit.Articlecgi.Niveau1) == false)
					xw.WriteElementString("niveau1", "http://teleactes.real.not/v2009", droit.Articlecgi.Niveau1);
				if (string.IsNullOrEmpty(droit.Articlecgi.Niveau2) == false)
					xw.WriteElementString("niveau2", "http://teleactes.real.not/v2009", droit.Articlecgi.Niveau2);
				if (string.IsNullOrEmpty(droit.Articlecgi.Niveau3) == false)
					xw.WriteElementString("niveau3", "http://teleactes.real.not/v2009", droit.Articlecgi.Niveau3);
				if (string.IsNullOrEmpty(droit.Articlecgi.Niveau4) == false)
					xw.WriteElementString("niveau4", "http://teleactes.real.not/v2009", droit.Articlecgi.Niveau4);
				if (string.IsNullOrEmpty(droit.Articlecgi.Niveau5) == false)
					xw.WriteElementString("niveau5", "http://teleactes.real.not/v2009", droit.Articlecgi.Niveau5);
				if (string.IsNullOrEmpty(droit.Articlecgi.Niveau6) == false)
					xw.WriteElementString("niveau6", "http://teleactes.real.not/v2009", droit.Articlecgi.Niveau6);
				xw.WriteEndElement(); // article-cgi
				xw.WriteElementString("code-commune", "http://teleactes.real.not/v2009", droit.CodeCommune);
				xw.WriteElementString("code-departement", "http://teleactes.real.not/v2009", droit.CodeDepartement);
				// The custom format drops grouping and keeps two decimals with a dot whatever the
				// machine culture: 1234.5 gives 1234.50 and 0 gives 0.00.
				xw.WriteElementString("base-taxable", "http://teleactes.real.not/v2009", droit.Basetaxable.ToString("############0.00", Constantes.US_CULTURE).Trim());
				xw.WriteEndElement(); // droits
			}
		}
		#endregion

		#region Requisition
		/// <summary>
		/// Ecriture du document Xml de la requisition 2009 dans le stream du writer
		/// </summary>
		/// <param name="flux">Flux teleactes</param>
		/// <param name="xmlWriter">Writer Xml</param>
		public static void XmlWriteFluxRequisition2009(FluxRequisition flux, XmlWriter xmlWriter)
		{
			// Opens the flux root. It is never closed explicitly because WriteEndDocument at the
			// end closes every element still open.
			xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
			// The Id attribute must come before any child element, as XmlWriter accepts attributes
			// only while the start tag is still open.
			xmlWriter.WriteAttributeString("Id", IdFluxOT);

			XmlWriteLabel2009(flux.Label, xmlWriter);
			XmlWriteUsager2009(flux.Usager, xmlWriter);
			// Passing false keeps the transfer label free of the study-name suffix that
			// XmlWriteVirement2009 otherwise appends.
			XmlWriteVirement2009(flux.Virement, xmlWriter, false);

			// A requisition wins over a document request when both are set. When neither is set,
			// the flux holds only label, usager and transfer.
			if (flux.Requisition != null)
			{
				XmlWriteRequisition2009(flux.Requisition, xmlWriter);
			}
			else if (flux.DemandeDocument != null)
				XmlWriteDemandeCopie2009(flux.DemandeDocument, xmlWriter);

			// WriteEndDocument closes flux and anything left open, then Flush pushes buffered
			// output to the underlying stream so the caller can read it once this returns.
			xmlWriter.WriteEndDocument();
			xmlWriter.Flush();
		}

		/// <summary>
		/// Writes the document-request element: the shared action block from XmlWriteActionCH2009,
		/// then a document element with its type, depot code and reference. Either formality
		/// reference, or both, is written depending on which is non-null.
		/// </summary>
		private static void XmlWriteDemandeCopie2009(DemandeCopie demandeCopie, XmlWriter xw)
		{
			xw.WriteStartElement("demande-document", "http://demandedoc.flux.teleactes.copernic.finances.gouv.fr/v2009");
			XmlWriteActionCH2009(demandeCopie, xw);

			xw.WriteStartElement("document", "http://demandedoc.flux.teleactes.copernic.finances.gouv.fr/v2009");
			xw.WriteElementString("type", "http://demandedoc.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      demandeCopie.Document.Type.GetXmlValue());
			xw.WriteElementString("code-ch-depot", "http://demandedoc.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      demandeCopie.Document.CodeChDepot);
			xw.WriteStartElement("reference-document", "http://demandedoc.flux.teleactes.copernic.finances.gouv.fr/v2009");
			if (demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1 != null)
			{
				xw.WriteStartElement("reference-formalite-type1", "http://teleactes.real.not/v2009");
				// code-sages is optional: it is omitted when null, empty or only whitespace, since
				// the trimmed value is what gets tested.
				if (!string.IsNullOrEmpty(demandeCopie.Document?.ReferenceDocument?.ReferenceFormaliteType1?.CodeSages?.Trim()))
					xw.WriteElementString("code-sages", "http://teleactes.real.not/v2009",
				                      demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1.CodeSages.Trim());
				xw.WriteElementString("annee", "http://teleactes.real.not/v2009",
				                      demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1.Annee.Trim());
				xw.WriteElementString("lettre-enliassement", "http://teleactes.real.not/v2009",
				                      demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1.Lettre_enliassement.
				                      	GetXmlValue());
				xw.WriteElementString("numero-enliassement", "http://teleactes.real.not/v2009",
				                      demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1.Numero_enliassement.
				                      	Trim());
				// Dates are written date-only as yyyy-MM-dd, so a value at 2010-05-03 14:00 gives
				// 2010-05-03.
				xw.WriteElementString("date", "http://teleactes.real.not/v2009",
				                      XmlConvert.ToString(
				                      	demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1.Date, "yyyy-MM-dd"));
				xw.WriteEndElement();
			}
			// Checked independently of type1, so a reference carrying both types produces both
			// elements, type1 first.
			if (demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2 != null)
			{
				xw.WriteStartElement("reference-formalite-type2", "http://teleactes.real.not/v2009");
				if (!string.IsNullOrEmpty(demandeCopie.Document?.ReferenceDocument?.ReferenceFormaliteType2?.CodeSages?.Trim()))
					xw.WriteElementString("code-sages", "http://teleactes.real.not/v2009",
				                      demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2.CodeSages.Trim());
				xw.WriteElementString("date", "http://teleactes.real.not/v2009",
				                      XmlConvert.ToString(
				                      	demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2.Date, "yyyy-MM-dd"));
				xw.WriteElementString("volume", "http://teleactes.real.not/v2009",
				                      demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2.Volume.Trim());
				xw.WriteElementString("numero", "http://teleactes.real.not/v2009",
				                      demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2.Numero.Trim());
				xw.WriteEndElement();
			}

			// These three calls close reference-document, document and demande-document in that
			// order. Dropping one would nest later output inside the request.
			xw.WriteEndElement();
			xw.WriteEndElement();
			xw.WriteEndElement();
		}

		/// <summary>
		/// Writes a requisition element in a fixed order: action block, demandeur, cost, fg flag,
		/// certification period, dematerialised delivery, buildings and clients. It opens and
		/// closes its own root, so callers may end the document right after it.
		/// </summary>
		private static void XmlWriteRequisition2009(RequisitionHF requisition, XmlWriter xw)
		{
			xw.WriteStartElement("requisition", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009");
			XmlWriteActionCH2009(requisition, xw);

			xw.WriteStartElement("demandeur", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009");
			// The titre comes from the usager's type, not from Demandeur, and uses the enum's
			// default ToString, which yields its member name.
			xw.WriteElementString("titre", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.Usager.Type_usager.ToString());
			xw.WriteElementString("nom", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.Demandeur.Nom);
			xw.WriteElementString("commune", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.Demandeur.Commune);
			xw.WriteElementString("crpcen", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.Demandeur.Crpcen.Trim());
			xw.WriteEndElement();


			xw.WriteStartElement("cout", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009".Trim());
			xw.WriteElementString("total", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.Cout.Total_ForValidationAndSerializationOnly.Trim());
			xw.WriteEndElement();

			// Booleans are written as lowercase true/false, the xs:boolean lexical form;
			// bool.ToString would give True/False.
			xw.WriteElementString("fg", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.FicheGenerale ? "true" : "false");

			// periode
			xw.WriteStartElement("periode-certification",
			                     "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009");

			// pour ne pas tomber dans le cas où on envoie une date antérieure à 1956 qui doit être sur formalité
			if (requisition.Periode_certification.ShouldSerializePoint_depart())
			{
				// Floor applied to the start date of requisitions that are neither on a formality
				// nor linked to a parent requisition.
				var date = new DateTime(1956, 01, 01);
				DateTime dateTime;

				// A requisition on a formality, or one with a positive parent number, keeps its
				// start date untouched even before 1956.
				if (requisition.IsSurFormalite || requisition.NumeroDeRéquisitionMère > 0)
				{
					dateTime = requisition.Periode_certification.Point_depart;
				}
				else if (requisition.Periode_certification.Point_depart < date)
				{
					// Example: a start of 1950-03-10 on an ordinary requisition is raised to
					// 1956-01-01, while 1960-03-10 passes through unchanged in the last branch.
					dateTime = date;
				}
				else
				{
					dateTime = requisition.Periode_certification.Point_depart;
				}

				// point-depart is written only when ShouldSerializePoint_depart allows it, so the
				// period may hold just the terme.
				xw.WriteElementString("point-depart", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
				                      XmlConvert.ToString(dateTime, "yyyy-MM-dd"));
			}

			// terme is D when at least one building is listed and P when the collection is empty.
			xw.WriteElementString("terme", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.ImmeubleCollection.Any() ? "D" : "P");
			xw.WriteEndElement(); // periode-certification

			// delivrance
			xw.WriteStartElement("delivrance-dematerialisee",
			                     "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009");
			xw.WriteElementString("envoi", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      requisition.DelivranceDematerialisee ? "true" : "false");
			xw.WriteEndElement();

			// Immeuble
			XmlWriteImmeubles2009(xw, "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", "immeuble",
			                      requisition.ImmeubleCollection, true);

			// Clients
			XmlWriteClientsRequisition2009(xw, requisition.PersonneCollection);

			xw.WriteEndElement(); //requisitionHFType
		}

		/// <summary>
		/// Ecriture du document Xml de la requisition 2009 dans le stream du writer
		/// </summary>
		/// <param name="requisition">La requisition</param>
		/// <param name="xw">Le writer</param>
		public static void XmlWriteRequisitionDoc2009(RequisitionHF requisition, XmlWriter xw)
		{
			// Writes the requisition as the document's root element, with no label, usager or
			// transfer around it, then ends the document and flushes.
			XmlWriteRequisition2009(requisition, xw);
			xw.WriteEndDocument();
			xw.Flush();
		}

		/// <summary>
		/// Writes the reference to the initial requisition of a prorogation: its depot code, then
		/// year, code and sequence nested in their own element. Every value is trimmed, so each
		/// must be non-null.
		/// </summary>
		private static void XmlWriteRequisitionInitiale2009(ProrogationType prorogation, XmlWriter xw)
		{
			xw.WriteStartElement("requisition-initiale",
			                     "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009");
			xw.WriteElementString("ch-depot", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      prorogation.RequisitionInitiale.CH_depot.Trim());
			xw.WriteStartElement("reference-requisition-initiale",
			                     "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009");

			xw.WriteElementString("annee", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009",
				prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Annee.Trim()); 
			xw.WriteElementString("code", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Code.Trim());
			xw.WriteElementString("sequence", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009",
			                      prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Sequence.Trim());

			xw.WriteEndElement(); // reference-requisition-initiale
			xw.WriteEndElement(); // requisition-initiale
		}

		/// <summary>
		/// Serialisation d'une requête pour l'ANF.
		/// </summary>
		/// <param name="flux">BO à serialiser</param>
		/// <param name="xmlWriter">Writer Xml</param>
		/// <remarks>Cette serialisation ne prévoit pas l'élément idFlux nécessaire à la signature.</remarks>
		public static void XmlWriteFluxANF2009(FluxRequisition flux, XmlWriter xmlWriter)
		{
			// The root element here has no namespace. The flux also writes no transfer element
			// between usager and the request.
			xmlWriter.WriteStartElement("eligibleRequestFlux");

			XmlWriteLabel2009(flux.Label, xmlWriter);
			XmlWriteUsager2009(flux.Usager, xmlWriter);

			if (flux.Requisition != null)
			{
				XmlWriteRequisition2009(flux.Requisition, xmlWriter);
			}
			else if (flux.DemandeDocument != null)
				XmlWriteDemandeCopie2009(flux.DemandeDocument, xmlWriter);

			xmlWriter.WriteEndDocument();
			xmlWriter.Flush();
		}
		#endregion

		/// <summary>
		/// Writes the label block. Enum values use the F format, which gives member names. Optional
		/// items are left out when empty, while the others are always written, even when empty.
		/// </summary>
		private static void XmlWriteLabel2009(LabelType label, XmlWriter writer)
		{
			writer.WriteStartElement("label", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009");
			writer.WriteElementString("code-systeme-emetteur", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Code_systeme_emetteur.ToString("F").Trim());
			writer.WriteElementString("code-type-usager", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Code_type_usager.ToString("F").Trim());
			// A non-empty external usager reference is left-padded with zeros to six characters,
			// so 42 becomes 000042, and longer values are kept whole. An empty one still yields an
			// empty element.
			if (!string.IsNullOrEmpty(label.Reference_externe_usager))
				writer.WriteElementString("reference-externe-usager", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Reference_externe_usager.PadLeft(6, char.Parse("0")));
			else
				writer.WriteElementString("reference-externe-usager", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Reference_externe_usager);
			writer.WriteElementString("code-sages", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Code_sages?.Trim());
			writer.WriteElementString("reference-externe-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Reference_externe_dossier.Trim());
			writer.WriteElementString("code-type-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Code_type_dossier.ToString("F").Trim());
			writer.WriteElementString("reference-dossier-systeme", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Reference_dossier_systeme.Trim());
			if (!string.IsNullOrEmpty(label.Intitule_dossier))
				writer.WriteElementString("intitule-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Intitule_dossier);
			writer.WriteElementString("code-type-flux", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Code_type_flux.ToString("F"));
			// reference-dossier is written only when ShouldSerializeReference_dossier allows it
			// and is zero-padded to 12 characters, so 12345 becomes 000000012345.
			if (label.ShouldSerializeReference_dossier())
                writer.WriteElementString("reference-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Reference_dossier.PadLeft(12, char.Parse("0")));

            // The Aucun action type suppresses the code-type-action element.
            if (label.Code_type_action != Code_type_action.Aucun)
				writer.WriteElementString("code-type-action", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Code_type_action.ToString("F"));
			if (!string.IsNullOrEmpty(label.Numero_action))
				writer.WriteElementString("numero-action", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Numero_action.Trim());
			if (!string.IsNullOrEmpty(label.Reference_action))
				writer.WriteElementString("reference-action", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", label.Reference_action.Trim());
			// Local mode writes the timestamp with the machine's UTC offset, for example
			// 2010-05-03T14:00:00+02:00.
			writer.WriteElementString("horodatage", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", XmlConvert.ToString(label.Horodatage, XmlDateTimeSerializationMode.Local));
			writer.WriteEndElement();// label
		}

		/// <summary>
		/// Writes the usager block: identity fields, the address as attributes of adresse-usager,
		/// then RIB and IBAN. Each bank block uses the usager's own data when its key field is
		/// filled and otherwise falls back to ParametresEtude.Current, so the output depends on
		/// that shared state.
		/// </summary>
		private static void XmlWriteUsager2009(Usager usager, XmlWriter writer)
		{
			writer.WriteStartElement("Usager", "http://teleactes.real.not/v2009");
			writer.WriteElementString("crpcen", "http://teleactes.real.not/v2009", usager.Crpcen.Trim());
			writer.WriteElementString("nom", "http://teleactes.real.not/v2009", usager.Nom);
			writer.WriteElementString("type-usager", "http://teleactes.real.not/v2009", usager.Type_usager.ToString("F"));
			writer.WriteElementString("perception-frais", "http://teleactes.real.not/v2009", usager.Perception_frais ? "true" : "false");
			writer.WriteStartElement("adresse-usager", "http://teleactes.real.not/v2009");
			// Address parts are attributes, so all of them must be written before the element gets
			// any content. Empty optional parts are omitted, while code-postal and commune are
			// always present.
			if (!string.IsNullOrEmpty(usager.Adresse_usager.ResidenceBatiment))
				writer.WriteAttributeString("residence-batiment", usager.Adresse_usager.ResidenceBatiment);
			if (!string.IsNullOrEmpty(usager.Adresse_usager.NumeroLibelle))
				writer.WriteAttributeString("numero-libelle", usager.Adresse_usager.NumeroLibelle);
			if (!string.IsNullOrEmpty(usager.Adresse_usager.LieuDit))
				writer.WriteAttributeString("lieu-dit", usager.Adresse_usager.LieuDit);
			writer.WriteAttributeString("code-postal", usager.Adresse_usager.CodePostal.Trim());
			writer.WriteAttributeString("commune", usager.Adresse_usager.Commune);

			if (!string.IsNullOrEmpty(usager.Adresse_usager.Lieu_residence))
				writer.WriteAttributeString("lieu-residence", usager.Adresse_usager.Lieu_residence);
			if (!string.IsNullOrEmpty(usager.Adresse_usager.Telephone))
				writer.WriteAttributeString("telephone", strings.VerifPhone10(usager.Adresse_usager.Telephone.Trim()));
			if (!string.IsNullOrEmpty(usager.Adresse_usager.Fax))
				writer.WriteAttributeString("fax", strings.VerifPhone10(usager.Adresse_usager.Fax.Trim()));
			// info-mel mirrors whether an e-mail exists: true with a mel attribute when one is
			// set, false and no mel otherwise.
			if (!string.IsNullOrEmpty(usager.Adresse_usager.Mel))
			{
				writer.WriteAttributeString("info-mel", "true");
				writer.WriteAttributeString("mel", usager.Adresse_usager.Mel);
			}
			else
			{
				writer.WriteAttributeString("info-mel", "false");
			}
			writer.WriteEndElement(); //adresse-usager

            // RIB USAGER :
            // Si on a les informations utilisateur on prend celle la sinon on regarde si il y a des informations
            // comptable dans WinN
            if (!string.IsNullOrEmpty(usager.Rib_usager.Compte))
			{
				// The account number alone decides the branch. With it, all RIB fields come from
				// the usager, and domiciliation only if filled; without it, every field comes from
				// the study settings.
				writer.WriteStartElement("rib-usager", "http://teleactes.real.not/v2009");
				writer.WriteElementString("code-banque", "http://teleactes.real.not/v2009", usager.Rib_usager.Code_banque.Trim());
				writer.WriteElementString("code-guichet", "http://teleactes.real.not/v2009", usager.Rib_usager.Code_guichet.Trim());
				writer.WriteElementString("compte", "http://teleactes.real.not/v2009", usager.Rib_usager.Compte.Trim());
				if (!string.IsNullOrEmpty(usager.Rib_usager.Domiciliation))
					writer.WriteElementString("domiciliation", "http://teleactes.real.not/v2009", usager.Rib_usager.Domiciliation);
				writer.WriteEndElement();//rib
            }
			else
			{
				writer.WriteStartElement("rib-usager", "http://teleactes.real.not/v2009");
				// Bank and branch codes from the settings are written untrimmed, unlike the
				// account number.
				writer.WriteElementString("code-banque", "http://teleactes.real.not/v2009", ParametresEtude.Current.Codebanque);
				writer.WriteElementString("code-guichet", "http://teleactes.real.not/v2009", ParametresEtude.Current.CodeGuichet);
				writer.WriteElementString("compte", "http://teleactes.real.not/v2009", ParametresEtude.Current.NumeroCompte.Trim());

				if (!string.IsNullOrEmpty(ParametresEtude.Current.Domiciliation))
					writer.WriteElementString("domiciliation", "http://teleactes.real.not/v2009", ParametresEtude.Current.Domiciliation);
				writer.WriteEndElement();
			}


            // IBAN USAGER
            // Si on a les informations utilisateur on prend celle la sinon on regarde si il y a des informations
            // comptable dans WinN
            if (!string.IsNullOrEmpty(usager.IbanUsager.ZoneBban))
			{
				// A filled BBAN selects the usager's IBAN. Country-and-check zone, BBAN,
				// domiciliation and BIC are all trimmed, so each must be non-null.
				writer.WriteStartElement("iban-usager", "http://teleactes.real.not/v2009");
				writer.WriteElementString("zone-cpyctr", "http://teleactes.real.not/v2009", usager.IbanUsager.ZoneCpyctr.Trim());
				writer.WriteElementString("zone-bban", "http://teleactes.real.not/v2009", usager.IbanUsager.ZoneBban.Trim());

                	writer.WriteElementString("domiciliation", "http://teleactes.real.not/v2009", usager.IbanUsager.Domiciliation.Trim());
                writer.WriteStartElement("bic", "http://teleactes.real.not/v2009");
				writer.WriteElementString("zone-bic", "http://teleactes.real.not/v2009", usager.IbanUsager.ZoneBic.Trim());
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			else
			{
				writer.WriteStartElement("iban-usager", "http://teleactes.real.not/v2009");
				// The settings IBAN is split after its first four characters: a 27-character IBAN
				// gives a 4-character zone-cpyctr and a 23-character zone-bban.
				if (!string.IsNullOrEmpty(ParametresEtude.Current.Iban) &&
				    !(ParametresEtude.Current.Iban.Trim().Length < 6))
				{
					writer.WriteElementString("zone-cpyctr", "http://teleactes.real.not/v2009",
					                          ParametresEtude.Current.Iban.Trim().Substring(0, 4));
					writer.WriteElementString("zone-bban", "http://teleactes.real.not/v2009",
					                          ParametresEtude.Current.Iban.Trim().Substring(4));
				}
				else
				{
					// When the settings IBAN is missing or shorter than six characters after
					// trimming, the same trimmed value goes into both zones.
					writer.WriteElementString("zone-cpyctr", "http://teleactes.real.not/v2009",
					                          ParametresEtude.Current.Iban?.Trim());
					writer.WriteElementString("zone-bban", "http://teleactes.real.not/v2009",
					                          ParametresEtude.Current.Iban?.Trim());
				}

				writer.WriteElementString("domiciliation", "http://teleactes.real.not/v2009",ParametresEtude.Current.Domiciliation);
				writer.WriteStartElement("bic", "http://teleactes.real.not/v2009");
				writer.WriteElementString("zone-bic", "http://teleactes.real.not/v2009", ParametresEtude.Current.Bic.Trim());
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			// Closes Usager, which stayed open through the address and both bank blocks.
			writer.WriteEndElement();//usager
		}

		/// <summary>
		/// Writes the transfer block. The label is trimmed, optionally suffixed with the study
		/// name, stripped of accents, upper-cased, filtered and capped at 62 characters, in that
		/// order.
		/// </summary>
		private static void XmlWriteVirement2009(VirementCDC virement, XmlWriter writer, bool appliquerRG10 = true)
		{
			writer.WriteStartElement("Virement", "http://teleactes.real.not/v2009");
			writer.WriteElementString("numero", "http://teleactes.real.not/v2009", virement.Numero.Trim());
			writer.WriteElementString("montant", "http://teleactes.real.not/v2009", virement.Montant_ForSerializationOnly.Trim());
			
			string libelle = virement.Libelle.Trim();
			int libelleMaxLength = 62;

			if (appliquerRG10)
			{
				// With appliquerRG10, the head of the label is cut so that head plus suffix fits
				// in 62: a 70-character label with the 7-character suffix -DUPONT keeps 55
				// characters, giving 62 in total.
				var suffix = "-" + Parametres.NomEtudePourTeleacte.Trim();
				libelle = libelle.Substring(0, Math.Min(libelleMaxLength - suffix.Length, libelle.Length)) + suffix;
			}

			// Accent removal and upper-casing happen after the suffix is added, so the study name
			// is normalised too.
			libelle = libelle.SupprimerAccents().ToUpper();

			var regex = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$";
			if (!string.IsNullOrEmpty(regex) && regex.Length > 2)
			{
				// The ^ and $ anchors are cut off the pattern so that RegexFilter receives only
				// its body.
				regex = regex.Substring(1, regex.Length - 2);
				libelle = libelle.RegexFilter(regex);
			}
			// Final cap at 62, since the earlier steps can change the length. Shorter labels pass
			// unchanged.
			libelle = libelle.Substring(0, Math.Min(libelleMaxLength, libelle.Length));

			writer.WriteElementString("libelle", "http://teleactes.real.not/v2009", libelle);
			writer.WriteElementString("date", "http://teleactes.real.not/v2009", XmlConvert.ToString(virement.Date, "yyyy-MM-dd"));
			// Reference_externe is written as is, without trimming.
			writer.WriteElementString("reference-externe", "http://teleactes.real.not/v2009", virement.Reference_externe);
			writer.WriteEndElement();
		}


		/// <summary>
		/// Ecriture d'une Personne Physique dans le doc XML
		/// </summary>
		/// <param name="xw">Stream</param>
		/// <param name="pers">Personne physique</param>
		public static void XmlWritePersonnePhysique2009(XmlWriter xw, PersonnePhysiqueType pers)
		{
			// Shortcut for the non-succession case, so decease details are never written.
			XmlWritePersonnePhysique2009(xw, pers, false);
		}

		/// <summary>
		/// Ecriture d'une Personne Physique dans le doc XML
		/// </summary>
		/// <param name="xw">Stream</param>
		/// <param name="pers">Personne physique</param>
		public static void XmlWritePersonnePhysique2009(XmlWriter xw, PersonnePhysiqueType pers, bool succession)
		{
			// Writes attributes on the element the caller opened, so the caller must call this
			// right after its WriteStartElement and before any child. The marital regime is
			// written as the enum's integer value and left out for the _ member.
			if(pers.Regime_matrimonial_2008 != ZalsaRen.WinNotaires.Common.Teleactes.Enum_Regime_Matrimonial_2008._)
				xw.WriteAttributeString("regime-matrimonial", ((int)pers.Regime_matrimonial_2008).ToString());
			if(!string.IsNullOrEmpty(pers.Nom_conjoint))
				xw.WriteAttributeString("nom-conjoint", pers.Nom_conjoint);
			xw.WriteStartElement("etat-civil", "http://teleactes.real.not/v2009");
			xw.WriteAttributeString("civilite", pers.Etat_civil.Civilite.ToString("F"));
			xw.WriteAttributeString("nom", pers.Etat_civil.Nom);
			xw.WriteAttributeString("date-naissance", pers.Etat_civil.Date_naissance_ForSerialisation("Ruleset2009"));
			// Birthplace attributes go onto etat-civil, so this call must come before the prenom
			// children below.
			XmlWriteLieuNaissance2009(xw, pers);

			// Each first name becomes its own prenom element carrying its number and text, in
			// collection order.
			foreach (var prenom in pers.Etat_civil.PrenomCollection)
			{
				xw.WriteStartElement("prenom", "http://teleactes.real.not/v2009");
				xw.WriteAttributeString("numero", prenom.Numero.ToString());
				xw.WriteAttributeString("prenom", prenom.Prenom);
				xw.WriteEndElement();
			}
			xw.WriteEndElement();//etat-civil

			// Addresses are written only when ShouldSerializeAdresseCollection allows it, each as
			// an adresse element.
			if(pers.ShouldSerializeAdresseCollection())
			{
				foreach (var adr in pers.AdresseCollection)
					XmlWriteAdresse2009(adr, xw, "adresse");	
			}

			// Succession mode always adds personne-decedee, and adds date-deces only for a
			// deceased person.
			if(succession)
			{
				xw.WriteElementString("personne-decedee", "http://teleactes.real.not/v2009", pers.Decede ? "true" : "false");
				if(pers.Decede)
					xw.WriteElementString("date-deces", "http://teleactes.real.not/v2009", XmlConvert.ToString(pers.DateDeces, "yyyy-MM-dd"));
			}
		}

		/// <summary>
		/// Méthode de sérialisation d'une personne physique intervenant en qualité de représentant
		/// </summary>
		/// <param name="xw">Stream</param>
		/// <param name="pers">Personne physique</param>
		public static void XmlWriteRepresentantPersonnePhysique2009(XmlWriter xw, RepresentantPersonnePhysiqueType pers)
		{
			// Writes only child elements into the element the caller opened: nom, one prenom per
			// first name, then an optional adresse. The caller closes the enclosing element.
			xw.WriteElementString("nom", "http://teleactes.real.not/v2009", pers.Nom);

			foreach (var prenom in pers.PrenomCollection)
			{
				xw.WriteStartElement("prenom", "http://teleactes.real.not/v2009");
				xw.WriteAttributeString("numero", prenom.Numero.ToString());
				xw.WriteAttributeString("prenom", prenom.Prenom);
				xw.WriteEndElement();
			}

			if(pers.ShouldSerializeAdresse())
				XmlWriteAdresse2009(pers.Adresse, xw, "adresse");	
		}

		private static void XmlWriteLieuNaissance2009(XmlWriter xw, PersonnePhysiqueType pers)
		{
			// The country label picks the branch case-insensitively, so France or france both take
			// the French path. Any other value, including null, takes the foreign path.
			if(string.Equals(pers.Etat_civil.Libelle_pays_naissance, "FRANCE", StringComparison.InvariantCultureIgnoreCase))
				XmlWriteLieuNaissanceFrance2009(xw, pers);	
			else
				XmlWriteLieuNaissanceEtranger2009(xw, pers);	
						
		}

		private static void XmlWriteLieuNaissanceFrance2009(XmlWriter xw, PersonnePhysiqueType pers)
		{
			// For a French birthplace, a missing commune code also drops the department, so only
			// commune and country reach the attributes. With a code, both code and trimmed
			// department are passed on.
			string commune = pers.Etat_civil.Commune_naissance;
			string code = pers.Etat_civil.Code_commune_naissance_topad;
			if(!string.IsNullOrEmpty(code)) code = code.Trim();
			string departement = pers.Etat_civil.Departement_naissance;
			if(!string.IsNullOrEmpty(departement)) departement = departement.Trim();
			string pays = pers.Etat_civil.Libelle_pays_naissance;
			if(!string.IsNullOrEmpty(pays)) pays = pays.Trim();

			// LA BALISE EST A VIDE SI RIEN N'EST CONNU. LE PAYS = FRANCE
			if (string.IsNullOrEmpty(code))
				XmlWriteBalisesLieuNaissance2009(xw, commune, "", "", pays);
			else
				XmlWriteBalisesLieuNaissance2009(xw, commune, code, departement, pays);
		}

		private static void XmlWriteLieuNaissanceEtranger2009(XmlWriter xw, PersonnePhysiqueType pers)
		{
			// Foreign birthplaces pass every trimmed value through, so a department is written
			// whenever it is present and not 00 or 99.
			string commune = pers.Etat_civil.Commune_naissance;
			
			string code = pers.Etat_civil.Code_commune_naissance_topad;
			if(!string.IsNullOrEmpty(code)) code = code.Trim();
			
			string departement = pers.Etat_civil.Departement_naissance;
			if(!string.IsNullOrEmpty(departement)) departement = departement.Trim();

			string pays = pers.Etat_civil.Libelle_pays_naissance;
			if(!string.IsNullOrEmpty(pays)) pays = pays.Trim();

			XmlWriteBalisesLieuNaissance2009(xw, commune, code, departement, pays);
		}

		private static void XmlWriteBalisesLieuNaissance2009(XmlWriter xw, string commune, string code, string departement, string pays)
		{
			// The commune label is capped at 32 characters, so a 40-character name keeps its first
			// 32.
			if(commune.Length > 32)
				xw.WriteAttributeString("libelle-commune-naissance", commune.Substring(0,32));
			else
				xw.WriteAttributeString("libelle-commune-naissance", commune);
			if(!string.IsNullOrEmpty(code))
				xw.WriteAttributeString("code-commune-naissance", code);
			// An empty department, or one equal to 00 or 99, is left out. Code and department are
			// optional, while the commune and country labels are always written.
			if(!string.IsNullOrEmpty(departement) && departement != "00" && departement != "99")
				xw.WriteAttributeString("departement-naissance", departement);
			xw.WriteAttributeString("libelle-pays-naissance", pays);
		}

        
	}
}
