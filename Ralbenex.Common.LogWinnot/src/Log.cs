/*
 * Configures log4net from an XML config file found next to the executing assembly, or for the
 * Outlook path from a folder read from the current user's registry. It can then redirect every
 * file appender to a new path, and it exposes named loggers as nested static classes. InitLog or
 * InitLogForOutlook must run before logging, because the loggers only look up names in whatever
 * configuration has been loaded. ChangeLogFile is the shared step both use to retarget appenders
 * once configuration exists. The config file name is a mutable static that fallback branches
 * overwrite, so its value carries over into later initialisation calls.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using Microsoft.Win32;

namespace Ralbenex.Common.LogWinnot
{
    public static class Log
    {
        /// <summary>
        /// Set to true only at the end of InitLog, even when configuration failed silently;
        /// InitLogForOutlook never sets it.
        /// </summary>
        public static bool isInitialised = false;

        /// <summary>
        /// Shared by every initialisation path: InitLog overwrites it for the Reprise caller and
        /// for the last-resort fallback, and InitLogForOutlook reads whatever value remains.
        /// </summary>
        private static string _fichierConfig = "Winnot.Exe.config";

        public static string fichierConfig
        {
            get
            {
                return _fichierConfig;
            }
            set
            {
                _fichierConfig = value;
            }
        }

        public static void InitLog()
        {
            // An empty caller name skips both the Reprise file choice and the log-file renaming.
            InitLog("");
        }
        public static void InitLog(string nomAppelant)
        {
            // With a debugger attached, the search is skipped and the support config is loaded
            // directly.
            bool isDebug = System.Diagnostics.Debugger.IsAttached;
            if (!isDebug)
            {
                string url = string.Empty;
                // Any exception while locating or loading the config is swallowed, so execution
                // still reaches the renaming step and isInitialised.
                try
                {
                    // ==>> plus robuste de remonter depuis la removeDLL
                    url = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;

                    // ATTENTION  : Reprise !!! Utilisation de la dll référencee du projet Ralbenex.WinNotaires(1)!! puask copie locale!!!
                    if (nomAppelant == "Reprise") fichierConfig = "Ralbenex.WinNotaires.Reprise.dll.config";

                    // First candidate: the config name combined with the parent directory of the
                    // executing assembly's location.
                    url = Path.Combine(url, fichierConfig);
                    if (File.Exists(url))
                        XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(url));
                    else
                    {
                        url = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), fichierConfig);
                        if (File.Exists(url))
                            XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(url));
                        else
                        {
                            // Last resort: this file is loaded without an existence check, and
                            // fichierConfig keeps this name for later calls.
                            fichierConfig = "Winnotaires.Support.exe.config";
                            url = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), fichierConfig);
                            XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(url));
                        }
                    }
                }
                catch { };
            }
            else //pour debug
            {
                // PROBLEME : ON PEUT AVOIR WINNOTAIRES.SUPPORT ET RALBENEX.WINNOT.IMPRESSIONSFUSION SUR LE MEME POSTE !!!
                // DOUBLE INSTANCIATION POSSIBLE !!!

                string url = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                fichierConfig = "Winnotaires.Support.exe.config";
                url = Path.Combine(url, fichierConfig);
                XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(url));
            }

            // changes le fichier de Log avec leNom de l'application calculant ?
            // ex : lancé depuis impressionfusion.exe ?
            if (!string.IsNullOrEmpty(nomAppelant))
            {

                try
                {
                    // Inserts the caller name before the extension with no separator; for example
                    // C:\temp\Winnotaires.Support.log with caller Debug becomes
                    // C:\temp\Winnotaires.SupportDebug.log.
                    ChangeLogFile(path => Path.Combine(Path.GetDirectoryName(path), // C:\temp\
                                    Path.GetFileNameWithoutExtension(path) + // Winnotaires.Support.Ralbenex.Winnot.ImpressionsFusion
                                    nomAppelant + // ... + Debug
                                    ".log")); // ...Debug + .log
                }
                catch (Exception)
                { }
            }

            isInitialised = true;
        }

        /// <summary>
        /// Retargets each FileAppender of the default repository by passing its current path
        /// through transformPath; it finds nothing to change unless configuration has already
        /// created appenders.
        /// </summary>
        public static void ChangeLogFile(Func<string, string> transformPath)
        {
            foreach (FileAppender appender in LogManager.GetRepository().GetAppenders().
                OfType<FileAppender>())
            {
                appender.File = transformPath(appender.File);
                // Needed so the appender closes its old file and opens the new path, since
                // assigning File alone does not switch files.
                appender.ActivateOptions();
            }
        }

        /// <summary>
        /// Configures log4net from the install folder recorded in the registry, then sends all file
        /// appenders to a single RalbenexWinnotOutlook.log.
        /// </summary>
        public static void InitLogForOutlook()
        {
            string url = string.Empty;
            try
            {
                // Returns an empty string when the registry lookup fails, and File.Exists is false
                // for that, so control falls through to the assembly-folder candidates.
                url = GetWinNotPathExeAndIni();
                if (File.Exists(url))
                    XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(url));
                else
                {
                    url = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), fichierConfig);
                    if (File.Exists(url))
                        XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(url));
                    else
                    {
                        // Same last resort as InitLog: loaded unchecked, and the new name persists
                        // in fichierConfig.
                        fichierConfig = "Winnotaires.Support.exe.config";
                        url = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), fichierConfig);
                        XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(url));
                    }
                }
            }
            catch { };

            bool erreurCheminGetWinnotCheminExe = false;
            try
            {
                // The lambda ignores the old path, so all file appenders end up writing to one
                // RalbenexWinnotOutlook.log beside the registry config; any exception in this
                // block sets the flag below.
                url = Path.GetDirectoryName(GetWinNotPathExeAndIni());
                ChangeLogFile(path => Path.Combine(url, //logpath = oldpath
                                           "RalbenexWinnotOutlook.log")
                );
            }
            catch (Exception)
            {
                erreurCheminGetWinnotCheminExe = true;
            }

            // Fallback puts the same single log file in the user's temp folder; a failure here is
            // swallowed, leaving any appender not yet retargeted on its configured path.
            if (erreurCheminGetWinnotCheminExe)
            {
                try
                {
                    url = Path.GetTempPath();
                    ChangeLogFile(path => Path.Combine(url, //logpath = oldpath
                                               "RalbenexWinnotOutlook.log")
                    );
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Méthode pour récupérer le repertoire d'installation des fichiers executable WinNot.
        /// ( winnot.exe, .ini etc ... )
        /// </summary>
        /// <returns>string</returns>
        internal static string GetWinNotPathExeAndIni()
        {
            // Stays empty unless the registry value names a folder that actually contains the
            // config file; exceptions also yield empty.
            var path = string.Empty;

            try
            {
                var registryKey = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot");
                if (registryKey != null)
                {
                    // Defaulting to an empty string avoids calling ToString on null when the value
                    // is absent.
                    var registryValue = registryKey.GetValue("WinnotClient", string.Empty).ToString();
                    if (!string.IsNullOrEmpty(registryValue))
                    {
                        // The result is the full path of the config file, not the folder; callers
                        // take GetDirectoryName of it when they need the folder.
                        var configFile = Path.Combine(registryValue, "winnot.exe.config");

                        if (File.Exists(configFile))
                        {
                            path = configFile;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return path;
            }

            return path;
        }

        /// <summary>
        /// The logger name is the key looked up in the loaded config; if no such logger is
        /// declared, log4net's hierarchy makes it inherit the root logger's level and appenders.
        /// </summary>
        public static class ExceptionLogger
        {
            // clé dans le fichier de config "Winnotaires.Support.exe.config"
            private const string nom = "Exception";

            public static void Info(string p)
            {
                Info(p, null);
            }

            public static void Info(string p, Exception ex)
            {
                ILog log4net = LogManager.GetLogger(nom);

                // The text is logged even when null or empty; only the Debug output mirror skips
                // empty text. The exception's message and stack trace are then logged as two
                // further entries.
                log4net.Info(p);
                if (!string.IsNullOrEmpty(p))
                    Debug.WriteLine(p);

                if (ex != null)
                {
                    LogManager.GetLogger(nom).Info(ex.Message);
                    LogManager.GetLogger(nom).Info(ex.StackTrace);

                    if (!string.IsNullOrEmpty(ex.Message))
                        Debug.WriteLine(ex.Message);
                    if (!string.IsNullOrEmpty(ex.StackTrace))
                        Debug.WriteLine(ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Unlike the other nested loggers, each method here swallows any exception raised while
        /// logging.
        /// </summary>
        public static class GlobalLogger
        {
            // clé dans le fichier de config "Winnotaires.Support.exe.config"
            // ou
            // clé dans le fichier "assemblyname.dll.Config" ==> indispensable de nommer le fichier de cette manière
            private const string nom = "GlobalLogger";

            public static void Info(string p, Exception ex)
            {
                try
                {
                    // The exception is handed to log4net so the layout renders it, rather than
                    // being split into message and stack trace as ExceptionLogger does.
                    LogManager.GetLogger(nom).Info(p, ex);

                    // Fully qualified because, inside this class, the bare name Debug resolves to
                    // the Debug method below.
                    if (!string.IsNullOrEmpty(p))
                        System.Diagnostics.Debug.WriteLine(p);
                }
                catch (Exception)
                { }

            }

            public static void Info(string p)
            {
                try
                {
                    LogManager.GetLogger(nom).Info(p);

                    if (!string.IsNullOrEmpty(p))
                        System.Diagnostics.Debug.WriteLine(p);
                }
                catch (Exception)
                { }

            }

            /// <summary>
            /// Emits at Debug level, so the entry appears only if the configured level for this
            /// logger allows it.
            /// </summary>
            public static void Debug(string p)
            {
                try
                {
                    LogManager.GetLogger(nom).Debug(p);

                    if (!string.IsNullOrEmpty(p))
                        System.Diagnostics.Debug.WriteLine(p);
                }
                catch (Exception)
                { }
            }

        }

        /// <summary>
        /// This and the three loggers below differ only in logger name; none guards against
        /// exceptions or mirrors text to Debug output.
        /// </summary>
        public static class WebServicesLogger
        {
            // clé dans le fichier de config
            private const string nom = "WebServicesLogger";
            public static void Info(string p)
            {
                // log pour le dossier
                LogManager.GetLogger(nom).Info(p);
            }
        }

        public static class SslLogger
        {
            // clé dans le fichier de config
            private const string nom = "SslLogger";
            public static void Info(string p)
            {
                // log pour le dossier 
                LogManager.GetLogger(nom).Info(p);
            }
        }

        public static class CarteLogger
        {
            // clé dans le fichier de config
            private const string nom = "CarteLogger";

            public static void Info(string p)
            {
                // log pour le dossier
                LogManager.GetLogger(nom).Info(p);
            }
        }

        public static class HostLogger
        {
            // clé dans le fichier de config
            private const string nom = "HostLogger";

            public static void Info(string p)
            {
                // log pour le dossier
                LogManager.GetLogger(nom).Info(p);
            }
        }

        /// <summary>
        /// Like the loggers above, records only at Info level under its own name.
        /// </summary>
        public static class WinnotIniLogger
        {
            // clé dans le fichier de config
            private const string nom = "WinnotIniLogger";

            public static void Info(string p)
            {
                // log pour le dossier
                LogManager.GetLogger(nom).Info(p);
            }
        }


    }
}
