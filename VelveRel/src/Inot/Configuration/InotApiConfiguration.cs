/*
 * Static settings for the API layer: a per-user configuration folder under the roaming
 * application-data directory, the file names inside it, the current user and a stored connection
 * string. GetHostName first asks LocalContextService for a server address from the registry. If
 * that is null or empty, it reads a key/value file in the configuration folder. It returns only
 * the host part of whichever address it finds.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using VelveRel.Tools;
using VelveRel.Configuration;
using VelveRel.Inot.Services;

namespace VelveRel.Inot.Configuration
{
    public class InotApiConfiguration : ApiConfiguration
    {
        private const string
            USER_LOCAL_CONFIG_DIRECTORY_RELATIVE_PATH = @"CyteNor\Plugins\i-Not\Config";

        internal const string SERVER_SAN_OFFICE_RELATIVE_PATH = @"10000100";
        private const string REGISTRY_DB_CNX_STRING = "DbConnectionString";

        /// <summary>
        /// Resolved once, when the type is first initialised; it is not re-read afterwards.
        /// </summary>
        private static readonly string ROOT_LOCAL_CONFIGURATION_DIRECTORY_PATH =
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        private static JokerValueList _valuesJokers = null;

        private static string _dbConnectionString = null;

        public static bool Bits { get; set; } = false;


        internal static string LocalConfigurationDirectoryPath
        {
            get
            {
                return Path.Combine(ROOT_LOCAL_CONFIGURATION_DIRECTORY_PATH,
                    USER_LOCAL_CONFIG_DIRECTORY_RELATIVE_PATH);
            }
        }

        public static string UserName { get; set; }
        public static uint UserId { get; set; }

        internal static class ConfigurationFileName
        {
            public const string CONSTANTS_PROPERTIES_ETUDE = @"Constants.Properties.Etude";
            public const string USER_CONTEXT = @"Context.xml";
            public const string ALIAS_SERVER = @"Alias.xml";
        }

        /// <summary>
        /// A plain accessor over _dbConnectionString, which starts as null and is changed only
        /// through this setter.
        /// </summary>
        internal static string DbConnectionString
        {
            get { return _dbConnectionString; }
            set { _dbConnectionString = value; }
        }

        public static string GetHostName()
        {
           
            // Tenter avec la regitry
            string serverUrl = LocalContextService.LoadServerUrlFromRegistry();

            // Sinon tenter avec le constant properties
            if (string.IsNullOrEmpty(serverUrl))
            {
                // Fallback: the file sits directly in LocalConfigurationDirectoryPath. If it is
                // missing, serverUrl stays empty and the method returns an empty string.
                var consPropPath = Path.Combine(LocalConfigurationDirectoryPath,
                    ConfigurationFileName.CONSTANTS_PROPERTIES_ETUDE);

                if (File.Exists(consPropPath))
                {
                    var dic = KeyValueFileHelper.LoadKeyValuefile(consPropPath);
                    // The key match is exact and case-sensitive. If several entries share the key,
                    // the first one wins; no match yields null.
                    serverUrl = dic.Where(k => k.Key == "WebServiceSiteAddress").Select(k => k.Value).FirstOrDefault();
                }
            }

            // Uri needs an absolute address, so a relative or malformed value from either source
            // throws UriFormatException here instead of giving an empty result. The scheme, port
            // and path are dropped.
            if (string.IsNullOrEmpty(serverUrl)) return string.Empty;
            var uri = new Uri(serverUrl);
            return uri.Host;
        }

        internal static string GetLocalConfigurationFilePath(string fileName)
        {
            return Path.Combine(LocalConfigurationDirectoryPath, fileName);
        }
    }
}
