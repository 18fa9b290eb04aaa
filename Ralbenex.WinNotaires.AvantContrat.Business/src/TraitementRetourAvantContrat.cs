/*
 * Reads XML return messages from the reception directory and applies each one to the matching
 * AvantContratController record. Each file is copied to the temporary directory and parsed with
 * DTDs ignored. It is unwrapped from a base64 content element when one is present, then classified
 * by the first known element found in it. The document number taken from the outgoing message id
 * loads the record. The three handlers each set the record's state and details, save it, and then
 * archive the file and write a history row through HistoFlux.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.Common.Tools.Xml;
using Ralbenex.WinNotaires.Data;
using HistoriqueFlux = Ralbenex.WinNotaires.Teleactes.Business.Historique.Historique;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common.Teleactes;
using SIM = Ralbenex.WinNotaires.Data.WinnotTools;
using WinnotestParametresIni = Ralbenex.WinNotaires.Data.ParametresIni;
using System.IO;
using System.Text;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
	public static class TraitementRetourAvantContrat
    {
		private static readonly XNamespace _xmlNamespace = "http://perval-bien.org/acte";
    	public static bool TraitementRetour()
		{
			// A missing reception directory is the only failure reported before any file is read.
			// An empty directory gives true from ParseFiles.
			if (Directory.Exists(Parametres.RepertoireReceptionFlux))
			{
				return ParseFiles(Directory.GetFiles(Parametres.RepertoireReceptionFlux, "*.xml"));
			}
			return false;
		}

		private static XmlReaderSettings ParametresLectureXml()
		{
			// DTDs are ignored and no resolver is set, so external references are not fetched
			// while parsing.
			return new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true };
		}

		private static bool ParseFiles(string[] soapFiles)
		{
			if (!soapFiles.Any()) return true;

			bool retour = true;

			foreach (string soapFile in soapFiles)
			{
				string filePath = Path.Combine(WinnotestParametresIni.RepertoireTemporaire, Path.GetFileName(soapFile));
				// Work is done on a copy in the temporary directory, which overwrites any earlier
				// copy. The file in the reception directory is not deleted here.
				File.Copy(soapFile, filePath, true);
				XDocument xDoc;
				try
				{
					using (XmlReader reader = XmlReader.Create(filePath, ParametresLectureXml()))
						xDoc = XDocument.Load(reader);
				}
				catch (XmlException)
				{
					// A file that is not well-formed is skipped, like malformed content below.
					continue;
				}
				XNamespace xmlns = "http://planete.notaires.fr";
				string content = string.Empty;
				XDocument xDocContent = null;
				// Messages wrapped in a planete content element carry their payload as base64.
				// When that element is missing or empty, the file itself is the payload.
				if (xDoc.Descendants(xmlns + "content").Any() && (xDoc.Descendants(xmlns + "content").First().Value != string.Empty))
				{
					content = xDoc.Descendants(xmlns + "content").First().Value;
					content = strings.DecodeBase64(content);

					if (content != null)
						content = content.Trim();

					// A decoded payload that is not well-formed XML is skipped, and the overall
					// result is not affected.
					if (!XmlHelper.IsWellFormedXml(content))
					{
						continue;
					}
					using (XmlReader reader = XmlReader.Create(new StringReader(content), ParametresLectureXml()))
						xDocContent = XDocument.Load(reader);
				}
				else
				{
					xDocContent = xDoc;
				}
				AvantContratFluxRetourType typeFlux = AvantContratFluxRetourType.Indetermine;
				try
				{
					// Any exception during classification counts as an unknown type, which skips
					// the file.
					typeFlux = GetTypeFlux(xDocContent);
				}
				catch (Exception)
				{
					typeFlux = AvantContratFluxRetourType.Indetermine;
				}

				// Aucun des nodes connus trouvés
				if (typeFlux == AvantContratFluxRetourType.Indetermine)
				{
					continue;
				}

				int numeroDocument = GetNumeroDocument(xDocContent);
				bool retourFichier = true;

				// A value of -1 means no usable id. Such a file, like one whose record does not
				// load, is neither handled nor counted as a failure.
				if (numeroDocument != -1)
				{
					AvantContratController ac = AvantContratController.Load(numeroDocument);
					if (ac != null)
					{
						switch (typeFlux)
						{
							case AvantContratFluxRetourType.Integration:
								// Each file's result is kept separately, so a failure does not
								// stop the handling of later files.
								retourFichier = TraitementAR(ac, xDocContent, soapFile);
								break;
							case AvantContratFluxRetourType.Negatif:
								retourFichier = TraitementATN(ac, xDocContent, soapFile);
								break;
							case AvantContratFluxRetourType.DemandeDeRenseignementsComplementaires:
								retourFichier = TraitementDRC(ac, xDocContent, soapFile);
								break;
							default:
								// An enum value with no handler skips the file: its copy is kept
								// and the overall result is left unchanged.
								continue;
						}
					}
				}
				// Also reached when the id or the agreement is not found, so those copies are
				// deleted.
				if (retourFichier) File.Delete(filePath);
				// Failures add up: one false makes the method return false, yet later files are
				// still handled.
				retour = retour && retourFichier;
			}

			return retour;
		}


		private static bool TraitementAR(AvantContratController ac, XDocument xDoc, string cheminFichierRetour)
		{
			string pathRelative = string.Empty;

			if (ac == null)
				return false;

			// Single needs exactly one date_integration element and throws otherwise, and
			// ParseFiles does not catch that exception. An empty or unparsable date leaves
			// DateTime.MinValue.
			string dateIntegration = xDoc.Descendants(_xmlNamespace + "date_integration").Single().Value;
			DateTime dtIntegration = new DateTime();
			if (!string.IsNullOrEmpty(dateIntegration))
				DateTime.TryParse(dateIntegration, out dtIntegration);

			ac.DateIntegration = dtIntegration;
			ac.Etat = AvantContratEtat.Integre;

			// The save result goes to HistoFlux, which records nothing when it is false.
			var success = ac.Save();

			return HistoFlux(ac.NumeroDocument, ac, success, cheminFichierRetour, pathRelative, TypeFlux.AvantContratAcceptationAR);
		}

		private static bool TraitementATN(AvantContratController ac, XDocument xDoc, string cheminFichierRetour)
		{
			string pathRelative = string.Empty;

			if (ac == null)
				return false;

			StringBuilder sbNodeValue = new StringBuilder();

			// Each erreur element becomes a block of champ values and a commentaire in the
			// record's Erreurs text.
			GetErrorAndCommentsNodes(xDoc, sbNodeValue, "erreur");

			ac.Erreurs = sbNodeValue.ToString();
			ac.Etat = AvantContratEtat.Negatif;

			var success = ac.Save();
			return HistoFlux(ac.NumeroDocument, ac, success, cheminFichierRetour, pathRelative, TypeFlux.AvantContratRefusATN);
		}

		private static bool TraitementDRC(AvantContratController ac, XDocument xDoc, string cheminFichierRetour)
		{
			string pathRelative = string.Empty;

			if (ac == null)
				return false;

			StringBuilder sbNodeValue = new StringBuilder();

			// Information requests are stored in the same Erreurs field and use the same block
			// layout as refusal errors.
			GetErrorAndCommentsNodes(xDoc, sbNodeValue, "demande_renseignements");

			ac.Erreurs = sbNodeValue.ToString();
			ac.Etat = AvantContratEtat.DemandeDeRenseignementsComplementaire;

			var success = ac.Save();
			return HistoFlux(ac.NumeroDocument, ac, success, cheminFichierRetour, pathRelative, TypeFlux.AvantContratDemandeDeReseignementsComplentairesDRC);
		}

		private static bool HistoFlux(decimal docNum, AvantContratController ac, bool retour, string cheminFichierRetour, string pathRelative, TypeFlux typeFlux)
		{
			// Each step runs only if the one before it succeeded: a failed save skips archiving,
			// and a failed archive skips the history update. The ref argument lets SauvegardeFlux
			// set pathRelative, which is then written to the history row with a 14-digit timestamp
			// running from year to second.
			if (retour)
				retour = HistoriqueFlux.SauvegardeFlux(cheminFichierRetour, (int)ac.NumeroDossier, (int)ac.NumeroActe, string.Empty, (int)ac.Numero, typeFlux, ref pathRelative);
			if (retour)
				retour = Tahist.UpdateTaHIST(SIM.GetID(SIM.NomObjet.Tac), docNum, string.Empty, ((int)typeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)ac.NumeroActe, (int)ac.NumeroDossier, 0, string.Empty, WinnotestParametresIni.DernierConnecte, pathRelative);
			return retour;
		}

		private static void GetErrorAndCommentsNodes(XDocument xDoc, StringBuilder sb, string nomNoeud)
		{
			var xAtns = from x in xDoc.Descendants(_xmlNamespace + nomNoeud) select x;

			foreach (var xAtn in xAtns)
			{
				// Each node is written as the "Champ : " label, one line per champ value, a blank
				// line, "Commentaire", the comment text and another blank line. When no node
				// matches, the builder stays empty.
				sb.AppendLine("Champ : ");
				var champs = xAtn.Descendants(_xmlNamespace + "champ");
				if (champs.Any()) champs.ToList().ForEach(x => sb.AppendLine(x.Value));
				sb.AppendLine();

				sb.AppendLine("Commentaire");
				// Each node must hold exactly one commentaire element; none or several makes
				// Single throw.
				sb.AppendLine(xAtn.Descendants(_xmlNamespace + "commentaire").Single().Value);
				sb.AppendLine();
			}
		}

		private static AvantContratFluxRetourType GetTypeFlux(XDocument xdoc)
		{
			// Enum.GetValues returns members in the order of their underlying values. When a
			// document holds several known elements, the first member in that order wins.
			foreach (AvantContratFluxRetourType element in Enum.GetValues(typeof(AvantContratFluxRetourType)))
				if (xdoc.Descendants(_xmlNamespace + EnumTools.GetDescription(element)).Any()) return element;

			return AvantContratFluxRetourType.Indetermine;
		}

		private static int GetNumeroDocument(XDocument xDoc)
		{
			// Several identifiant_message_aller elements make Single throw, and ParseFiles does
			// not catch that exception.
			if (xDoc.Descendants(_xmlNamespace + "identifiant_message_aller").Any())
			{
				string idMessage = xDoc.Descendants(_xmlNamespace + "identifiant_message_aller").Single().Value;
				if (!string.IsNullOrEmpty(idMessage))
				{
					string[] lstIdMessage = idMessage.Split('_');

					// For example, "X_123_Y" splits into three parts and gives 123. "X_123" and
					// "X_1_2_3" give -1, and so does a non-numeric middle part.
					if (lstIdMessage.Length == 3) // 0 = numéro AVC, 1 = numéro du document, 2 = identifiant de l'opérateur
					{
						int numDoc;
						if (int.TryParse(lstIdMessage[1], out numDoc))
							return numDoc;
					}
				}
			}
			return -1;
		}
    }
}
