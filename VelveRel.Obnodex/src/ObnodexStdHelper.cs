/*
 * Builds the shared configuration from a local ini file and the given database credentials, then
 * creates the search, document and person helpers on top of it. Connect checks the login against
 * the user table. On a platform other than Windows, or when neither ini location exists, the
 * constructor returns early. Configuration and every helper are then null, and Connect returns
 * false through its catch. GED stays enabled only when the ini gives a server address that can be
 * parsed.
 */
using IniParser;
using IniParser.Model;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using VelveRel.Obnodex.Models;

namespace VelveRel.Obnodex
{
    public class ObnodexStdHelper
    {
        private ILogger logger;

        public ObnodexConfig Configuration { get; set; }

        public ObnodexSearchHelper Search { get; set; }

        public ObnodexDocumentHelper Documents { get; }

        public ObnodexPersonHelper Persons { get; set; }
        
        public ObnodexStdHelper(ILoggerFactory factory, string login, string password)
        {
            logger = factory.CreateLogger<ObnodexStdHelper>();

            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            // The ini in the user's application data folder is tried first, and the one in the
            // Windows folder second.
            var xpertwinfilePath = Path.Combine(
                                      Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                                      "Ralbenex",
                                      "OBNODEX",
                                      "Xpertwin.ini");

            if (!File.Exists(xpertwinfilePath))
                xpertwinfilePath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Windows), "Xpertwin.ini");

            if (!File.Exists(xpertwinfilePath))
            {
                logger.LogError("Unable to find xpertwin.ini either in appdata or in c:\\windows");
                return;
            }

            FileIniDataParser fileIniData = new FileIniDataParser();
            IniData parsedData = fileIniData.ReadFile(xpertwinfilePath);

            // IsGedOnline is true only for the exact value "1". The login and password come from
            // the caller, not from the ini.
            Configuration = new ObnodexConfig { ServerName = parsedData["BASE"]["NomServeur"], DatabaseName = parsedData["BASE"]["NomBase"], IsGedOnline = parsedData["VIEWPARAM"]["GedOnLineOK"] == "1", PathCourriers = parsedData["REPERT"]["REPCOU"], PathActes = parsedData["REPERT"]["REPACTES"], DbLogin = login, DbPassword = password };

            if(Configuration.IsGedOnline == true)
            {
                if(!string.IsNullOrWhiteSpace(parsedData["GEDONLINE"]["URL_SERVEUR"]))
                {
                    var url = parsedData["GEDONLINE"]["URL_SERVEUR"];
                    url = url.Replace("\\", "/");

                    if (Uri.TryCreate(url, UriKind.Absolute, out var resultUrl))
                        Configuration.GedServerName = resultUrl.Host;
                    else
                        logger.LogWarning("Impossible de lire l'adresse du serveur GED. GedOnline sera considéré comme désactivé. " + url);
                }
                else
                    logger.LogWarning("GedOnline marqué comme Ok, mais pas d'adresse de serveur. GedOnline sera considéré comme désactivé");

                // Both warning paths leave GedServerName empty, so the flag is cleared once here
                // instead of in each branch.
                if (string.IsNullOrWhiteSpace(Configuration.GedServerName))
                    Configuration.IsGedOnline = false;

            }

            // The same Configuration object goes to all three helpers. Search gets this class's
            // logger, while Documents builds its own from the factory.
            Search = new ObnodexSearchHelper(Configuration, logger);

            Documents = new ObnodexDocumentHelper(Configuration, factory);

            Persons = new ObnodexPersonHelper(Configuration);

        }

        /// <summary>
        /// Returns true only when a UTILISATEUR row is found for DbLogin and that user is neither
        /// disabled nor locked. Any exception is logged and gives false.
        /// </summary>
        public bool Connect()
        {
            logger.LogDebug("Searching user for login " + Configuration?.DbLogin);
            try
            {
                UTILISATEUR user = SqlHelper.Get<UTILISATEUR>(Configuration, Configuration.DbLogin);

                if (user == null)
                {
                    logger.LogError("no user found for login " + Configuration.DbLogin);
                    return false;
                }

                if (user.DESACTIVE)
                {
                    logger.LogError("found user is disabled");
                    return false;
                }

                if (user.VERROUILLE)
                {
                    logger.LogError("found user is locked");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {

                logger.LogError(ex,"Erreur de connection avec les identifiants fournis");
                return false;

            }
        }

    }
}
