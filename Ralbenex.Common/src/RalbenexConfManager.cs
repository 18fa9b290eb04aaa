/*
 * Reads and writes connection strings, app settings and a plugin section from one of three
 * configuration sources: an explicitly forced file, the managed configuration (web or desktop .NET
 * host), or the configuration opened from the executable's path for other hosts. Each accessor
 * chooses its source the same way: forced file first, then IsManagedModule decides between managed
 * and Win32. Connection strings are copied once into a cached dictionary, and each value returned
 * by GetConnectionString passes through ProcessConnectionString. That step resolves "?plugin"
 * markers for server and database, decrypts marked passwords and can redirect to a GlobalConf
 * entry. Callers that change the forced file should call ViderCaches so the dictionary is rebuilt
 * from the new source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.IO;
using System.Web.Configuration;
using System.Web;
using System.Reflection;
using Ralbenex.Common.Text;

namespace Ralbenex.Common
{
    public static class RalbenexConfManager
    {
        /// <summary>
        /// Cache of name-to-connection-string pairs, filled on the first read of ConnectionStrings
        /// and cleared only by ViderCaches; null means not yet built.
        /// </summary>
        private static Dictionary<string, string> _connectionStrings = null;
        /// <summary>
        /// Tri-state: null until host detection has run once, then it holds that result for the
        /// rest of the process.
        /// </summary>
        private static bool? _isManagedModule = null;

        /// <summary>
        /// Configuration opened from the executable's path, opened on first use and kept so later
        /// Save calls write to the same file.
        /// </summary>
        private static Configuration _win32Config = null;
        /// <summary>
        /// Managed configuration opened on first use; it is written by the setters and read by
        /// GetAppSetting when ConfigurationManager.AppSettings lacks a key.
        /// </summary>
        private static Configuration _managedConfig = null;

        /// <summary>
        /// When not null it takes precedence over every other source in all accessors; set by
        /// ForcerCheminAssemblyAConfigurer and cleared by ReinitialiserCheminAssemblyAConfigurer.
        /// </summary>
        private static Configuration _forcedConfigFile = null;

        #region Propriétés

        #region IsManagedModule
        private static bool IsManagedModule
        {
            get
            {
                try
                {
                    // The checks are evaluated only once, so a later change of host context does
                    // not alter the answer.
                    if (!_isManagedModule.HasValue)
                    {
                        // An entry assembly, a live HTTP context, or a process matching a known
                        // web server, test runner or desktop host counts as managed. Executable
                        // file names are compared case-insensitively. Process names are lowered
                        // and matched by prefix, so "vstest.console" and "vstest.executionengine"
                        // both match.
                        _isManagedModule = Assembly.GetEntryAssembly() != null ||
                                           Log.HttpContextNotNull ||
                                           string.Compare(Path.GetFileName(System.Windows.Forms.Application.ExecutablePath), "webdev.webserver.exe", true) == 0 ||
                                           string.Compare(Path.GetFileName(System.Windows.Forms.Application.ExecutablePath), "w3wp.exe", true) == 0 ||
                                           System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower().StartsWith("qtagent") ||
                                           System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower().StartsWith("vstest") ||
                                           System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower().StartsWith("te.processhost") ||
                                           System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower().StartsWith("iisexpress") ||
                                           string.Compare(Path.GetFileName(System.Windows.Forms.Application.ExecutablePath), "winword.exe", true) == 0 ||
                                           string.Compare(Path.GetFileName(System.Windows.Forms.Application.ExecutablePath), "excel.exe", true) == 0 ||
                                           string.Compare(Path.GetFileName(System.Windows.Forms.Application.ExecutablePath), "outlook.exe", true) == 0;
                    }

                    return _isManagedModule.Value;
                }
                catch (Exception exc)
                {
                    // Failures are wrapped, and because the field stays null the next read retries
                    // the detection.
                    throw new Exception("Erreur lors de la détermination du caractère managé ou non de l'application", exc);
                }
            }
        }
        #endregion

        #region Win32Config
        private static Configuration Win32Config
        {
            get
            {
                try
                {
                    if (_win32Config == null)
                    {
                        // OpenExeConfiguration with a path reads "<path>.config"; the resulting
                        // object is cached for both reads and writes.
                        _win32Config = ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
                    }

                    return _win32Config;
                }
                catch (Exception exc)
                {
                    throw new Exception("Erreur lors du fichier de configuration de l'application Win32", exc);
                }
            }
        }
        #endregion

        #region ManagedConfig
        private static Configuration ManagedConfig
        {
            get
            {
                try
                {
                    if (_managedConfig == null)
                    {
                        // Opened once here, whereas ApplicationConfiguration calls
                        // GetManagedConfiguration directly and gets a separate instance each time.
                        _managedConfig = GetManagedConfiguration();
                    }

                    return _managedConfig;
                }
                catch (Exception exc)
                {
                    throw new Exception("Erreur lors du fichier de configuration de l'application managée", exc);
                }
            }
        }
        #endregion

        #region ConnectionStrings
        private static Dictionary<string, string> ConnectionStrings
        {
            get
            {
                try
                {
                    // The dictionary is filled from a single source chosen at first use; forcing a
                    // file afterwards has no effect here until ViderCaches clears it.
                    if (_connectionStrings == null)
                    {
                        Dictionary<string, string> connectionStrings = new Dictionary<string, string>();

                        if (_forcedConfigFile != null)
                        {
                            foreach (ConnectionStringSettings css in _forcedConfigFile.ConnectionStrings.ConnectionStrings)
                            {
                                // Dictionary.Add throws on a repeated name, so a duplicate entry
                                // in the source makes the whole read fail with the wrapping
                                // exception below.
                                connectionStrings.Add(css.Name, css.ConnectionString);
                            }
                        }
                        else
                        {
                            // Managed hosts read through ConfigurationManager, which reflects the
                            // application configuration already loaded, instead of an opened
                            // Configuration object.
                            if (IsManagedModule)
                            {
                                // cas d'une application managée

                                foreach (ConnectionStringSettings css in ConfigurationManager.ConnectionStrings)
                                {
                                    connectionStrings.Add(css.Name, css.ConnectionString);
                                }
                            }
                            else
                            {
                                // cas d'une application Win32

                                if (Win32Config != null)
                                {
                                    // Win32 hosts read the entries of the file opened from the
                                    // executable path.
                                    foreach (ConnectionStringSettings css in Win32Config.ConnectionStrings.ConnectionStrings)
                                    {
                                        connectionStrings.Add(css.Name, css.ConnectionString);
                                    }
                                }
                            }
                        }
                        // Assigned only after all entries are copied, so a failure midway leaves
                        // the cache null and the next call starts over.
                        _connectionStrings = connectionStrings;
                    }

                    return _connectionStrings;
                }
                catch (Exception exc)
                {
                    // The message embeds the host-detection result, which concatenates as empty
                    // when detection has not completed.
                    throw new Exception("Erreur lors de la récupération de la collection des chaines de connexion. IsManagedApp vaut \"" + _isManagedModule + "\"", exc);
                }
            }
        }
        #endregion

        #region ApplicationConfigFilePath
        public static string ApplicationConfigFilePath
        {
            get
            {
                Configuration conf = null;

                if (_forcedConfigFile != null)
                {
                    conf = _forcedConfigFile;
                }
                else
                {
                    if (IsManagedModule)
                    {
                        // For managed hosts the path comes from the AppDomain setup rather than
                        // from an opened Configuration, so nothing is opened on this branch.
                        return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                    }

                    conf = Win32Config;
                }

                if (conf != null)
                {
                    return conf.FilePath;
                }

                // Null only when no configuration object was available for the chosen source.
                return null;
            }
        }
        #endregion

        #region ApplicationConfiguration
        public static Configuration ApplicationConfiguration
        {
            get
            {
                if (_forcedConfigFile != null)
                {
                    return _forcedConfigFile;
                }
                else if (IsManagedModule)
                {
                    // Each call opens a new Configuration, separate from the cached one that
                    // SetAppSetting and SetConnectionString write through.
                    return GetManagedConfiguration();
                }

                return Win32Config;
            }
        }
        #endregion

        #region GetManagedConfiguration
        /// <summary>
        /// Méthode centralisée de récupération de la configuration managée.
        /// </summary>
        /// <returns></returns>
        private static Configuration GetManagedConfiguration()
        {
            // An HTTP context selects the web configuration at the application's virtual root;
            // otherwise the desktop configuration file is used.
            if (Log.HttpContextNotNull)
            {
                // cas d'une application Web

                return WebConfigurationManager.OpenWebConfiguration(HttpRuntime.AppDomainAppVirtualPath);
            }
            else
            {
                // cas d'une application Thick Client managée

                if (File.Exists(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile))
                {
                    string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

                    // OpenExeConfiguration(string) appends ".config" itself, so the suffix is
                    // removed first: "C:\App\Tool.exe.config" becomes "C:\App\Tool.exe" after
                    // dropping 7 characters, the length of ".config".
                    if (configFile.EndsWith(".config", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // On enlève le suffixe .config
                        configFile = configFile.Substring(0, configFile.Length - 7);
                    }

                    return ConfigurationManager.OpenExeConfiguration(configFile);
                }
                else
                {
                    // When the domain's configuration file does not exist, the current
                    // executable's configuration is opened without user-level overrides.
                    return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
            }
        }
        #endregion

        #region Forcer(chemin fichier de conf)
        /// <summary>
        /// Méthode permettant de forcer le fichier de configuration à prendre en compte.
        /// Cette méthode est surtout utile en mode Windows Service.
        /// </summary>
        /// <param name="assemblyPath"></param>
        public static void ForcerCheminAssemblyAConfigurer(string assemblyPath)
        {
            // Only the configuration source changes; the connection-string cache keeps whatever it
            // already loaded until ViderCaches is called.
            _forcedConfigFile = ConfigurationManager.OpenExeConfiguration(assemblyPath);
        }
        #endregion

        #region Reintialiser(chemin fichier de conf)
        /// <summary>
        /// Méthode permettant de réinitialiser le forçage du fichier de configuration à prendre en compte.
        /// </summary>
        public static void ReinitialiserCheminAssemblyAConfigurer()
        {
            // After the reset, accessors fall back to host detection, while cached connection
            // strings are still kept until ViderCaches.
            _forcedConfigFile = null;
        }
        #endregion

        #endregion

        #region Méthodes

        #region Méthodes publiques

        #region GetConnectionString
        public static ConnectionStringSettings GetConnectionString(string connectionStringName, bool tryRalbenexCommonDataConnectionString)
        {
            try
            {
                // Lookups use the dictionary's default comparer, so names match case-sensitively.
                // The value goes through ProcessConnectionString, so callers receive resolved
                // server, database and password values rather than raw markers. No provider name
                // is set on the returned settings.
                if (ConnectionStrings.ContainsKey(connectionStringName))
                {
                    return new ConnectionStringSettings(connectionStringName, ProcessConnectionString(ConnectionStrings[connectionStringName]));
                }
                else if (tryRalbenexCommonDataConnectionString)
                {
                    // la chaine de connexion n'a pas de clé exprimée font on tente une clé "Ralbenex.Common.Data"
                    if (connectionStringName.ToLower() != "ralbenex.common.data" && ConnectionStrings.ContainsKey("Ralbenex.Common.Data"))
                    {
                        // The fallback is skipped when the request already named it (compared
                        // case-insensitively), and the returned settings carry the fallback's
                        // name, not the requested one.
                        return new ConnectionStringSettings("Ralbenex.Common.Data", ProcessConnectionString(ConnectionStrings["Ralbenex.Common.Data"]));
                    }
                }

                // Null signals that neither the name nor the allowed fallback exists; exceptions
                // from processing are wrapped with the requested name.
                return null;
            }
            catch (Exception exc)
            {
                throw new Exception("Erreur lors de la récupération de la chaine de connexion \"" + connectionStringName + "\".", exc);
            }
        }
        #endregion

        #region SetConnectionString
        public static void SetConnectionString(string connectionStringName, string connectionString)
        {
            // This overload always persists the change to the configuration file.
            SetConnectionString(connectionStringName, connectionString, true);
        }

        public static void SetConnectionString(string connectionStringName, string connectionString, bool save)
        {
            try
            {
                // The cached dictionary is updated first, so GetConnectionString sees the new
                // value even when save is false; in that case the change lasts only until
                // ViderCaches.
                if (!ConnectionStrings.ContainsKey(connectionStringName))
                {
                    ConnectionStrings.Add(connectionStringName, connectionString);
                }
                else
                {
                    ConnectionStrings[connectionStringName] = connectionString;
                }

                if (save)
                {
                    // The target file is chosen like in the other accessors: forced file, then
                    // managed, then Win32.
                    Configuration conf = null;

                    if (_forcedConfigFile != null)
                    {
                        conf = _forcedConfigFile;
                    }
                    else
                    {
                        if (IsManagedModule)
                        {
                            conf = ManagedConfig;
                        }
                        else
                        {
                            conf = Win32Config;
                        }
                    }

                    // The indexer returns null for a missing name, which decides between updating
                    // the entry and adding it.
                    if (conf.ConnectionStrings.ConnectionStrings[connectionStringName] != null)
                    {
                        conf.ConnectionStrings.ConnectionStrings[connectionStringName].ConnectionString = connectionString;
                    }
                    else
                    {
                        conf.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(connectionStringName, connectionString));
                    }
                    // Save writes to the file the chosen Configuration was opened from.
                    conf.Save();

                    // Refreshing makes ConfigurationManager reread the section on its next access,
                    // so a rebuild after ViderCaches in a managed host picks up the saved value.
                    ConfigurationManager.RefreshSection("connectionStrings");
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Erreur lors du remplacement de la valeur de la chaine de connexion \"" + connectionStringName + "\".", exc);
            }
        }
        #endregion

        #region GetAppSetting
        public static string GetAppSetting(string appSettingName)
        {
            try
            {
                Configuration conf = null;

                if (_forcedConfigFile != null)
                {
                    conf = _forcedConfigFile;
                }
                else
                {
                    // Without a forced file, the process's loaded appSettings are tried first; an
                    // opened configuration is consulted only when the key is absent there.
                    if (ConfigurationManager.AppSettings[appSettingName] != null)
                    {
                        return ConfigurationManager.AppSettings[appSettingName];
                    }
                    else
                    {
                        if (IsManagedModule)
                        {
                            conf = ManagedConfig;
                        }
                        else
                        {
                            conf = Win32Config;
                        }
                    }
                }

                // Reached with a forced file, or after the loaded appSettings had no such key.
                if (conf.AppSettings.Settings[appSettingName] != null)
                {
                    return conf.AppSettings.Settings[appSettingName].Value;
                }

                return null;
            }
            catch (Exception)
            {
                // Any failure, including an unavailable configuration, is reported as null, the
                // same as an absent key.
                return null;
            }
        }
        #endregion

        #region SetAppSetting
        public static void SetAppSetting(string appSettingName, string appSettingValue)
        {
            try
            {
                Configuration conf = null;

                if (_forcedConfigFile != null)
                {
                    conf = _forcedConfigFile;
                }
                else if (IsManagedModule)
                {
                    conf = ManagedConfig;
                }
                else
                {
                    conf = Win32Config;
                }

                // Update or add is decided by whether the key already exists in the chosen file.
                if (conf.AppSettings.Settings[appSettingName] != null)
                {
                    conf.AppSettings.Settings[appSettingName].Value = appSettingValue;
                }
                else
                {
                    conf.AppSettings.Settings.Add(appSettingName, appSettingValue);
                }
                conf.Save();

                // Lets the next ConfigurationManager.AppSettings read, which GetAppSetting tries
                // first, see the saved value.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception exc)
            {
                throw new Exception("Erreur lors de l'écriture dans les AppSettings", exc);
            }
        }
        #endregion

        #region GetPluginsSection
        public static AppSettingsSection GetPluginsSection()
        {
            try
            {
                if (_forcedConfigFile != null)
                {
                    // The "as" cast yields null both when the section is missing and when it is
                    // not an AppSettingsSection.
                    return _forcedConfigFile.GetSection("pluginsSection") as AppSettingsSection;
                }
                else if (IsManagedModule)
                {
                    return ManagedConfig.GetSection("pluginsSection") as AppSettingsSection;
                }
                else
                {
                    if (Win32Config.GetSection("pluginsSection") != null)
                    {
                        return Win32Config.GetSection("pluginsSection") as AppSettingsSection;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                // Errors are swallowed and reported as null, like a missing section.
                return null;
            }
        }
        #endregion

        #region DefinirCleCryptageMotDePasse
        public static void DefinirCleCryptageMotDePasse(byte[] cle)
        {
            // The array is stored by reference and becomes the key for both
            // CrypteMotDePasseChaineConnexion and the password decryption in
            // ProcessConnectionString, for strings processed afterwards.
            PWD_CHAINE_CONN_CRYPT_CLE = cle;
        }
        #endregion

        #region CrypteMotDePasseChaineConnexion
        public static string CrypteMotDePasseChaineConnexion(string passwordACrypter)
        {
            try
            {
                // To be recognised when read back, the result has to be stored in the Password
                // value prefixed with '§' or '?'.
                return CryptoUtil.CrypteSymetrique(passwordACrypter, PWD_CHAINE_CONN_CRYPT_CLE);
            }
            catch (Exception exc)
            {
                throw new Exception("Erreur lors du cryptage du mot de passe de chaine de connexion.", exc);
            }
        }
        #endregion

        #region ProcessConnectionString

        #region version Objet
        /// <summary>
        /// Point d'entrée banalisé permettant de gérer les connectionStringSetting provenant 
        /// des fichiers de configuration. Si le ConnectionString contient des plugins, on 
        /// les traite ici.
        /// </summary>
        /// <param name="connectionStringSettings"></param>
        /// <returns></returns>
        public static ConnectionStringSettings ProcessConnectionString(ConnectionStringSettings connectionStringSettings)
        {
            ConnectionStringSettings css = null;

            // A null input yields null; otherwise a new object keeps Name and ProviderName and
            // replaces only the connection string.
            if (connectionStringSettings != null)
            {
                css = new ConnectionStringSettings(
                    connectionStringSettings.Name,
                    ProcessConnectionString(connectionStringSettings.ConnectionString),
                    connectionStringSettings.ProviderName);
            }

            return css;
        }
        #endregion

        #region version string
        /// <summary>
        /// Point d'entrée banalisé permettant de gérer les chaines de connexion provenant 
        /// des fichiers de configuration. Si elle contient des plugins, on 
        /// les traite ici.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static string ProcessConnectionString(string connectionString)
        {
            try
            {
                // Null or empty strings come back unchanged without parsing.
                if (string.IsNullOrEmpty(connectionString))
                    return connectionString;

                #region Traitement de "Plugin"

                // On cherche les paramètres dont a besoin le composant Plugin
                // Il y a trois paramètres : le serveur, la base, le passwd
                string serveur = null,
                      database = null,
                      userId = null,
                      password = null,
                      globalconf = null;

                // Segments are split on ';' only, so a value containing ';', even quoted, is cut
                // into separate segments.
                string[] cssArray = connectionString.Split(';');

                for (int i = 0; i < cssArray.Length; i++)
                {
                    string p = cssArray[i];
                    // Braces are doubled before any rewriting so the final string.Format leaves
                    // literal braces in untouched segments intact.
                    cssArray[i] = p.Replace("{", "{{").Replace("}", "}}");
                    string key = null;
                    string keyForCompare = null;
                    string valeur = null;

                    if (!string.IsNullOrEmpty(p))
                    {
                        // Segments without '=' are kept as they are, with their braces doubled.
                        int pos = p.IndexOf('=');
                        if (pos != -1)
                        {
                            key = p.Substring(0, pos);
                            // Keys match after trimming and lowering, so " Data Source" and "DATA
                            // SOURCE" both hit, while the original spelling is kept in the
                            // rewritten segment; values are trimmed.
                            keyForCompare = key.Trim().ToLower();
                            valeur = p.Substring(pos + 1).Trim();

                            if (keyForCompare == "data source")
                            {
                                serveur = valeur;
                                // If a key appears twice, the last value wins and both segments
                                // get the same placeholder, so both receive the final value.
                                cssArray[i] = key + "={0}"; // permettra une fois le params trouvés, 
                                                            // l'obtention de la CSS finale avec le format String.Format( ... )
                            }
                            else if (keyForCompare == "initial catalog")
                            {
                                database = valeur;
                                cssArray[i] = key + "={1}";
                            }
                            else if (keyForCompare == "user id")
                            {
                                userId = valeur;
                                cssArray[i] = key + "={2}";
                            }
                            else if (keyForCompare == "password")
                            {
                                password = valeur;
                                cssArray[i] = key + "={3}";
                            }
                            else if (keyForCompare == "globalconf")
                            {
                                // The globalconf segment is only recorded, not rewritten, because
                                // a non-empty value leads to the early return below.
                                globalconf = valeur;
                            }
                        }
                    }
                }

                // Valeurs finales
                string serveurFinal = null;
                string databaseFinal = null;
                // User Id is never transformed, only reinserted through {2}.
                string userIdFinal = userId;
                string passwordFinal = null;

                // A GlobalConf key replaces the whole string: the value found under that key is
                // processed recursively, so it may itself hold plugin markers or another redirect.
                if (!string.IsNullOrEmpty(globalconf))
                {
                    return ProcessConnectionString(Ralbenex.Common.FileHandling.GlobalConf.GetValue(globalconf));
                }

                #region Serveur
                // A marked server has the form "?plugin:name?fallback" or "?plugin?fallback", with
                // index 7 being the character after "?plugin". Example: "?plugin:srvA?db01" asks
                // the proxy named "srvA" (index 8 up to the second '?', found at 12) and falls
                // back to "db01".
                if (!string.IsNullOrEmpty(serveur) && serveur.ToLower().StartsWith("?plugin"))
                {
                    Plugin.PluginProxy pluginProxy = null;

                    if (serveur[7] == ':')
                    {
                        pluginProxy = Plugin.PluginProxy.GetInstance(serveur.Substring(8, serveur.IndexOf('?', 1) - 8));
                    }
                    else if (serveur[7] == '?')
                    {
                        // Without a name, the proxy for the empty name is requested.
                        pluginProxy = Plugin.PluginProxy.GetInstance(string.Empty);
                    }

                    // A null Plugin on the proxy means no plugin answers, and the fallback after
                    // the second '?' is used.
                    if (pluginProxy.Plugin != null)
                    {
                        serveurFinal = pluginProxy.Plugin.ObtientNomServeurDonnees();
                    }

                    if (string.IsNullOrEmpty(serveurFinal))
                    {
                        // The fallback is everything after the second '?'; with "?plugin?db01"
                        // that is "db01". It is also used when the plugin returns an empty name.
                        serveurFinal = serveur.Substring(serveur.IndexOf('?', 1) + 1);
                    }
                }
                else
                {
                    // Unmarked values pass through unchanged, including null when no Data Source
                    // segment was present.
                    serveurFinal = serveur;
                }
                #endregion

                #region Database
                // The database value uses the same marker grammar and fallback rule as the server,
                // but the plugin is asked for a database name.
                if (!string.IsNullOrEmpty(database) && database.ToLower().StartsWith("?plugin"))
                {
                    Plugin.PluginProxy pluginProxy = null;

                    if (database[7] == ':')
                    {
                        pluginProxy = Plugin.PluginProxy.GetInstance(database.Substring(8, database.IndexOf('?', 1) - 8));
                    }
                    else if (database[7] == '?')
                    {
                        pluginProxy = Plugin.PluginProxy.GetInstance(string.Empty);
                    }

                    if (pluginProxy.Plugin != null)
                    {
                        databaseFinal = pluginProxy.Plugin.ObtientNomBaseDonnees();
                    }

                    if (string.IsNullOrEmpty(databaseFinal))
                    {
                        // Example: "?plugin:srvA?Sales" yields "Sales" when the plugin returns
                        // null or empty.
                        databaseFinal = database.Substring(database.IndexOf('?', 1) + 1);
                    }
                }
                else
                {
                    databaseFinal = database;
                }
                #endregion

                #region Password
                // A leading '§' or '?' marks an encrypted password; the marker is dropped and the
                // rest is decrypted with the key set by DefinirCleCryptageMotDePasse, so "§abc"
                // decrypts "abc".
                if (!string.IsNullOrEmpty(password) && (password[0] == '§'  // password crypté
                                                        || password[0] == '?'))
                {
                    passwordFinal = DecrypteMotDePasseChaineConnexion(password.Substring(1));
                }
                else
                {
                    // Unmarked passwords go through as written.
                    passwordFinal = password;
                }

                #endregion

                #endregion

                // Each rewritten segment now holds a placeholder such as "Data Source={0}", so
                // joining with ';' and formatting restores the original key spelling around the
                // resolved values. Example: "Data Source=?plugin?srv1;Initial Catalog=db;User
                // Id=u;Password=§x" becomes "Data Source={0};Initial Catalog={1};User
                // Id={2};Password={3}". Segments left untouched have their '{' and '}' doubled, so
                // string.Format gives them back as they were.
                return string.Format(string.Join(";", cssArray), serveurFinal, databaseFinal, userIdFinal, passwordFinal);
            }
            catch (Exception exc)
            {
                // Failures in parsing, plugin lookup, GlobalConf lookup or decryption are all
                // wrapped, with the input string in the message.
                throw new Exception("Erreur dans le traitement de la chaine de connexion \"" + connectionString + "\"", exc);
            }
        }
        #endregion

        #endregion

        #region ViderCaches()
        public static void ViderCaches()
        {
            // Only the connection-string cache is cleared; the opened Win32 and managed
            // configurations, the forced file and the host-detection result are kept.
            _connectionStrings = null;
        }
        #endregion ViderCaches()
        #endregion

        #region Méthodes privées

        #region - constantes

        /// <summary>
        /// Key shared by both CryptoUtil calls; DefinirCleCryptageMotDePasse replaces the whole
        /// array, and any length passed there is used as given.
        /// </summary>
        private static byte[] PWD_CHAINE_CONN_CRYPT_CLE = new byte[32];

        private const string OperationImpossibleACauseDuTypeApplication = "Cette opération est impossible à cause du type de l'application. Cette application peut être un service WCF par exemple.";
        #endregion

        #region - Mdp

        #region DecrypteMotDePasseChaineConnexion
        private static string DecrypteMotDePasseChaineConnexion(string passwordCrypte)
        {
            try
            {
                // Receives the password with its '§' or '?' marker already removed by
                // ProcessConnectionString.
                return CryptoUtil.DecrytpeSymetrique(passwordCrypte, PWD_CHAINE_CONN_CRYPT_CLE);
            }
            catch (Exception exc)
            {
                throw new Exception("Erreur lors du décryptage du mot de passe de chaine de connexion.", exc);
            }
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
