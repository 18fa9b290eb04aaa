/*
 * Builds, signs and records the signed attestation and the signed deposit flux of a sale deed
 * deposit. Signing happens in two steps. SignerAttestation adds the seal and signature images to
 * the attestation text and serializes a reduced flux. It then signs that flux's texte-attestation
 * element into ActeVenteSigne. SigneFluxAtteComplet, also reached through SignerDepotAtte,
 * requires ActeVenteSigne first, then signs and schema-validates the complete flux into FluxSigne.
 * Each step picks one of two signature libraries according to ParametresIni.OTActif and ends by
 * writing a history row through HistoriseSignature.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.SignatureOT;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    using Signature = ZalsaRen.WinNotaires.SignatureOT.Signature; // the namespace Business.Signature would hide the class
	public static class AtteSend
	{
		/// <summary>
		/// Passes force as true, so an existing FluxSigne is replaced, but it still throws if the
		/// attestation has not been signed yet.
		/// </summary>
		public static bool SignerDepotAtte(DepotActeVente depot)
		{
			return SigneFluxAtteComplet(depot, true);
		}

		/// <summary>
		/// Returns false for a null deposit or when CanSign refuses. It throws when the acte is
		/// already signed and force is false, or when serialization yields an empty text.
		/// </summary>
		public static bool SignerAttestation(DepotActeVente depot, bool force, SignCommon.SceauAbsentDelegate evt)
		{
			if (depot != null)
			{
				if (!force && !String.IsNullOrEmpty(depot.ActeVenteSigne))
					throw new ApplicationException(String.Format("L'acte est déjà signé."));
				// Both signed values are cleared before any later step can fail, so re-signing the
				// attestation always drops a flux signed from the previous one.
				depot.FluxSigne = String.Empty;
				depot.ActeVenteSigne = String.Empty;

				// The seal and signature images must be in the text before the flux is serialized,
				// because the serialized text is what gets signed. Signing stops if CanSign
				// refuses.
				if (!GetImagesSignature(depot, evt))
					return false;

				// fluxComplet is false here and validation is not bypassed, so invalid deposit
				// data throws from GetUnsignedFlux before anything is signed.
				string strUnsignedFlux = GetUnsignedFlux(depot, Encoding.UTF8, false);
				if (String.IsNullOrEmpty(strUnsignedFlux))
					throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(strUnsignedFlux);
				XmlNodeList elems = doc.GetElementsByTagName("texte-attestation");

				// Only the first texte-attestation element is taken, and its markup is what the
				// notary signature tag is added to.
				string strTexteAttestationHtml = elems.Item(0).OuterXml;
				// The two libraries take different arguments: the OT call uses the id
				// texteAttestation plus the office town and postal code, the other uses
				// texte-attestation.
				if (ParametresIni.OTActif)
					strTexteAttestationHtml = Signature.AddBaliseSignatureNotaire(strTexteAttestationHtml, "texteAttestation", "sigAttestationImmobiliere", 0, Parametres.VilleEtude, Parametres.CodePostalEtude);
				else
					strTexteAttestationHtml = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(strTexteAttestationHtml, "texte-attestation", "sigAttestationImmobiliere", 0);

				// The UTF-8 declaration is removed by exact string match; a declaration written
				// any other way would stay in the stored text.
				depot.ActeVenteSigne = strTexteAttestationHtml.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", String.Empty);

				HistoriseSignature(depot, 62);

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// CanSign decides from the state returned by AddImageSceauAndSignature, so the images are
		/// already in TexteAtte when it runs.
		/// </summary>
		private static bool GetImagesSignature(DepotActeVente depot, SignCommon.SceauAbsentDelegate evt)
		{
			SignCommon.EtatSignature etat = AddImageSceauAndSignature(depot);
			return SignCommon.CanSign(evt, etat, depot.TexteActe, depot.VersionCH);
		}

		/// <summary>
		/// Returns the GetTypeSignature state when a device path is taken. Otherwise it falls back
		/// to the empty seal image and returns Trusty1.
		/// </summary>
		private static SignCommon.EtatSignature AddImageSceauAndSignature(DepotActeVente depot)
		{
			// on tente de mettre l'image sceau trusty 2
			byte[] sceauImage = ImageToBase64.GetBytesFromImage(Resources.sceau_vide);

			// Both images start as the same array reference as the empty seal. The != tests below
			// compare references, so an image counts as found only when GetGifImage put a
			// different non-null array in its place.
			byte[] sceauImageTrusty2 = sceauImage;
			byte[] signatureImageTrusty2 = sceauImage;
			bool isSceauNotNull = false;
			bool isSignatureNotNull = false;

			if (ParametresIni.OTActif)
			{
				depot.IndicationsSignature = Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
				// When GetGifImage returns false on the OT path, control falls through to the
				// Trusty1 fallback below.
				if (Signature.GetGifImage(ref sceauImageTrusty2, ref signatureImageTrusty2))
				{
					if (sceauImageTrusty2 != null && sceauImageTrusty2 != sceauImage)
					{
						isSceauNotNull = true;
						depot.TexteAtte.FillImageSceau(sceauImageTrusty2);
					}

					if (signatureImageTrusty2 != null && signatureImageTrusty2 != sceauImage)
					{
						isSignatureNotNull = true;
						depot.TexteAtte.FillImageSignature(signatureImageTrusty2);
					}
					else
						depot.TexteAtte.EmptyImageSignature();

					bool iscertif = Signature.IsCertificatQualifieNotaire();
					return SignCommon.GetTypeSignature(depot, isSceauNotNull, iscertif, isSignatureNotNull, depot.TexteAtte, depot.PresenceMentionPosterieur);
				}
			}
			else
			{
				depot.IndicationsSignature = ZalsaRen.WinNotaires.Signature.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
				// The non-OT path needs Trusty2 and a CH version of 2008 or more. Unlike the OT
				// path, a false GetGifImage here still reaches GetTypeSignature, with both image
				// flags false.
				if (ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() && (int)depot.VersionCH >= 2008)
				{
					if (ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref sceauImageTrusty2, ref signatureImageTrusty2))
					{
						if (sceauImageTrusty2 != null && sceauImageTrusty2 != sceauImage)
						{
							isSceauNotNull = true;
							depot.TexteAtte.FillImageSceau(sceauImageTrusty2);
						}

						if (signatureImageTrusty2 != null && signatureImageTrusty2 != sceauImage)
						{
							isSignatureNotNull = true;
							depot.TexteAtte.FillImageSignature(signatureImageTrusty2);
						}
						else
							depot.TexteAtte.EmptyImageSignature();
					}
					bool iscertif = ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());
					return SignCommon.GetTypeSignature(depot, isSceauNotNull, iscertif, isSignatureNotNull, depot.TexteAtte, depot.PresenceMentionPosterieur);
				}
			}

			// sinon on tente de mettre l'image sceau trusty 1

			depot.TexteAtte.FillImageSceau(sceauImage);

			// The certificate text depends on PresenceMentionPosterieur; the later-mention variant
			// certifies against the minute completed by that mention.
			if (depot.PresenceMentionPosterieur)
				depot.TexteAtte.FillCertificatConformite(@"<Paragraphes><Paragraphe page=""1""><br/></Paragraphe><Paragraphe page=""1"">Pour les besoins de la publicité foncière, le notaire soussigné certifie conforme à la minute complétée par une mention postérieure, la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=""1"">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");
			else
				depot.TexteAtte.FillCertificatConformite(@"<Paragraphes><Paragraphe page=""1""><br/></Paragraphe><Paragraphe page=""1"">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=""1"">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");

			return SignCommon.EtatSignature.Trusty1;
		}

		/// <summary>
		/// Throws if the attestation is not signed, or if the flux is already signed and force is
		/// false. FluxSigne is cleared first and set only after schema validation, so a failed
		/// validation leaves it empty.
		/// </summary>
		public static bool SigneFluxAtteComplet(DepotActeVente depot, bool force)
		{
			if (depot != null)
			{
				if (String.IsNullOrEmpty(depot.ActeVenteSigne))
					throw new Exception("Il faut d'abord signer l'acte avant de signer le flux");

				if (!force && !String.IsNullOrEmpty(depot.FluxSigne))
					throw new ApplicationException(String.Format("Le flux dépôt est déjà signé."));

                depot.FluxSigne = String.Empty;

                // fluxComplet is true here, and validation is not bypassed.
                string strUnsignedFlux = GetUnsignedFlux(depot, Encoding.UTF8, true);

			    string strFluxSigne;
				if (ParametresIni.OTActif)
                    strFluxSigne = Signature.AddSignatureCollaborateur(strUnsignedFlux, "idFlux", "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude);
				else
                    strFluxSigne = ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(strUnsignedFlux, "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude);

			    XmlDocument xmlSchemaDoc = new XmlDocument();
                xmlSchemaDoc.LoadXml(strFluxSigne);

                // The signed text, not the unsigned one, is validated against the schemas of the
                // deposit's CH version.
                SignCommon.ValidateWithSchemas(depot.VersionCH, xmlSchemaDoc, "Le dépôt comporte des informations non valides.");

			    depot.FluxSigne = strFluxSigne;

				// DateSignature is set only once the signed flux has passed validation.
				depot.DateSignature = DateTime.Now;

				HistoriseSignature(depot, 64);

				return true;
			}
			return false;
		}

		public static string GetUnsignedFlux(DepotActeVente depot, bool outrepasseObjetValide)
		{
			return GetUnsignedFlux(depot, Encoding.UTF8, true, outrepasseObjetValide);
		}

		/// <summary>
		/// Fills the action fields, then checks the deposit, the label and the flux in that order.
		/// Deposit and flux messages go through GestionErreursEFR and throw only if still
		/// non-empty; label messages throw as they are. outrepasseObjetValide skips all three
		/// throws.
		/// </summary>
		public static string GetUnsignedFlux(DepotActeVente depot, Encoding encoding, bool fluxComplet, bool outrepasseObjetValide = false)
		{
			string result = String.Empty;

			depot.DepotActeDeVente.Formalite.ActionCH.Numero_action = "01";
			// On affiche la référence complète (sur 30 caractères)
			depot.DepotActeDeVente.Formalite.ActionCH.Reference_action = (depot.Titre.Trim().Length > 30 ? depot.Titre.Substring(0, 30) : depot.Titre.Trim());
			depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.T;

			// vérifie si objet valable:
            if (!ValidItem.IsValidObject(depot, depot.Ruleset, ref result))
            {
                // remplace les messages d'erreurs au format {0} {1} par les messages d'erreur sagesdomaine
                // necessite les niveaux d'erreurs de la CN API
                if (!outrepasseObjetValide)
                {
                    TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref result);

                    if (!String.IsNullOrEmpty(result))
                        throw new ApplicationException(result);
                }
            }

			Common.CommonsObjects.Label.LabelType lab = Common.CommonsObjects.Label.LabelType.CreateLabel(depot);
            // result is reset before each check so a message from one check is not carried into
            // the next.
            result = String.Empty;

			// vérifie si l'étiquette est valable (sinon -> on plante!)
            if (!ValidItem.IsValidObject(lab, depot.Ruleset, ref result))
            {
                if (!outrepasseObjetValide)
                    throw new ApplicationException(result);
            }

			FluxAtte fluxAtte = FluxAtte.CreateFlux(lab, depot);

			result = String.Empty;

			// vérifie si le flux est valable (sinon -> on plante, sauf si la validation est outrepassée)
            if (!fluxAtte.Validate(depot.Ruleset, ref result))
            {
                // remplace les messages d'erreurs au format {0} {1} par les messages d'erreur sagesdomaine
                // necessite les niveaux d'erreurs de la CN API
                if (!outrepasseObjetValide)
                {
                    TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref result);

                    if (!String.IsNullOrEmpty(result))
                        throw new ApplicationException(result);
                }
            }

			string strUnsignedFlux;

			try
			{
				// The XmlWriter is disposed before reading, which flushes its output into the
				// stream. The stream is then rewound and read back with the same encoding.
				using (MemoryStream mem = new MemoryStream())
				{
					XmlWriterSettings settings = new XmlWriterSettings
					{
						CheckCharacters = true,
						ConformanceLevel = ConformanceLevel.Document,
						Encoding = encoding,
						OmitXmlDeclaration = false,
						Indent = true
					};

					using (XmlWriter xmlWriter = XmlWriter.Create(mem, settings))
					{
						XmlWriteFluxAtte(depot, fluxComplet, fluxAtte, xmlWriter);
					}

					using (StreamReader reader = new StreamReader(mem, encoding))
					{
						mem.Seek(0, SeekOrigin.Begin);
						strUnsignedFlux = reader.ReadToEnd();
					}
				}
			}
			catch (System.Exception e)
			{
				// Only the message is traced; the original exception is rethrown as is.
				System.Diagnostics.Trace.Write(e.Message);
				throw;
			}
			return strUnsignedFlux;
		}

		private static void XmlWriteFluxAtte(ICodeSagesContainer depot, bool fluxComplet, FluxAtte flux, XmlWriter xmlWriter)
		{
            // Only CH version 2009 is serialized; any other version throws NotSupportedException,
            // which GetUnsignedFlux traces and rethrows.
            if ((int)depot.VersionCH == 2009)
                Serialisation2009.XmlWriteFluxAtte2009(flux, xmlWriter, fluxComplet);
            else
                throw new NotSupportedException("Cette version de CH n'est pas supportée!");
		}

		public static string GetAtte(DepotActeVente depot)
		{
			return depot.TexteAtte.ToString();
		}

		public static void HistoriseSignature(ITeleactable obj, int etat)
		{
			// Records the state code as text with a local yyyyMMddHHmmss timestamp, the document,
			// act and file numbers, and the last connected user.
			Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)(int)obj.NumeroDocument, String.Empty,
				etat.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)obj.NumeroActe,
				(int)obj.NumeroDossier, 0, String.Empty, ParametresIni.DernierConnecte, String.Empty);
		}
	}
}
