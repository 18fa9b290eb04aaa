using System;
using ZalsaRen.Common.Zip;
using System.Configuration;
using Ralbenex.WinNotaires.Data;
using System.Net;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using System.IO;
using System.Xml.XPath;
using System.Xml.Schema;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
using System.Windows;
using static Ralbenex.Common.LogWinnot.Log;
using Newtonsoft.Json;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
    public class FichierReferentiel
    {
        public static bool referentielARecuperer()
        {
            bool ret = true;
            string url = ConfigurationManager.AppSettings["ReferencielCasier"];
            if (!string.IsNullOrEmpty(url))
            {
                Uri uriWeb = new Uri(url);
                string path = @uriWeb.PathAndQuery;
                url = url.Replace(path, ""); // get rid of that
                url = url + "/api/refhistoriques?filtre=lra";

                uriWeb = new Uri(url);
                WebClient client = new System.Net.WebClient();

                var json = client.DownloadString(uriWeb);
                var data = JsonConvert.DeserializeObject(json);

                GlobalLogger.Info("Date du référentiel casier judiciaire par web");
            }

            return ret;
        }

        /// <summary>
        /// Méthode qui vérifie si le référential casier doit être récupéré et lance la récupération le cas échéant.
        /// </summary>
        /// <param name="forceMaj">Indique si la MAJ doit être faîte sans contrôler la fréquence définie par l'étude</param>
        /// <returns></returns>
        public static bool RecupererReferentielCJN(bool forceMaj)
        {
            return RecupererReferentielCJN(forceMaj, false);
        }

        /// <summary>
        /// Méthode qui vérifie si le référential casier doit être récupéré et lance la récupération le cas échéant.
        /// </summary>
        /// <param name="forceMaj">Indique si la MAJ doit être faîte sans contrôler la fréquence définie par l'étude</param>
        /// <param name="withMessage">Indique si le résultat doit être affiché à l'utilisateur</param>
        /// <returns></returns>
        public static bool RecupererReferentielCJN(bool forceMaj, bool withMessage)
        {
            bool isRecuperationExecuteAvecSucces = false;
            bool shouldEffectuerLaMAJ = false;

            GlobalLogger.Info("Récupération du référentiel casier judiciaire ? " + DateTime.Now.ToShortDateString());

            //la maj peut être forcé par l'utilisateur
            if (!forceMaj)
            {
                // On vérifie que la date du référentiel est antérieure à la date du jour
                if (DateTime.Now.Date > EtatcivilParam.Current.DateReferentielCasierJudiciaire)
                    shouldEffectuerLaMAJ = true;
            }
            else
            {
                shouldEffectuerLaMAJ = true;
            }

            if (shouldEffectuerLaMAJ)
            {
                isRecuperationExecuteAvecSucces = traitementReferentielCJN(withMessage);
            }

            if (withMessage & isRecuperationExecuteAvecSucces)
                System.Windows.MessageBox.Show("Réussite de la Mise à jour du Référentiel casier judiciaire.");
            else if (withMessage && !isRecuperationExecuteAvecSucces)
                System.Windows.MessageBox.Show("Echec de la mise à jour du référentiel casier judiciaire.");

            return isRecuperationExecuteAvecSucces;
        }

        /// <summary>
        /// Méthode qui télécharge l'archive contenant le référentiel de Commune et la liste complléte des Pays
        /// </summary>
        /// <param name="withMessage"></param>
        /// <returns></returns>
        private static bool traitementReferentielCJN(bool withMessage)
        {
            bool traitementOk = false;

            // Téléchargement du fichier contenant le référentiel
            string referentielTarGzFullPathName;

            if (TelechargerArchivePaysCommune(out referentielTarGzFullPathName))
            {
                GlobalLogger.Info("Téléchargement du référentiel casier judiciaire");
                // Unzip des 2 fichiers dans le répertoire temporaire de Winnot.ini
                try
                {
                    ZipHelper.ExtractFileFromTarGz(referentielTarGzFullPathName, ParametresIni.RepertoireTemporaire);
                    traitementOk = true;
                    GlobalLogger.Info("Extraction du référentiel casier judiciaire");
                    try
                    {
                        File.Delete(referentielTarGzFullPathName);
                    }
                    catch { }
                }
                catch (Exception)
                {}
            }

            if (traitementOk)
            {
                traitementOk = false;
                // Récupérer le fichier Referentiel/*Commune* on peut ainsi se passer de son nom actuel
                string[] listeNomFichierCommune = Directory.GetFiles(ParametresIni.RepertoireTemporaire, @"*Commune*.json", SearchOption.TopDirectoryOnly);

                if (listeNomFichierCommune.Length != 0)
                {
                    var stocklistecommune = CollectionCommuneCasier.LoadFromJSonFile(listeNomFichierCommune[0]);
                    if (stocklistecommune != null && stocklistecommune.Count > 0 && !string.IsNullOrEmpty(stocklistecommune[0].rcCodeReg))
                    {
                        if (CollectionCommuneCasier.ListToXml(stocklistecommune))
                        {
                            GlobalLogger.Info("Liste XML commune créée du référentiel casier judiciaire");
                            traitementOk = true;
                        }
                    }
                    // Suppression du fichier pour toujours prendre le dernier en votre
                    try
                    {
                        File.Delete(listeNomFichierCommune[0]);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (traitementOk)
                {
                    traitementOk = false;
                    // Récupérer le fichier Referentiel/*Pays* on peut ainsi se passer de son nom actuel
                    listeNomFichierCommune = Directory.GetFiles(ParametresIni.RepertoireTemporaire, @"*Pays*.json", SearchOption.TopDirectoryOnly);

                    if (listeNomFichierCommune.Length != 0)
                    {
                            var stocklisteCP = CollectionPaysCasier.LoadFromJSonFile(listeNomFichierCommune[0]);
                            if (stocklisteCP != null && stocklisteCP.Count > 0 && !string.IsNullOrEmpty(stocklisteCP[0].rpCode))
                            {
                                if (CollectionPaysCasier.ListToXml(stocklisteCP))
                                {
                                    GlobalLogger.Info("Liste XML pays créée du référentiel casier judiciaire");
                                    traitementOk = true;
                                }
                            }
                        // Suppression du fichier pour toujours prendre le dernier en votre
                        try
                        {
                            File.Delete(listeNomFichierCommune[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Traitement maj à la date en cours
                if (traitementOk)
                {
                    EtatcivilParam.Current.DateReferentielCasierJudiciaire = DateTime.Now.Date;

                    EtatcivilParam.Current.Save();
                    GlobalLogger.Info("Maj de la date du référentiel casier judiciaire");
                }
            }

            return traitementOk;
        }

        /// <summary>
        /// Méthode qui télécharge le fichier REF-LRA.tar.gz contenant le fichier Pays et Commune
        /// </summary>
        /// <param name="nomFichierRetour"> le chemin complet du fichier téléchargé </param>
        /// <returns></returns>
        public static bool TelechargerArchivePaysCommune(out string nomFichierRetour) 
        {
            bool fichierRecupereAvecSucces = false;
            string urlFichier = ConfigurationManager.AppSettings["ReferencielCasier"];
            string nomFichierReferentiel = string.Empty;
            nomFichierReferentiel = "REF-LRA.tar.gz";
            if (string.IsNullOrEmpty(urlFichier))
                urlFichier = @"http://production.casierjudiciaire.ws-referentiels.real.notaires.fr/download/" + nomFichierReferentiel;

            string urlOk = @Path.GetFileName(urlFichier);
            if (string.IsNullOrEmpty(urlOk))
            {
                urlOk = @"REF-LRA.tar.gz";
            }

            string fileFullPathName = Path.Combine(ParametresIni.RepertoireTemporaire, urlOk);
            nomFichierRetour = fileFullPathName;
            try
            {
                // Suppression du fichier si existant
                System.IO.File.Delete(fileFullPathName);

                Uri uriWeb = new Uri(urlFichier);
                WebClient client = new System.Net.WebClient();
                client.DownloadFile(uriWeb, fileFullPathName);
                GlobalLogger.Info("Téléchargement du référentiel casier judiciaire");
            }
            catch (Exception thrown)
            {
                ExceptionLogger.Info("Echec du Téléchargement du référentiel casier judiciaire (DownloadFile) ", thrown);
            }
            finally
            {
                if (File.Exists(fileFullPathName))
                    fichierRecupereAvecSucces = true;
            }

            return fichierRecupereAvecSucces;
        }
    }
}
