using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.Common.Tools.Xml;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.PervalBien.Business.Retour
{
    public static class TraitementRetourPerval
    {
        /// <summary>
        /// Processus de traitement des flux retour des dépôts PERVAL
        /// </summary>
        public static bool TraitementRetour()
        {
            // A missing reception folder counts as a failure, while an empty folder counts as
            // success.
            if (Directory.Exists(Parametres.RepertoireReceptionFlux))
                return ParseFiles(Directory.GetFiles(Parametres.RepertoireReceptionFlux, "*.xml"));
            return false;
        }

        /// <summary>
        /// Traitement des fichiers XML dans le répertoire de réception de flux
        /// </summary>
        private static bool ParseFiles(string[] soapFiles)
        {
            if (soapFiles.Length == 0)
                return true;
            bool retval = true;

            foreach (string soapFile in soapFiles)
            {
                // copie du flux reçu dans un dossier temporaire pour lecture
                string tmpPath = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetFileName(soapFile));
                // The read works on a copy; the received file itself is not deleted here and is
                // passed on to the history step.
                File.Copy(soapFile, tmpPath, true);
                XDocument xDocSoap;
                try
                {
                    using (XmlReader reader = XmlReader.Create(tmpPath, ParametresLectureXml()))
                        xDocSoap = XDocument.Load(reader);
                }
                catch (XmlException)
                {
                    // le xml est malformé : on passe au flux suivant
                    continue;
                }

                string xmlCdataContent = string.Empty;
                XDocument xDoc = null;

                XNamespace soap = "http://planete.notaires.fr";
                // Messages wrapped in an envelope carry the real reply base64-encoded in a content
                // element; otherwise the file itself is taken as the reply.
                if (xDocSoap.Descendants(soap + "content").Any() && !string.IsNullOrEmpty(xDocSoap.Descendants(soap + "content").First().Value))
                {
                    // récupération du flux Xml "valide"
                    xmlCdataContent = xDocSoap.Descendants(soap + "content").First().Value;
                    xmlCdataContent = strings.DecodeBase64(xmlCdataContent);
                    if (xmlCdataContent != null)
                        xmlCdataContent = xmlCdataContent.Trim();

                    // Malformed decoded content is skipped with no change to the result, and its
                    // temporary copy is left behind.
                    if (!XmlHelper.IsWellFormedXml(xmlCdataContent))
                    {
                        // le xml est malformé : on passe au flux suivant
                        continue;
                    }
                    using (XmlReader reader = XmlReader.Create(new StringReader(xmlCdataContent), ParametresLectureXml()))
                        xDoc = XDocument.Load(reader);
                }
                else
                {
                    xDoc = xDocSoap;
                }

                FluxRetourPerval typeFlux = FluxRetourPerval.Indetermine;
                try
                {
                    // GetTypeFlux throws if the document has no root, so any failure is treated as
                    // an unknown type.
                    typeFlux = GetTypeFlux(xDoc);
                }
                catch (Exception)
                {
                    // le type de flux ne peut être déterminé.
                    typeFlux = FluxRetourPerval.Indetermine;
                }

                if (typeFlux == FluxRetourPerval.Indetermine)
                {
                    // le flux ne contient pas les informations nécessaires : on passe au flux suivant
                    continue;
                }

                // -1 means the identifier is missing or not in the expected form; the file is then
                // ignored, but its temporary copy is deleted.
                int docNumber = GetNumeroDocument(xDoc);
                bool retFichier = true;
                if (docNumber != -1)
                {
                    DepotPerval dp = DepotPerval.Load(docNumber);
                    if (dp != null)
                    {
                        // sélection du traitement en fonction du type de flux
                        switch (typeFlux)
                        {
                            case FluxRetourPerval.Integration:
                                // Each file's result is kept separately, so a failure does not
                                // stop the handling of later files.
                                retFichier = TraitementARPerval(dp, xDoc, soapFile);
                                break;
                            case FluxRetourPerval.Negatif:
                                retFichier = TraitementATNPerval(dp, xDoc, soapFile);
                                break;
                            case FluxRetourPerval.DemandeDeRenseignementsComplementaires:
                                retFichier = TraitementDRCPerval(dp, xDoc, soapFile);
                                break;

                            case FluxRetourPerval.Indetermine:
                            default:
                                // Inside a switch nested in a loop, continue moves to the next
                                // file and skips the temporary-file deletion.
                                continue;
                        }
                    }
                }

                // Traitement terminé, suppression des fichiers temporaires
               if (retFichier)
                    File.Delete(tmpPath);
                retval = retval && retFichier;
            } // foreach

            return retval;
        }

        /// <summary>
        /// Paramètres de lecture XML sans résolution d'entités externes
        /// </summary>
        private static XmlReaderSettings ParametresLectureXml()
        {
            // XmlResolver is null so DTDs are parsed but external entities are not fetched.
            return new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, IgnoreWhitespace = true };
        }

        /// <summary>
        /// Recherche du type de flux Retour Perval
        /// </summary>
        /// <param name="xDoc">XDocument du flux Retour</param>
        /// <returns>Type de flux</returns>
        private static FluxRetourPerval GetTypeFlux(XDocument xDoc)
        {
            // Element names are looked up in the root's namespace, so a reply whose elements use a
            // different namespace comes out as undetermined.
            if (xDoc.Descendants(xDoc.Root.Name.Namespace + "accuse_reception_integration").Any())
                return FluxRetourPerval.Integration;
            else if (xDoc.Descendants(xDoc.Root.Name.Namespace + "avis_traitement_negatif").Any())
                return FluxRetourPerval.Negatif;
            else if (xDoc.Descendants(xDoc.Root.Name.Namespace + "demande_renseignements_complementaires").Any())
                return FluxRetourPerval.DemandeDeRenseignementsComplementaires;
            else
                return FluxRetourPerval.Indetermine;
        }

        /// <summary>
        /// Obtenir le numéro de document contenu dans le nœud "identifiant_message_aller"
        /// </summary>
        /// <param name="xDoc">XDocument du xml Perval</param>
        private static int GetNumeroDocument(XDocument xDoc)
        {
            if (xDoc.Descendants(xDoc.Root.Name.Namespace + "identifiant_message_aller").Any())
            {
                // Single throws if the identifier occurs more than once.
                string idMsgAller = xDoc.Descendants(xDoc.Root.Name.Namespace + "identifiant_message_aller").Single().Value;
                if (!string.IsNullOrEmpty(idMsgAller))
                {
                    // The identifier must split into exactly three parts on underscores, and the
                    // middle part is the document number; for example "X_1234_Y" gives 1234.
                    string[] attributs = idMsgAller.Split('_');
                    if (attributs.Length == 3)
                    {
                        int docNum;
                        if (int.TryParse(attributs[1], out docNum))
                            return docNum;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Traitement des Avis de Reception Perval
        /// </summary>
        /// <param name="dp">DepotPerval</param>
        /// <param name="xDoc">XDocument du flux Retour</param>
        /// <param name="cheminFichierRetour">Chemin du fichier retour reçu</param>
        private static bool TraitementARPerval(DepotPerval dp, XDocument xDoc, string cheminFichierRetour)
        {
            string pathRelative = string.Empty;

            if (dp != null)
            {
                // Single throws when date_integration is missing or repeated, and nothing here
                // catches it. An unparsable date silently leaves DateTime.MinValue.
                string dtIntegration = xDoc.Descendants(xDoc.Root.Name.Namespace + "date_integration").Single().Value;
                DateTime dtInt = default(DateTime);
                if (!string.IsNullOrEmpty(dtIntegration))
                    DateTime.TryParse(dtIntegration, out dtInt);
                dp.DateIntegration = dtInt;
                dp.Etat = EtatDepotPerval.Integre;

                bool retour = dp.Save();

                return HistoFlux(dp.NumeroDocument, dp, retour, cheminFichierRetour, pathRelative, TypeFlux.AcceptationPervalAR);
            }

            return false;
        }

        /// <summary>
        /// Traitement des Avis de Traitement Négatif Perval
        /// </summary>
        /// <param name="dp">DepotPerval</param>
        /// <param name="xDoc">XDocument du flux Retour</param>
        /// <param name="cheminFichierRetour">Chemin du fichier retour reçu</param>
        private static bool TraitementATNPerval(DepotPerval dp, XDocument xDoc, string cheminFichierRetour)
        {
            string pathRelative = string.Empty;

            if (dp != null)
            {
                StringBuilder sb = new StringBuilder();
                // Each erreur element contributes its champ values followed by " : " and its
                // comment.
                GetErrorAndCommentsNodes(xDoc, sb, "erreur");

                dp.Erreurs = sb.ToString();
                dp.Etat = EtatDepotPerval.Negatif;

                bool retour = dp.Save();

                return HistoFlux(dp.NumeroDocument, dp, retour, cheminFichierRetour, pathRelative, TypeFlux.RefusPervalATN);
            }

            return false;
        }

        /// <summary>
        /// Traitement des Demandes de Renseignements Complémentaires Perval
        /// </summary>
        /// <param name="dp">DepotPerval</param>
        /// <param name="xDoc">XDocument du flux Retour</param>
        /// <param name="cheminFichierRetour">Chemin du fichier retour reçu</param>
        private static bool TraitementDRCPerval(DepotPerval dp, XDocument xDoc, string cheminFichierRetour)
        {
            string pathRelative = string.Empty;

            if (dp != null)
            {
                StringBuilder sb = new StringBuilder();
                GetErrorAndCommentsNodes(xDoc, sb, "demande_renseignements");

                dp.Erreurs = sb.ToString();
                // A request for more details puts the deposit back into waiting, with the
                // requested items stored in Erreurs.
                dp.Etat = EtatDepotPerval.AttendreRetourVersementPerval;

                bool retour = dp.Save();

                return HistoFlux(dp.NumeroDocument, dp, retour, cheminFichierRetour, pathRelative, TypeFlux.DemandeDeReseignementsComplentairesDRC);
            }

            return false;
        }

        private static bool HistoFlux(decimal docNum, DepotPerval dp, bool retour, string cheminFichierRetour, string pathRelative, TypeFlux typeFlux)
        {
            // History is saved only after a successful deposit save, and TAHIST is updated only
            // after a successful history save; pathRelative is filled by SauvegardeFlux and then
            // passed to TAHIST.
            if (retour)
                retour = Historique.SauvegardeFlux(cheminFichierRetour, (int)dp.NumeroDossier, (int)dp.NumeroActe, string.Empty, (int)dp.Numero, typeFlux, ref pathRelative);

            if (retour)
                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.Perval), docNum, string.Empty, ((int)typeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dp.NumeroActe,
                                             (int)dp.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, pathRelative);

            return retour;
        }

        private static void GetErrorAndCommentsNodes(XDocument xDoc, StringBuilder sb, string nomNoeud)
        {
            var errors = from x in xDoc.Descendants(xDoc.Root.Name.Namespace + nomNoeud) select x;
            foreach (XElement err in errors)
            {
                var errFields = err.Descendants(xDoc.Root.Name.Namespace + "champ");
                if (errFields.Any())
                    errFields.ToList().ForEach(x => sb.Append(x.Value));
                sb.Append(" : ");
                // Single requires exactly one commentaire per node, otherwise it throws. Entries
                // are joined with no separator between them.
                sb.Append(err.Descendants(xDoc.Root.Name.Namespace + "commentaire").Single().Value);
            }
        }
    } // class
} // namespace
