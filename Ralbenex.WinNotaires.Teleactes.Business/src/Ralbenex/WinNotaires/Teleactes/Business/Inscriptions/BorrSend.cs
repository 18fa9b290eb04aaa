/*
 * Builds, signs and validates the XML flux for a mortgage inscription's rectifying slip.
 * GetUnsignedFlux fills the action fields and validates the inscription, a label built from it and
 * a FluxBorr wrapping both. It then serializes the FluxBorr to UTF-8 text. Signing has two steps
 * that must run in order: SignerBaliseBorr reads seal and signature images and adds the notary
 * signature over the BORR text, storing it in InscriptionSigne and clearing FluxSigne. SignerBorr
 * then adds the collaborator signature over that text, checks it against the schemas and stores it
 * in FluxSigne. ParametresIni.OTActif picks which of two signature libraries is used at each step.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.WinNotaires.Common.Teleactes;
using System.Diagnostics;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using System.Xml.Schema;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.Inscriptions
{
	/// <summary>
	/// Holds no state of its own; every result is written back onto the InscriptionHypothecaire
	/// passed in, mainly its InscriptionSigne and FluxSigne strings.
	/// </summary>
	public static class BorrSend
	{
		#region Signature

		public static bool SignerBorr(InscriptionHypothecaire inscription)
		{
			// Force is always true here, so an existing FluxSigne is overwritten instead of
			// raising the already-signed error. It still throws if SignerBaliseBorr has not
			// produced InscriptionSigne yet.
			return SigneFluxBorrComplet(inscription, true);
		}

		/// <summary>
		/// Sign the inscription
		/// </summary>
		/// <param name="inscription">Inscription object to sign</param>
		public static bool SignerBaliseBorr(InscriptionHypothecaire inscription,bool force, SignCommon.SceauAbsentDelegate evt)
		{
			if (inscription != null)
			{
				// Without force, a slip that already has InscriptionSigne is refused; with force,
				// the old signatures are dropped below.
				if (!force && !string.IsNullOrEmpty(inscription.InscriptionSigne)) throw new ApplicationException("Le bordereau rectificatif est déjà signé.");
										
				// Both signatures are cleared first, so a flux signed earlier never survives a
				// re-sign. They stay empty if the image step below returns false.
				inscription.FluxSigne = string.Empty;
				inscription.InscriptionSigne = string.Empty;

				// A false result means SignCommon.CanSign refused the signature state, and the
				// delegate lets the caller react to a missing seal. The method then returns false
				// without serializing anything.
				if (!GetImagesSignature(inscription,evt))
					return false;

				string xmlString = GetUnsignedFlux(inscription);
				if (string.IsNullOrEmpty(xmlString))
					throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");

				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xmlString);

				// Only the first element named flux is kept, and the XML declaration of the
				// serialized text is not part of its OuterXml.
				XmlNodeList nodeList = xmlDoc.GetElementsByTagName("flux");
				// sauvegarde du flux non signé
				string xmlText = nodeList.Item(0).OuterXml;
				// The two libraries name the signed element differently, texteBORR versus
				// texte-BORR, and only the OT one takes the office town and postal code.
				if (ParametresIni.OTActif)
					xmlText = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(xmlText, "texteBORR", "sigRegulBORR", 0, Parametres.VilleEtude, Parametres.CodePostalEtude);
				else
					xmlText = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(xmlText, "texte-BORR", "sigRegulBORR", 0);

									
				// The upper-case UTF-8 declaration is removed here, and SigneFluxBorrComplet
				// prepends a lower-case one when it is absent, so the second step does not end up
				// with both forms.
				inscription.InscriptionSigne = xmlText.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
				
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Fills the seal, signature and compliance parts of the BORR text as a side effect. It
		/// then lets SignCommon.CanSign decide from the resulting state and the CH version whether
		/// signing may go on.
		/// </summary>
		public static bool GetImagesSignature(InscriptionHypothecaire inscription, SignCommon.SceauAbsentDelegate evt)
		{
			SignCommon.EtatSignature etat = AddImageSceauAndSignature(inscription);
			return SignCommon.CanSign(evt, etat, inscription.VersionCH);

		}

		/// <summary>
		/// Returns the signature state that SignCommon derives from whether a seal image, a
		/// signature image and a qualified certificate were found.
		/// </summary>
		private static SignCommon.EtatSignature AddImageSceauAndSignature(InscriptionHypothecaire inscription)
		{
			// The blank seal image is the default for both arrays, so when the card read fails or
			// leaves an array untouched, nothing is filled from it.
			byte[] sceauVide = ZalsaRen.Common.ImageToBase64.GetBytesFromImage(Resources.sceau_vide);
			byte[] imageSceau = sceauVide;
			byte[] imageSignature = sceauVide;

			bool sceauAbsent = false;
			bool signatureAbsente = false;

			if (ParametresIni.OTActif)
			{
				inscription.IndicationsSignature = ZalsaRen.WinNotaires.SignatureOT.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
				// Lecture du sceau et de la signature du notaire présent sur la XSmartCard
				if (ZalsaRen.WinNotaires.SignatureOT.Signature.GetGifImage(ref imageSceau, ref imageSignature))
				{
					// This is a reference comparison: the image counts as read only when
					// GetGifImage replaced the array with another one, whatever its content.
					if (imageSceau != null && imageSceau != sceauVide)
					{
						sceauAbsent = true;
						inscription.Formalite.TexteBorr.FillImageSceau(imageSceau);
					}
					if (imageSignature != null && imageSignature != sceauVide)
					{
						signatureAbsente = true;
						inscription.Formalite.TexteBorr.FillImageSignature(imageSignature);
					}
				}
				bool certificatQualifie = ZalsaRen.WinNotaires.SignatureOT.Signature.IsCertificatQualifieNotaire();
				inscription.Formalite.TexteBorr.FillCertificatConformite();
				return SignCommon.GetTypeSignature(inscription, sceauAbsent, certificatQualifie, signatureAbsente);
			}
			else
			{
				inscription.IndicationsSignature = ZalsaRen.WinNotaires.Signature.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);

				// With this library, images and the qualified-certificate check are used only for
				// the Trusty2 device and CH versions from 2008 on. Otherwise the blank seal is
				// filled and Trusty1 is returned without any card read.
				if (ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() && inscription.VersionCH >= VersionProjet.Version2008)
				{
					if (ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref imageSceau, ref imageSignature))
					{
						if (imageSceau != null && imageSceau != sceauVide)
						{
							sceauAbsent = true;
							inscription.Formalite.TexteBorr.FillImageSceau(imageSceau);
						}
						if (imageSignature != null && imageSignature != sceauVide)
						{
							signatureAbsente = true;
							inscription.Formalite.TexteBorr.FillImageSignature(imageSignature);
						}
					}
					// Unlike the OT branch, the qualified check here is made against the
					// certificate OID supplied by SignCommon.
					bool certificatQualifie = ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());
					
					inscription.Formalite.TexteBorr.FillCertificatConformite();
					return SignCommon.GetTypeSignature(inscription, sceauAbsent, certificatQualifie, signatureAbsente);


				}
				else
				{
					inscription.Formalite.TexteBorr.FillImageSceau(sceauVide);
					inscription.Formalite.TexteBorr.FillCertificatConformite();
					return SignCommon.EtatSignature.Trusty1;
					
				}
			}
			
			
		}

		/// <summary>
		/// Sign the inscription
		/// </summary>
		/// <param name="inscription">Inscription object to sign</param>
		private static bool SigneFluxBorrComplet(InscriptionHypothecaire inscription, bool force)
		{
			if (inscription != null)
			{
				// The InscriptionSigne produced by SignerBaliseBorr is the input of this step, so
				// that method must have run first.
				if (string.IsNullOrEmpty(inscription.InscriptionSigne)) throw new Exception("Il faut d'abord signer le bordereau rectificatif avant de signer le flux");
				if (!force && !string.IsNullOrEmpty(inscription.FluxSigne)) throw new ApplicationException("Le dossier bordereau rectificatif est déjà signé.");

				// Cleared before signing, so a failure in signing or schema validation below
				// leaves FluxSigne empty instead of holding the previous flux.
				inscription.FluxSigne = string.Empty;

				string InscriptionSigne = inscription.InscriptionSigne;
				if (!InscriptionSigne.Contains("<?xml version=\"1.0\" encoding=\"utf-8\"?>"))
					InscriptionSigne = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + InscriptionSigne;

				string xmlText;
				if (ParametresIni.OTActif)
					xmlText = ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(InscriptionSigne, "idFlux", "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude);
				else
					xmlText = ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(InscriptionSigne, "sigFlux");

				XmlDocument document = new XmlDocument();
				document.LoadXml(xmlText);

				// Schema validation runs on the fully signed document and throws with the given
				// message on failure. FluxSigne is set only after it passes.
				SignCommon.ValidateWithSchemas(inscription.VersionCH, document, "L'inscription comporte des informations non valides.");

				inscription.FluxSigne = xmlText;
				return true;
			}
			else
				return false;
		}

		#endregion //Signature

		#region Envoi
		public static string GetUnsignedFlux(InscriptionHypothecaire inscription)
		{
			return GetUnsignedFlux(inscription, Encoding.UTF8,false);
		}

		public static string GetUnsignedFlux(InscriptionHypothecaire inscription,bool outrepasseObjetValide)
		{
			return GetUnsignedFlux(inscription, Encoding.UTF8,outrepasseObjetValide);
		}

		/// <summary>
		/// Serialization errors are traced and, when outrepasseObjetValide is true, swallowed. The
		/// caller may then get an empty or partial string instead of an exception.
		/// </summary>
		private static string GetUnsignedFlux(InscriptionHypothecaire inscription, Encoding encoding, bool outrepasseObjetValide)
		{
			// validation de certains champs avant la sérialisation
			string msgErr = string.Empty;

			inscription.Depot.ActionCH.Numero_action = "01";
			// Reference_action is capped at 30 characters. A title whose trimmed length is 12 is
			// stored trimmed; one whose trimmed length is 45 gets the first 30 characters of the
			// untrimmed title.
			inscription.Depot.ActionCH.Reference_action = inscription.Titre.Trim().Length > 30 ? inscription.Titre.Substring(0, 30) : inscription.Titre.Trim();
			inscription.Depot.ActionCH.Type_action = Enum_Action_CH.G; //pas de choix pour l'utilisateur - 2009				

			// All three validations use the inscription's ruleset. With outrepasseObjetValide
			// true, failures are ignored and serialization goes ahead.
			if (!ValidItem.IsValidObject(inscription, inscription.Ruleset, ref msgErr))
			{
				if (!outrepasseObjetValide)
				{
					// GestionErreursEFR receives msgErr by reference, and only a message that is
					// still non-empty afterwards stops the process; if msgErr comes back empty,
					// serialization continues.
					TeleactesBusiness.GestionErreursEFR(inscription.CodeSages, ref msgErr);
					if (!string.IsNullOrEmpty(msgErr)) throw new ApplicationException(msgErr);
				}				
			}

			LabelType label = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label.LabelType.CreateLabel(inscription);
			msgErr = string.Empty;

			if (!ValidItem.IsValidObject(label, inscription.Ruleset, ref msgErr))
			{
				// A label failure skips GestionErreursEFR and throws the raw validation message.
				if (!outrepasseObjetValide) throw new ApplicationException(msgErr);
				
			}

			//il faut que la sérialisation se fasse sur l'inscription en CH de forme libre
			FluxBorr requestFlux = FluxBorr.CreateFlux(label, inscription);

			msgErr = string.Empty;

			if (!ValidItem.IsValidObject(requestFlux, inscription.Ruleset, ref msgErr))
			{
				if (!outrepasseObjetValide)
				{
					TeleactesBusiness.GestionErreursEFR(inscription.CodeSages, ref msgErr);
					if (!string.IsNullOrEmpty(msgErr)) throw new ApplicationException(msgErr);
				}
				
			}


			string xmlFlux = string.Empty;
			//serialization				
			try
			{

				using (MemoryStream msFlux = new MemoryStream())
				{					
					XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
					xmlWriterSettings.CheckCharacters = true;
					xmlWriterSettings.ConformanceLevel = ConformanceLevel.Document;
					xmlWriterSettings.Encoding = encoding;
					xmlWriterSettings.OmitXmlDeclaration = false;
					xmlWriterSettings.Indent = true;				

					using (XmlWriter xmlWriterFlux = XmlWriter.Create(msFlux, xmlWriterSettings))
					{
						// write serialized objects
						XmlWriteFluxBorr(inscription, requestFlux, xmlWriterFlux);
						
						SendCommon.DebugOut(msFlux.GetBuffer(), "flux non signé");

					}

					// Disposing the writer has flushed its output, and the stream stays open
					// because CloseOutput defaults to false. The stream is rewound and read back
					// with the same encoding.
					using (StreamReader reader = new StreamReader(msFlux, encoding))
					{
						msFlux.Seek(0, SeekOrigin.Begin);
						xmlFlux = reader.ReadToEnd();
					}
				}
			}
			catch (Exception e)
			{

				Trace.Write(e.Message);
				if (!outrepasseObjetValide) throw;

			}

			return xmlFlux;
		}

		private static void XmlWriteFluxBorr(ICodeSagesContainer inscription, FluxBorr flux, XmlWriter xmlWriter)
		{
			// Only CH version 2009 has a serializer. Any other version throws
			// NotSupportedException, which GetUnsignedFlux rethrows unless outrepasseObjetValide
			// is true.
			if (inscription.VersionCH == VersionProjet.Version2009)
			{
				Serialisation2009.XmlWriteFluxBorr2009(flux, xmlWriter);
				return;
			}	
			
			throw new NotSupportedException("Cette version de CH n'est pas supportée!");
		}
		#endregion //Envoi
	}

	/// <summary>
	/// Root element flux of the BORR request, holding the label, user, transfer and inscription
	/// parts. Each part carries an ObjectValidator for each of the four rulesets, so validating the
	/// flux under a ruleset also validates the nested objects.
	/// </summary>
	[XmlRoot(ElementName = "flux", IsNullable = false)]
	[HasSelfValidation]
	[Serializable]
	public class FluxBorr : ComparableType<FluxBorr>
	{
		[XmlElement(typeof(LabelType), ElementName = "label", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]

		public LabelType Label
		{
			get { return _label; }
			set { _label = value; }
		}
		private LabelType _label;


		[XmlElement(typeof(Usager), ElementName = "Usager", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
		public Usager Usager
		{
			get { return _usager; }
			set { _usager = value; }
		}
		private Usager _usager;

		[XmlElement(typeof(VirementCDC), ElementName = "Virement", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
		public VirementCDC Virement
		{
			get { return _virement; }
			set { _virement = value; }
		}
		private VirementCDC _virement;

		[XmlElement(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.Inscription), ElementName = "Inscription", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
		public InscriptionHypothecaire Inscription
		{
			get { return _inscription; }
			set { _inscription = value; }
		}
		private InscriptionHypothecaire _inscription;

		/// <summary>
		/// Usager and Virement are taken from the inscription itself, while the label is built
		/// separately by the caller.
		/// </summary>
		public static FluxBorr CreateFlux(LabelType label, InscriptionHypothecaire inscription)
		{
			FluxBorr f = new FluxBorr()
			{
				Label = label,
				Usager = inscription.Usager,
				Virement = inscription.VirementCDC,
				Inscription =inscription
			};
			
			// Info Inscription initiale
			if (inscription.NumeroMere > 0)
			{
				// When NumeroMere is positive, the initial inscription must exist. The lookup only
				// checks this and throws if it is missing; the found object is not added to the
				// flux.
				ZalsaRen.WinNotaires.Business.Inscript inscriptionInitiale = ZalsaRen.WinNotaires.Business.Inscript.GetInscriptFromDocNum(inscription.NumeroMere);
				if (inscriptionInitiale == null)
					throw new ApplicationException("Impossible de trouver les informations de l'inscription initiale" + Environment.NewLine +
						"L'opération est annulée.");
			}
			return f;
		}
	}
}
