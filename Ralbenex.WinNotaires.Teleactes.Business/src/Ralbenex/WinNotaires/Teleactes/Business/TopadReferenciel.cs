/*
 * Fetches one of three reference XML files over HTTP from a configured base URL, or a built-in
 * default when none is set, validates it against a schema and stores it in a TopadRef folder under
 * the data directory. It also maps the same table keys to their local file paths. Both methods
 * switch on the same three keys and share the file-name constants, so adding a table means
 * changing both switches.
 */
using System;
using System.Net;
using System.Xml;
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.Common.Tools.IO;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using System.Configuration;
using System.IO;

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    public class TopadReferenciel
    {
        /// <summary>
        /// Each name is used both as the suffix appended to the base URL and as the local file
        /// name.
        /// </summary>
        private const string NomFichierReferentielCommunes = "fichierCommunes.xml";
        private const string NomFichierReferentielPays = "fichierPays.xml";
        private const string NomFichierReferentielSPF = "fichierServices.xml";

        /// <summary>
        /// Returns true only when the download, XML load and schema validation all succeed; any
        /// exception is logged and yields false.
        /// </summary>
        public static bool MajReferentiel(string table)
        {
            GlobalLogger.Info("lancement de la maj du référentiel Topad pour " + table);
            var xmlOk = true;

            //Récupération Url dans le AppSettings
            var url = ConfigurationManager.AppSettings["ReferencielTopad"];
            if (string.IsNullOrEmpty(url))
            {
                GlobalLogger.Info("MajReferenciel Echec lecture de l'Url parametré => passage sur 'url par défaut");
                url = @"http://referentiel.example/referentielDGFIP/";
            }

            // This folder path is computed the same way in GetNomReferentiel, so both methods
            // point at the same files.
            string pathFichierTopad = Path.Combine(ParametresIni.RepertoireDesDonnees, "TopadRef");
            GlobalLogger.Info("Adresse du referenciel Topad " + url);
            var urlfile = string.Empty;
            var xmlFile = string.Empty;
            try
            {
                Directories.CreateDirectoryIfNotExist(pathFichierTopad, false);
                // With an unknown table key, urlfile stays empty, so the Uri constructor throws;
                // the catch logs it and the method returns false.
                switch (table)
                {
                    case "fichierCommunes":
                        // The base URL and the file name are joined by plain concatenation, so the
                        // configured value needs a trailing slash; for example
                        // ".../referentielDGFIP/" plus "fichierCommunes.xml".
                        urlfile = url + NomFichierReferentielCommunes;
                        xmlFile = Path.Combine(pathFichierTopad, NomFichierReferentielCommunes);
                        break;
                    case "fichierPays":
                        urlfile = url + NomFichierReferentielPays;
                        xmlFile = Path.Combine(pathFichierTopad, NomFichierReferentielPays);
                        break;
                    case "fichierServices":
                        urlfile = url + NomFichierReferentielSPF;
                        xmlFile = Path.Combine(pathFichierTopad, NomFichierReferentielSPF);
                        break;
                }

                var uri = new Uri(urlfile);
                var xmlFileTemp = xmlFile + ".tmp";
                using (var client = new WebClient())
                {

                    // Downloads to a temporary file first, so the copy on disk is only
                    // replaced once validation succeeds.
                    client.DownloadFile(uri, xmlFileTemp);
                }
                var fichierXmlReferentiel = new XmlDocument();
                // Malformed XML makes Load throw, which sends control to the catch and returns
                // false.
                fichierXmlReferentiel.Load(xmlFileTemp);
                var listMessageErreur = XMLHelper.ValidateWithSchemaReferentielTopad(fichierXmlReferentiel);

                // Only the first validation message is logged; the existing local file is kept
                // when validation fails.
                if (listMessageErreur.Count > 0)
                {
                    GlobalLogger.Info("Erreur de validation lors de la Mise à jour du référentiel Topad effectuée pour " + table + "avec l' erreur :" + listMessageErreur[0]);
                    xmlOk = false;
                }
                else
                {
                    // The overwrite flag replaces any earlier copy of the file.
                    File.Copy(xmlFileTemp, xmlFile, true);
                }
                // The temporary file is removed whether validation passed or failed.
                File.Delete(xmlFileTemp);
                GlobalLogger.Info("Mise à jour du référentiel Topad effectuée pour " + table);
            }
            catch (Exception e)
            {
                ExceptionLogger.Info("Erreur lors de la récupération du référenciel Topad : " + table, e);
                xmlOk = false;
            }
            return xmlOk;
        }

        /// <summary>
        /// Only builds the path and does not check that the file exists; an unknown key returns an
        /// empty string.
        /// </summary>
        public static string GetNomReferentiel(string table)
        {
            string pathFichierTopad = Path.Combine(ParametresIni.RepertoireDesDonnees, "TopadRef");
            string xmlFile = string.Empty;

            switch (table)
            {
                case "fichierCommunes":
                    xmlFile = Path.Combine(pathFichierTopad, NomFichierReferentielCommunes);
                    break;
                case "fichierPays":
                    xmlFile = Path.Combine(pathFichierTopad, NomFichierReferentielPays);
                    break;
                case "fichierServices":
                    xmlFile = Path.Combine(pathFichierTopad, NomFichierReferentielSPF);
                    break;
            }
            return xmlFile;
        }
    }
}
