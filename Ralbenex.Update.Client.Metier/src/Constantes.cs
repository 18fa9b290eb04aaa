/*
 * Holds the update service's fixed names, log message templates, config key names and BITS job
 * labels, plus the runtime settings that the service reads from and writes to its config file
 * through RalbenexConfManager.GetAppSetting and SetAppSetting. Each setting property loads on
 * first access into a static field. A sentinel value marks that field as not loaded yet, and an
 * invalid or missing entry is usually replaced by a default that is written back to the file. The
 * server identifier and the proxy credentials go through Helpers.CryptoHelper and are stored with
 * a "?" prefix when encrypted. Recharger clears part of the cache, SupprimerIdServeur clears a
 * file entry, and VerifierFichierConfig restores emptied entries from the cache, so the order in
 * which callers use these three decides what ends up in the file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Ralbenex.Common;

namespace Ralbenex.Update.Client.Metier
{
    /// <summary>
    /// Static class whose nested structs hold only const and static members, so they are used
    /// purely as named groups (Messages, Configuration, Bits) and no instance of them carries any
    /// state.
    /// </summary>
    public static class Constantes
    {
        #region Constantes globales

        /// <summary>
        /// The service name and display name hold the same text but are separate fields, so either
        /// can be changed without affecting the other. Being static readonly, they are read at run
        /// time rather than copied into callers.
        /// </summary>
        public static readonly string NomDuService = "RALBENEX Update Service";
        public static readonly string NomAffichageDuService = "RALBENEX Update Service";
        /// <summary>
        /// As a const, this text is copied into every assembly that references it at compile time,
        /// so changing it requires those callers to be rebuilt before they show the new text.
        /// </summary>
        public const string DescriptionDuService = "Le service RALBENEX Update tient vos applications RALBENEX à jour et vous fait profiter des dernières nouveautés.";

        /// <summary>
        /// Holds the same text as Configuration.ClesFichierConfig.IdServeurKey, but the two fields
        /// are independent, so changing one does not change the other.
        /// </summary>
        public static readonly string ParametreIdServeur = "IdServeur";
        public static readonly string CleRegistreRalbenex = "RALBENEX";
        public static readonly string ValeurRegistreVersion = "Version";

        /// <summary>
        /// Folder names are const and relative: they carry no drive or root, so callers must
        /// combine them with a base path before using them.
        /// </summary>
        public const string DossierRalbenexUpdate = "RALBENEX Update";
        public const string DossierAnciennesVersions = "Historique";
        public const string DossierEnvoi = "Envoi";
        #endregion Constantes globales

        #region Messages
        /// <summary>
        /// Event ids and message texts for the service log. The templates with {n} placeholders are
        /// meant for string.Format, and a call that supplies fewer arguments than the highest
        /// placeholder index needs throws FormatException.
        /// </summary>
        public struct Messages
        {
            /// <summary>
            /// The three event ids are distinct small integers. Reusing one of them for another
            /// message would make those log entries impossible to tell apart by id.
            /// </summary>
            public const int LogDemarrageDuServiceEventId = 1;
            public const int LogArretDuServiceEventId = 2;
            public const int LogDeclenchementTraitementCompletEventId = 3;

            public static readonly string ErreurNonSpécifiée = "Erreur non spécifiée";
            public static readonly string ErreurParametrageCompteWindows = "Une erreur est survenue lors du paramétrage du compte Ralbenex Update.";
            public static readonly string ErreurInstallation = "Une erreur est survenue lors de l'installation du service Ralbenex Update.";

            public static readonly string ProxyDétecté = "Un proxy par défaut a été détecté mais il manque les informations d'authentification.";
            public static readonly string AuthentificationProxyRécupéréeDansSecuNav = "Les informations de connexion au proxy ont été trouvée dans la base de données SecuNav.";
            public static readonly string ConnexionRetablie = "La connexion a été rétablie, un traitement complet va être entrepris tout de suite.";
            /// <summary>
            /// One argument: the code of the failed attempt, which is inserted between the quotes.
            /// </summary>
            public static readonly string ResultatTentativeConnexion = "Une tentative de connexion a échouée avec le code '{0}'.";
            /// <summary>
            /// One argument, the number of items still to download, for example 4 gives "[4
            /// cheminFichier(s) à télécharger]".
            /// </summary>
            public static readonly string TéléchargementNonDémarré = "Le téléchargement n'a pas encore démarré... [{0} cheminFichier(s) à télécharger]";
            /// <summary>
            /// Three arguments in order: the current file index, the total number of files and a
            /// percentage. For example, string.Format with 2, 5 and 40 ends in "[Fichier 2/5,
            /// 40%]".
            /// </summary>
            public static readonly string TelechargementEnCours = "Le téléchargement est en cours... [Fichier {0}/{1}, {2}%]";
            public static readonly string TelechargementDirectEnCours = "Le téléchargement est en cours (mode direct)... ";
            public static readonly string TéléchargementEnFileDAttente = "Le téléchargement a été placé en file d'attente...";
            /// <summary>
            /// Same three arguments and layout as TelechargementEnCours, so both can be formatted
            /// from the same progress values.
            /// </summary>
            public static readonly string TéléchargementSuspendu = "Le téléchargement a été suspendu... [Fichier {0}/{1}, {2}%]";
            public static readonly string TéléchargementEnErreur = "Le téléchargement a déclenché une erreur : {0}";
            /// <summary>
            /// Two arguments: the number of files, then a second value shown after the slash.
            /// </summary>
            public static readonly string TelechargementTermine = "Le téléchargement est terminé. [{0} fichier(s) / {1}]";
            public static readonly string InstallationEnCours = "L'installation est en cours...";
            public static readonly string InstallationTerminée = "L'installation est terminée et s'est déroulée avec succès...";
            public static readonly string InstallationDeploiementErreur = "Une erreur est apparue lors de l'exécution de l'installation du déploiement '{0}'.";
            public static readonly string InstallationDecompressionDeploiementErreur = "Une erreur est apparue lors de la décompression du déploiement '{0}'.";
            /// <summary>
            /// Two arguments in the order opposite to the text's reading order of concepts: {0} is
            /// the item being run and {1} the deployment it belongs to.
            /// </summary>
            public static readonly string InstallationExecutionDeploiementErreur = "Une erreur est apparue lors de l'exécution du cheminFichier '{0}' du déploiement '{1}'.";
            /// <summary>
            /// The embedded \r\n pairs put the error detail, passed as the only argument, two lines
            /// below the heading text.
            /// </summary>
            public static readonly string InstallationErreur = "Une erreur est survenue lors de l'installation d'un déploiement.\r\nDétail de l'erreur :\r\n\r\n{0}";
            public static readonly string ErreurSuppressionRaccourci = "Une erreur est survenue lors de la suppression d'un raccourci du dossier RALBENEX Update.";
            public static readonly string LogDebutTelechargementFichiers = "Début du téléchargement des fichiers suivants :\r\n{0} ";
            public static readonly string LogLancementExécutionDéploiement = "Lancement de l'exécution des fichiers.";
            /// <summary>
            /// The placeholders appear out of order in the text: the first argument (the
            /// deployment) is printed last, and the second argument (the files) is printed first.
            /// Callers must pass the deployment before the files.
            /// </summary>
            public static readonly string LogFinTelechargementFichiers = "Fin du téléchargement des fichiers {1} pour le déploiement '{0}'.";
            /// <summary>
            /// Short progress suffix with three arguments, for example 3, 10 and a third value give
            /// "(3/10, value)".
            /// </summary>
            public static readonly string LogProgression = "({0}/{1}, {2})";
            /// <summary>
            /// Starts with two line breaks so it can be appended to another message. It takes three
            /// arguments: a deployment name, a value shown in parentheses after it, and the step.
            /// </summary>
            public static readonly string LogIndicationElementDeploiement = "\r\n\r\nDéploiement concerné : {0} ({1})\r\nEtape concernée : {2}";

            public static readonly string LogRechercheProxy = "Début de la recherche de proxy pour la connection.";
            public static readonly string LogFinRechercheProxy = "Fin de la recherche de proxy";
            /// <summary>
            /// Two arguments: the source file on the first line and the destination after "vers" on
            /// the second.
            /// </summary>
            public static readonly string LogDebutEnvoiFichier = "Début de l'envoi du fichier :\r\n{0} vers {1}";

            /// <summary>
            /// Five arguments: {0} is the job as in the other BITS messages, and {1} to {4} fill
            /// two further lines of two values each. This template breaks lines with \n alone,
            /// unlike the \r\n used by the other messages.
            /// </summary>
            public static readonly string LogErreurBits = "La tâche BITS {0} est en erreur.\n{1} {2}\n{3} {4}";
            public static readonly string LogErreurPassagereBits = "La tâche BITS {0} est en erreur, mais continue d'essayer le transfert.";
            public static readonly string LogFinJob = "La tâche BITS {0} est terminée.";
            public static readonly string LogAnnulationJob = "La tâche BITS {0} a été annulée.";
            public static readonly string ErreurDefinitiveBits = "La tâche BITS {0} est en erreur.";
        }


        #endregion Constantes globales

        #region Configuration
        /// <summary>
        /// Groups the config key names with the lazily loaded settings. Every property here reads
        /// or writes the shared static fields declared below, so all callers in the process see the
        /// same cached values.
        /// </summary>
        public struct Configuration
        {
            /// <summary>
            /// Keys as written in the config file. Renaming one makes existing entries invisible to
            /// the code, and for most settings the getter then writes its default under the new
            /// key.
            /// </summary>
            public struct ClesFichierConfig
            {
                #region Constantes de fichier de configuration

                // Clés de config du service RALBENEX Update.
                public static readonly string IdServeurKey = "IdServeur";
                /// <summary>
                /// The key text ends in "FU" while the property MinuteInterrogationFU reads it; the
                /// key string, not the property name, is what the file must contain.
                /// </summary>
                public static readonly string MinuteInterrogationKey = "MinuteInterrogationFU";
                public static readonly string FrequenceEnHeureInterrogationKey = "FrequenceEnHeureInterrogationFU";
                public static readonly string FrequenceEnvoi = "FrequenceEnvoi";
                public static readonly string FrequenceProgression = "FrequenceProgression";
                public static readonly string InstallationAutoKey = "InstallationAuto";
                public static readonly string HeureInstallationKey = "HeureInstallation";
                public static readonly string DossierInstallationKey = "DossierInstallation";
                public static readonly string DossierTelechargementKey = "DossierTelechargement";
                public static readonly string ProxyLoginKey = "ProxyLogin";
                public static readonly string ProxyPwdKey = "ProxyPwd";
                public static readonly string ProxyAddressKey = "ProxyAddress";
                public static readonly string AlternateProxyAddressKey = "AlternateProxyAddress";
                /// <summary>
                /// The file value is read as a whole number of months and converted to days by
                /// DureePeremptionTelechargements.
                /// </summary>
                public static readonly string DureePeremptionDesTelechargementsKey = "DureePeremptionEnMoisDesTelechargements";
                public static readonly string DateDernierEnvoiJournauxKey = "DateDernierEnvoiJournaux";

                // Clé de config du service RALBENEX Update.
                public static readonly string LogVerboseLevelKey = "LogVerboseLevel";
                public static readonly string ModeTestKey = "ModeTest";

                public static readonly string DateDerniereConnexionKey = "DateDerniereConnexion";
                #endregion Constantes de fichier de configuration
            }

            /// <summary>
            /// Fixed account name exposed as a static readonly string; nothing in this struct reads
            /// it.
            /// </summary>
            public static readonly string UserName = "SYSTEM";
            /// <summary>
            /// One-character string. Whether it appears in stored cipher text decides whether a
            /// getter re-encrypts a value, and two of it in a row is the Crypter result that makes
            /// a value be stored in plain text.
            /// </summary>
            public const string CryptoSeparationChar = "§";
            /// <summary>
            /// Null or empty means not loaded, so DossierInstallation keeps reading the file until
            /// a non-empty value comes back.
            /// </summary>
            private static string _dossierInstallation = null;

            /// <summary>
            /// Unlike the other fields, this one has no config key; it lives only in memory and
            /// starts empty in each process.
            /// </summary>
            private static string _codeClient = string.Empty;
            /// <summary>
            /// Each cache field uses its own "not loaded" sentinel: Guid.Empty, int.MinValue (any
            /// negative for the int settings), null for nullable types, an empty string, or
            /// TimeSpan.Zero. A real setting equal to its sentinel is therefore never kept in the
            /// cache and is re-read on each access.
            /// </summary>
            private static Guid _idServeur = Guid.Empty;
            private static int _minuteInterrogationFU = int.MinValue;
            private static int _frequenceEnHeureInterrogationFU = int.MinValue;
            private static int? _frequenceEnvoi = null;
            private static int? _frequenceProgression = null;
            private static int _logVerboseLevel = int.MinValue;
            private static int _modeTest = int.MinValue;
            private static bool? _installationAuto = null;
            private static DateTime? _heureInstallation = null;
            /// <summary>
            /// Both arrays are filled once and then reused for the life of the process; nothing
            /// here resets them.
            /// </summary>
            private static string[] _disquesTelechargement = null;
            private static string[] _dossiersTelechargement = null;
            private static string _dossierTelechargement = string.Empty;
            private static TimeSpan _dureePeremptionTelechargements = TimeSpan.Zero;
            private static string _serviceUrl = null;
            private static string _proxyAddress = null;
            private static string _proxyLogin = null;
            private static string _proxyPwd = null;
            private static string _alternateProxyAddress = null;
            /// <summary>
            /// Fixed list of proxy entries kept in code rather than in the config file, in the
            /// given order. Most entries include a port after a colon, and the last one has none.
            /// Being a public array, its elements can be replaced by any caller.
            /// </summary>
            public static string[] ProxiesCourants = { "proxy.clients.example:8080", "proxy.site2.clients.example:8080", "proxy.corp.example:8080", "127.0.0.1" };
            private static DateTime? _dateDernierEnvoiJournaux = null;

            /// <summary>
            /// Setting stored in the file with a read-through cache. The getter only goes to the
            /// file while the cache is null or empty, and the setter writes the file only when the
            /// value actually changes.
            /// </summary>
            public static string DossierInstallation
            {
                get
                {
                    if (string.IsNullOrEmpty(_dossierInstallation))
                    {
                        // GetAppSetting may return null or empty for a missing entry, and in that
                        // case the next access reads the file again.
                        _dossierInstallation = RalbenexConfManager.GetAppSetting(ClesFichierConfig.DossierInstallationKey);
                    }

                    return _dossierInstallation;
                }
                set
                {
                    // Comparing first avoids rewriting the config file when the same folder is
                    // assigned again. Assigning null or empty makes the next get read the file.
                    if (_dossierInstallation != value)
                    {
                        _dossierInstallation = value;

                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.DossierInstallationKey, _dossierInstallation);
                    }
                }
            }

            /// <summary>
            /// Plain in-memory value with no file persistence and no lazy load, so its value is
            /// lost when the process ends.
            /// </summary>
            public static string CodeClient
            {
                get { return _codeClient; }
                set { _codeClient = value; }
            }

            /// <summary>
            /// Lazily loaded from the config file and cached; Guid.Empty means "not loaded yet", so
            /// an empty or missing setting is read again on every access.
            /// </summary>
            public static Guid IdServeur
            {
                get
                {
                    // Trace: if the file holds a plain GUID string, the getter encrypts it, writes
                    // "?" plus the cipher text, and parses the plain string. On a later start the
                    // file starts with "?", so the getter decrypts instead, and the stored form
                    // stays encrypted.
                    if (_idServeur == Guid.Empty)
                    {
                        string _idServeurString = RalbenexConfManager.GetAppSetting(ClesFichierConfig.IdServeurKey);
                        // A leading "?" marks a stored value as encrypted; everything after it is
                        // the cipher text.
                        if (_idServeurString != null && _idServeurString.StartsWith("?"))
                        {
                            string _idServeurCrypté = _idServeurString.Substring(1);
                            // Everything after the "?" is passed to Decrypter, and the decrypted
                            // text replaces the raw file value for the GUID parse further down.
                            _idServeurString = Helpers.CryptoHelper.Decrypter(_idServeurCrypté);
                            // A decrypted value whose cipher text holds no separator character is
                            // encrypted again and written back, so the stored form follows the
                            // current Crypter output.
                            if (!string.IsNullOrEmpty(_idServeurString) && !_idServeurCrypté.Contains(CryptoSeparationChar))
                            {
                                string _idServeurCryptéCompare = Helpers.CryptoHelper.Crypter(_idServeurString);
                                // When Crypter returns exactly two separator characters, the value
                                // is kept in plain text instead of being prefixed with "?".
                                if (_idServeurCryptéCompare == string.Format("{0}{0}", CryptoSeparationChar))
                                {
                                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, _idServeurString);
                                }
                                else
                                {
                                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, "?" + _idServeurCryptéCompare);
                                }
                            }
                        }
                        else
                        {
                            // Normalises a missing key to empty so the two IsNullOrEmpty checks
                            // behave the same, leaving _idServeur at its sentinel.
                            if (_idServeurString == null)
                            {
                                _idServeurString = string.Empty;
                            }
                            // A plain-text identifier found in the file is encrypted and written
                            // back, but the plain string is still what gets parsed below.
                            if (!string.IsNullOrEmpty(_idServeurString))
                            {
                                string _idServeurCrypté = Helpers.CryptoHelper.Crypter(_idServeurString);
                                if (_idServeurCrypté != string.Format("{0}{0}", CryptoSeparationChar))
                                {
                                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, "?" + _idServeurCrypté);
                                }
                            }
                        }

                        // When nothing usable was found, _idServeur stays at its sentinel, the
                        // getter returns it, and the next call repeats the whole read and decrypt
                        // sequence.
                        if (!string.IsNullOrEmpty(_idServeurString))
                        {
                            // new Guid throws on a string that is not a valid GUID, so a malformed
                            // setting surfaces to the caller rather than being reset.
                            _idServeur = new Guid(_idServeurString);
                        }

                    }

                    return _idServeur;
                }
                set
                {
                    // Assigning the value already cached writes nothing; any other value is cached
                    // and written immediately.
                    if (_idServeur != value)
                    {
                        _idServeur = value;

                        // Each change of value is persisted at once, using the same "?"-prefix or
                        // plain-text rule as the getter.
                        string _idServeurCrypté = Helpers.CryptoHelper.Crypter(_idServeur.ToString());

                        if (_idServeurCrypté == string.Format("{0}{0}", CryptoSeparationChar))
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, _idServeur.ToString());
                        }
                        else
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, "?" + _idServeurCrypté);
                        }
                    }
                }
            }

            /// <summary>
            /// Minute within the hour for the periodic query, always 0 to 59 once read.
            /// </summary>
            public static int MinuteInterrogationFU
            {
                get
                {
                    // Negative values, including the int.MinValue initial state, mean "not loaded
                    // yet".
                    if (_minuteInterrogationFU < 0)
                    {
                        // TryParse writes straight into the cache field, and on failure it leaves
                        // 0 there. The short-circuit "||" then forces the int.MinValue sentinel,
                        // so 0 from a failed parse is never taken as a real minute.
                        if (!int.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.MinuteInterrogationKey), out _minuteInterrogationFU) ||
                            _minuteInterrogationFU < 0 ||
                            _minuteInterrogationFU > 59)
                        {
                            // An unparsable or out-of-range setting is replaced by int.MinValue so
                            // the next block picks a fresh value.
                            _minuteInterrogationFU = int.MinValue;
                        }
                        // Reached both for a first start with no entry and for an invalid one.
                        // Either way, the chosen minute is written back, so later starts reuse it.
                        if (_minuteInterrogationFU == int.MinValue)
                        {
                            // The default is the current minute, which spreads queries from
                            // different machines across the hour; for example a first start at
                            // 14:37 stores 37.
                            _minuteInterrogationFU = DateTime.Now.Minute;
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.MinuteInterrogationKey, _minuteInterrogationFU.ToString());
                        }
                    }
                    return _minuteInterrogationFU;
                }
                // The setter does no range check. A negative assigned value is written to the
                // file, and the next get then treats the cache as not loaded, rejects the stored
                // negative and replaces it with the current minute.
                set
                {
                    if (_minuteInterrogationFU != value)
                    {
                        _minuteInterrogationFU = value;
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.MinuteInterrogationKey, _minuteInterrogationFU.ToString());
                    }
                }
            }

            /// <summary>
            /// Number of hours between queries; a missing or unparsable setting, or one outside 0
            /// to 59, becomes 1 and is written back.
            /// </summary>
            public static int FrequenceEnHeureInterrogationFU
            {
                // Uses the same load pattern as MinuteInterrogationFU but with a fixed default of
                // 1. A stored 0 is accepted as valid.
                get
                {
                    if (_frequenceEnHeureInterrogationFU < 0)
                    {
                        if (!int.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.FrequenceEnHeureInterrogationKey), out _frequenceEnHeureInterrogationFU) ||
                            _frequenceEnHeureInterrogationFU < 0 ||
                            _frequenceEnHeureInterrogationFU > 59)
                        {
                            _frequenceEnHeureInterrogationFU = int.MinValue;
                        }
                        if (_frequenceEnHeureInterrogationFU == int.MinValue)
                        {
                            _frequenceEnHeureInterrogationFU = 1;
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.FrequenceEnHeureInterrogationKey, _frequenceEnHeureInterrogationFU.ToString());
                        }
                    }
                    return _frequenceEnHeureInterrogationFU;
                }
                // Unlike MinuteInterrogationFU, this setter has neither a change check nor a range
                // check, so every assignment rewrites the file.
                set
                {
                    _frequenceEnHeureInterrogationFU = value;
                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.FrequenceEnHeureInterrogationKey, _frequenceEnHeureInterrogationFU.ToString());
                }
            }

            /// <summary>
            /// Nullable backing field: null means "not loaded yet", so 0 is a valid stored value
            /// here, unlike the int.MinValue-based settings.
            /// </summary>
            public static int FrequenceEnvoi
            {
                get
                {
                    if (_frequenceEnvoi == null)
                    {
                        string _frequenceEnvoiStr = RalbenexConfManager.GetAppSetting(ClesFichierConfig.FrequenceEnvoi);
                        // The unit of this value is not stated here; only a non-negative integer
                        // is required, and 0 is kept as a valid value.
                        int res;
                        // A missing, unparsable or negative setting falls back to 10 and is
                        // written back.
                        if (!int.TryParse(_frequenceEnvoiStr, out res) || res < 0)
                        {
                            res = 10;
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.FrequenceEnvoi, res.ToString());
                        }
                        _frequenceEnvoi = res;
                    }

                    // The cast cannot fail here, because both branches above leave _frequenceEnvoi
                    // non-null before it is reached.
                    return (int)_frequenceEnvoi;
                }
                // The setter always writes to the file, even when the value is unchanged.
                set
                {
                    _frequenceEnvoi = value;
                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.FrequenceEnvoi, value.ToString());
                }
            }

            /// <summary>
            /// Loaded the same way as FrequenceEnvoi: null means not loaded, negative or unparsable
            /// becomes 10 and is persisted.
            /// </summary>
            public static int FrequenceProgression
            {
                // Uses the same rules and the same default of 10 as FrequenceEnvoi, but under a
                // separate key, so the two can differ in the file.
                get
                {
                    if (_frequenceProgression == null)
                    {
                        string _frequenceProgressionStr = RalbenexConfManager.GetAppSetting(ClesFichierConfig.FrequenceProgression);
                        int res;
                        if (!int.TryParse(_frequenceProgressionStr, out res) || res < 0)
                        {
                            res = 10;
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.FrequenceProgression, res.ToString());
                        }
                        _frequenceProgression = res;
                    }

                    return (int)_frequenceProgression;
                }
                set
                {
                    _frequenceProgression = value;
                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.FrequenceProgression, value.ToString());
                }
            }

            /// <summary>
            /// Defaults to 0 and writes it back when the setting is missing, unparsable or
            /// negative.
            /// </summary>
            public static int LogVerboseLevel
            {
                get
                {
                    if (_logVerboseLevel < 0)
                    {
                        // There is no upper bound: any non-negative integer in the file is kept as
                        // the verbosity level.
                        if (!int.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.LogVerboseLevelKey), out _logVerboseLevel) ||
                            _logVerboseLevel < 0)
                        {
                            _logVerboseLevel = int.MinValue;
                        }
                        if (_logVerboseLevel == int.MinValue)
                        {
                            _logVerboseLevel = 0;
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.LogVerboseLevelKey, _logVerboseLevel.ToString());
                        }
                    }
                    return _logVerboseLevel;
                }
                // A negative assigned value is written and cached. Because negative values mean
                // "not loaded", the next get rereads the file, finds the negative value and resets
                // it to 0.
                set
                {
                    if (_logVerboseLevel != value)
                    {
                        _logVerboseLevel = value;
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.LogVerboseLevelKey, _logVerboseLevel.ToString());
                    }
                }
            }

            /// <summary>
            /// Read-only; a missing, unparsable or negative setting becomes 0 and is persisted.
            /// </summary>
            public static int ModeTest
            {
                get
                {
                    // ModeTest has no setter, so this load-or-default path is the only way the
                    // value changes within a process.
                    if (_modeTest < 0)
                    {
                        if (!int.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.ModeTestKey), out _modeTest) ||
                            _modeTest < 0)
                        {
                            _modeTest = int.MinValue;
                        }
                        if (_modeTest == int.MinValue)
                        {
                            _modeTest = 0;
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ModeTestKey, _modeTest.ToString());
                        }
                    }
                    return _modeTest;
                }
            }

            /// <summary>
            /// Any value bool.TryParse rejects, including a missing key, is stored back as False.
            /// </summary>
            public static bool InstallationAuto
            {
                get
                {
                    if (_installationAuto == null)
                    {
                        bool _installationAutoValue = false;
                        // bool.TryParse accepts "True" or "False" in any letter case, with
                        // surrounding white space. The value written back is the bool's ToString
                        // output, "False".
                        if (!bool.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.InstallationAutoKey), out _installationAutoValue))
                        {
                            _installationAuto = false;
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.InstallationAutoKey, _installationAuto.ToString());
                        }
                        else
                        {
                            _installationAuto = _installationAutoValue;
                        }
                    }
                    return (bool)_installationAuto;
                }
                set
                {
                    // The null check forces the first assignment to be written even when it equals
                    // the default.
                    if (_installationAuto == null || (bool)_installationAuto != value)
                    {
                        _installationAuto = value;

                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.InstallationAutoKey, _installationAuto.ToString());
                    }
                }
            }

            /// <summary>
            /// Only the time of day is meaningful to callers; a missing or unparsable setting
            /// defaults to 03:00 on the day it is first read and is persisted.
            /// </summary>
            public static DateTime HeureInstallation
            {
                get
                {
                    if (_heureInstallation == null)
                    {
                        DateTime _heureInstallationValue = DateTime.MinValue;
                        // DateTime.TryParse returns false for null, so a missing key takes the
                        // default branch just like an unparsable value.
                        if (!DateTime.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.HeureInstallationKey), out _heureInstallationValue))
                        {
                            DateTime today = DateTime.Now;
                            // Example: a first read on any day at 17:10 stores that day's 03:00.
                            // Because the date part is stored as well, later days still return
                            // that original date with 03:00.
                            _heureInstallation = today.Date.AddHours(3);
                            // The stored string uses the current culture's DateTime format, and
                            // TryParse reads it back with the same culture.
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.HeureInstallationKey, _heureInstallation.ToString());
                        }
                        else
                        {
                            _heureInstallation = _heureInstallationValue;
                        }
                    }
                    return (DateTime)_heureInstallation;
                }
                set
                {
                    // The null test makes the first assignment always reach the file, even when it
                    // equals a value that was never loaded.
                    if (_heureInstallation == null || (DateTime)_heureInstallation != value)
                    {
                        _heureInstallation = value;

                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.HeureInstallationKey, _heureInstallation.ToString());
                    }
                }
            }

            /// <summary>
            /// Computed once per process: only fixed drives are kept, so removable, network and
            /// optical drives never receive downloads.
            /// </summary>
            public static string[] DisquesTelechargement
            {
                get
                {
                    if (_disquesTelechargement == null)
                    {
                        // GetLogicalDrives returns root strings such as "C:\", which are later
                        // used directly as the first part of Path.Combine.
                        string[] _disques = System.Environment.GetLogicalDrives();
                        List<string> _disquesEligibles = new List<string>();
                        DriveInfo di;
                        foreach (string _disque in _disques)
                        {
                            try
                            {
                                // DriveInfo can throw for a drive that vanished or is not ready;
                                // such a drive is logged and skipped rather than aborting the
                                // scan.
                                di = new DriveInfo(_disque);
                                // Only drives of type Fixed are kept; every other drive type is
                                // left out without any logging.
                                if (di.DriveType == DriveType.Fixed)
                                {
                                    _disquesEligibles.Add(_disque);
                                }
                            }
                            catch (Exception _ex)
                            {
                                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, _ex);
                            }
                        }
                        // The list is cached even when empty, so drives added later are not seen
                        // until the process restarts.
                        _disquesTelechargement = _disquesEligibles.ToArray();
                    }

                    return _disquesTelechargement;
                }
            }

            /// <summary>
            /// A rooted download folder is used as is; a relative one is placed at the root of
            /// every fixed drive, for example "RALBENEX Update" gives "C:\RALBENEX Update" and
            /// "D:\RALBENEX Update".
            /// </summary>
            public static string[] DossiersTelechargement
            {
                get
                {
                    if (_dossiersTelechargement == null)
                    {
                        // Reads DossierTelechargement, so this array depends on that setting
                        // having been present at the first access. Because the result is cached, a
                        // later edit to the file is not picked up.
                        if (Path.IsPathRooted(DossierTelechargement))
                        {
                            _dossiersTelechargement = new string[] { DossierTelechargement };
                        }
                        else
                        {
                            List<string> _dossiers = new List<string>();
                            // Built from the cached drive list, so the folders come in the order
                            // GetLogicalDrives returned the drives.
                            string[] _disques = DisquesTelechargement;
                            foreach (string _disque in _disques)
                            {
                                _dossiers.Add(Path.Combine(_disque, DossierTelechargement));
                            }
                            _dossiersTelechargement = _dossiers.ToArray();
                        }
                    }

                    return _dossiersTelechargement;
                }
            }

            /// <summary>
            /// Not cached: free space is measured on each call, so the chosen drive can change
            /// between calls.
            /// </summary>
            public static string DossierTelechargementAvecEspaceLibreMax
            {
                get
                {
                    // A rooted setting bypasses the drive scan, and the same single folder is
                    // returned every time.
                    if (Path.IsPathRooted(DossierTelechargement))
                    {
                        return DossierTelechargement;
                    }

                    string _disqueRecommande = string.Empty;
                    // Starting at 0 means a drive has to report more than zero free bytes to be
                    // chosen. Example: C: with 10 GB free and D: with 40 GB free gives the folder
                    // on D:.
                    long _espaceLibreDisqueRecommande = 0;
                    string[] _disques = DisquesTelechargement;
                    DriveInfo di;
                    foreach (string _disque in _disques)
                    {
                        try
                        {
                            di = new DriveInfo(_disque);
                            // Strict comparison keeps the first drive found when two have equal
                            // free space.
                            if (di.AvailableFreeSpace > _espaceLibreDisqueRecommande)
                            {
                                _espaceLibreDisqueRecommande = di.AvailableFreeSpace;
                                _disqueRecommande = _disque;
                            }
                        }
                        catch (Exception _ex)
                        {
                            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, _ex);
                        }
                    }

                    // If no drive reports free space above zero, the drive part is empty and the
                    // result is the relative folder name alone.
                    return Path.Combine(_disqueRecommande, DossierTelechargement);
                }
            }

            /// <summary>
            /// Read-only and re-read while empty; the value is used unchanged as either a rooted
            /// path or a folder name relative to each drive.
            /// </summary>
            public static string DossierTelechargement
            {
                get
                {
                    // Empty or null triggers a file read on each access, so the value is cached
                    // only once the entry is non-empty.
                    if (string.IsNullOrEmpty(_dossierTelechargement))
                    {
                        string _dossierTelechargementValue = RalbenexConfManager.GetAppSetting(ClesFichierConfig.DossierTelechargementKey);

                        _dossierTelechargement = _dossierTelechargementValue;
                    }

                    return _dossierTelechargement;
                }
            }

            /// <summary>
            /// TimeSpan.Zero marks "not loaded yet", so a stored value of 0 months is reloaded on
            /// every call.
            /// </summary>
            public static TimeSpan DureePeremptionTelechargements
            {
                get
                {
                    if (_dureePeremptionTelechargements == TimeSpan.Zero)
                    {
                        // On a successful parse, TryParse overwrites this initial value, including
                        // with 0 or a negative number. A negative count yields a negative
                        // TimeSpan, which is kept in the cache.
                        int _temp = 12;
                        if (!int.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.DureePeremptionDesTelechargementsKey), out _temp))
                        {
                            _temp = 12;
                        }

                        // A month is counted as 31 days, so the default of 12 months gives 372
                        // days.
                        _dureePeremptionTelechargements = TimeSpan.FromDays(_temp * 31);
                    }
                    return _dureePeremptionTelechargements;
                }
            }

            /// <summary>
            /// Read from the applicationSettings section of the application configuration and
            /// cached; a missing section or setting raises an exception here.
            /// </summary>
            public static string ServiceUrl
            {
                get
                {
                    if (string.IsNullOrEmpty(_serviceUrl))
                    {
                        // Reads the application configuration object rather than the app settings
                        // that RalbenexConfManager.GetAppSetting handles, so this value comes from
                        // a different part of the config.
                        var config = RalbenexConfManager.ApplicationConfiguration;

                        // Récupération de l'url du service
                        ClientSettingsSection clientSettingsSection = (ClientSettingsSection)config.GetSectionGroup("applicationSettings").Sections["Ralbenex.Update.Client.Metier.Properties.Settings"];
                        // The section group, the section and the setting are looked up by fixed
                        // names. If any of them is absent, a null reference is dereferenced on
                        // this line. The URL is taken from the InnerText of the setting's XML
                        // value.
                        _serviceUrl = clientSettingsSection.Settings.Get("Ralbenex_Update_Client_Metier_DeploiementService_DeploiementService").Value.ValueXml.InnerText;
                    }

                    return _serviceUrl;
                }
            }

            /// <summary>
            /// Cached after the first non-empty read; an empty setting is read again on each
            /// access.
            /// </summary>
            public static string ProxyAddress
            {
                get
                {
                    // Cache refills only while empty or null, so a change made to the file after
                    // the first non-empty read is not seen until Recharger clears the field.
                    if (string.IsNullOrEmpty(_proxyAddress))
                    {
                        _proxyAddress = RalbenexConfManager.GetAppSetting(ClesFichierConfig.ProxyAddressKey);
                        // Only a value made entirely of white space passes this test. Example: "
                        // " is rewritten as an empty entry and cached empty, whereas " host "
                        // keeps its spaces in the cache.
                        if (!string.IsNullOrEmpty(_proxyAddress) && string.IsNullOrEmpty(_proxyAddress.Trim()))
                        {
                            _proxyAddress = _proxyAddress.Trim();
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyAddressKey, _proxyAddress);
                        }
                    }

                    return _proxyAddress;
                }
                // The cache keeps the value exactly as given, while the file receives it trimmed.
                set
                {
                    _proxyAddress = value;
                    if (string.IsNullOrEmpty(value))
                    {
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyAddressKey, string.Empty);
                    }
                    else
                    {
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyAddressKey, value.Trim());
                    }
                }
            }

            /// <summary>
            /// Same storage rules as IdServeur: "?" marks encrypted text, plain text found in the
            /// file is encrypted and written back, and the cache always holds the decrypted value.
            /// </summary>
            public static string ProxyLogin
            {
                get
                {
                    // Holds the decrypted login once loaded. An empty result, including a
                    // Decrypter result that is empty, leaves the cache empty, so the file is read
                    // again on the next access.
                    if (string.IsNullOrEmpty(_proxyLogin))
                    {
                        string leLogin = RalbenexConfManager.GetAppSetting(ClesFichierConfig.ProxyLoginKey);
                        // A leading "?" selects the decrypt path, and the rest of the value is the
                        // cipher text.
                        if (!string.IsNullOrEmpty(leLogin) && leLogin.StartsWith("?"))
                        {
                            string _proxyLoginCrypté = leLogin.Substring(1);
                            leLogin = Helpers.CryptoHelper.Decrypter(_proxyLoginCrypté);
                            if (!string.IsNullOrEmpty(leLogin) && !_proxyLoginCrypté.Contains(CryptoSeparationChar))
                            {
                                string _proxyLoginCryptéCompare = Helpers.CryptoHelper.Crypter(leLogin);
                                if (_proxyLoginCryptéCompare == string.Format("{0}{0}", CryptoSeparationChar))
                                {
                                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, leLogin);
                                }
                                else
                                {
                                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, "?" + _proxyLoginCryptéCompare);
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(leLogin))
                        {
                            string _proxyLoginCrypté = Helpers.CryptoHelper.Crypter(leLogin);
                            if (_proxyLoginCrypté != string.Format("{0}{0}", CryptoSeparationChar))
                            {
                                RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, "?" + _proxyLoginCrypté);
                            }
                        }
                        _proxyLogin = leLogin;
                    }
                    return _proxyLogin;
                }
                set
                {
                    // The cache takes the plain value at once, before the file is written, so
                    // readers in the same process never see the encrypted form.
                    _proxyLogin = value;
                    // Null or empty clears the setting in the file.
                    if (string.IsNullOrEmpty(value))
                    {
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, string.Empty);
                    }
                    else
                    {
                        string _proxyLoginCrypté = Helpers.CryptoHelper.Crypter(_proxyLogin);
                        if (_proxyLoginCrypté == string.Format("{0}{0}", CryptoSeparationChar))
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, _proxyLogin);
                        }
                        else
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, "?" + _proxyLoginCrypté);
                        }
                    }
                }
            }

            /// <summary>
            /// Stored and cached with the same encryption rules as ProxyLogin.
            /// </summary>
            public static string ProxyPwd
            {
                get
                {
                    // Uses the same pattern as ProxyLogin: an empty cache means reload, the "?"
                    // prefix means encrypted, and plain text is encrypted on read.
                    if (string.IsNullOrEmpty(_proxyPwd))
                    {
                        string proxypwd = RalbenexConfManager.GetAppSetting(ClesFichierConfig.ProxyPwdKey);
                        if (!string.IsNullOrEmpty(proxypwd) && proxypwd.StartsWith("?"))
                        {
                            string _proxyPwdCrypté = proxypwd.Substring(1);
                            proxypwd = Helpers.CryptoHelper.Decrypter(_proxyPwdCrypté);
                            if (!string.IsNullOrEmpty(proxypwd) && !_proxyPwdCrypté.Contains(CryptoSeparationChar))
                            {
                                string _proxyPwdCryptéCompare = Helpers.CryptoHelper.Crypter(proxypwd);
                                if (_proxyPwdCryptéCompare == string.Format("{0}{0}", CryptoSeparationChar))
                                {
                                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, proxypwd);
                                }
                                else
                                {
                                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, "?" + _proxyPwdCryptéCompare);
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(proxypwd))
                        {
                            string _proxyPwdCrypté = Helpers.CryptoHelper.Crypter(proxypwd);
                            if (_proxyPwdCrypté != string.Format("{0}{0}", CryptoSeparationChar))
                            {
                                RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, "?" + _proxyPwdCrypté);
                            }
                        }
                        // The cache holds the decrypted password, which VerifierFichierConfig
                        // later uses to rebuild the entry if it is emptied.
                        _proxyPwd = proxypwd;
                    }
                    return _proxyPwd;
                }
                set
                {
                    // Null or empty clears the file entry, and the cache then triggers a reload on
                    // the next get.
                    _proxyPwd = value;
                    if (string.IsNullOrEmpty(value))
                    {
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, string.Empty);
                    }
                    else
                    {
                        string _proxyPwdCrypté = Helpers.CryptoHelper.Crypter(_proxyPwd);
                        if (_proxyPwdCrypté == string.Format("{0}{0}", CryptoSeparationChar))
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, _proxyPwd);
                        }
                        else
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, "?" + _proxyPwdCrypté);
                        }
                    }
                }
            }

            /// <summary>
            /// Cached after the first non-empty read, like ProxyAddress.
            /// </summary>
            public static string AlternateProxyAddress
            {
                get
                {
                    // Uses the same whitespace-only rewrite as ProxyAddress, under its own key.
                    if (string.IsNullOrEmpty(_alternateProxyAddress))
                    {
                        _alternateProxyAddress = RalbenexConfManager.GetAppSetting(ClesFichierConfig.AlternateProxyAddressKey);
                        if (!string.IsNullOrEmpty(_alternateProxyAddress) && string.IsNullOrEmpty(_alternateProxyAddress.Trim()))
                        {
                            _alternateProxyAddress = _alternateProxyAddress.Trim();
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.AlternateProxyAddressKey, _alternateProxyAddress);
                        }
                    }

                    return _alternateProxyAddress;
                }
                // Trim is called on the assigned value with no null check, so callers must pass a
                // non-null string. Use an empty string to clear the entry.
                set
                {
                    _alternateProxyAddress = value;
                    RalbenexConfManager.SetAppSetting(ClesFichierConfig.AlternateProxyAddressKey, _alternateProxyAddress.Trim());
                }
            }

            /// <summary>
            /// Returns null while the setting is missing or unparsable, without caching, so each
            /// call retries reading the file.
            /// </summary>
            public static DateTime? DateDernierEnvoiJournaux
            {
                get
                {
                    // Only a successful parse fills the cache, so a value is never invented for
                    // the missing case.
                    if (_dateDernierEnvoiJournaux == null)
                    {
                        DateTime _dateValue = DateTime.MinValue;
                        if (!DateTime.TryParse(RalbenexConfManager.GetAppSetting(ClesFichierConfig.DateDernierEnvoiJournauxKey), out _dateValue))
                        {
                            // Returns without caching or writing a default, unlike the other
                            // settings, so null here means the date has never been recorded.
                            return null;
                        }
                        else
                        {
                            _dateDernierEnvoiJournaux = _dateValue;
                        }
                    }
                    return (DateTime)_dateDernierEnvoiJournaux;
                }
                set
                {
                    // The null check forces a write on the first assignment. After that, only a
                    // different date is written.
                    if (_dateDernierEnvoiJournaux == null || ((DateTime)_dateDernierEnvoiJournaux) != value)
                    {
                        _dateDernierEnvoiJournaux = value;
                        // Saved in the current culture's DateTime format, which the getter parses
                        // back.
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.DateDernierEnvoiJournauxKey, _dateDernierEnvoiJournaux.ToString());
                    }
                }
            }

            /// <summary>
            /// A value starting with "?" is decrypted with the given key after removing that
            /// marker; any other value is returned unchanged.
            /// </summary>
            public static string Decrypter(string chaine, byte[] cle)
            {
                // The string must be non-null, because StartsWith is called on it directly. Unlike
                // the getters, this method takes the key from the caller and uses
                // Ralbenex.Common.Text.CryptoUtil rather than Helpers.CryptoHelper.
                if (chaine.StartsWith("?"))
                {
                    // Substring(1, Length - 1) is the text after the "?". A value of "?" alone
                    // passes an empty string to DecrytpeSymetrique.
                    return Ralbenex.Common.Text.CryptoUtil.DecrytpeSymetrique(chaine.Substring(1, chaine.Length - 1), cle);
                }
                else
                {
                    return chaine;
                }
            }

            /// <summary>
            /// Clears the cached server identifier and proxy credentials so the next access reads
            /// the config file again; the other cached settings are kept.
            /// </summary>
            public static void Recharger()
            {
                // Each field is reset to the sentinel its getter checks, so the next access goes
                // through the full read and decrypt path again, including any re-encryption write.
                _idServeur = Guid.Empty;
                _proxyLogin = null;
                _proxyPwd = null;
                _proxyAddress = null;
            }

            /// <summary>
            /// Only the file entry is cleared; a cached identifier stays in memory until Recharger
            /// is called.
            /// </summary>
            public static void SupprimerIdServeur()
            {
                // If this runs while the identifier is still cached, a later VerifierFichierConfig
                // writes it back to the file. Calling Recharger between the two is what lets the
                // identifier stay removed.
                RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, "");
            }

            /// <summary>
            /// Writes cached values back to the config file when their entries have been emptied,
            /// so a loaded identity or proxy setting survives an external reset of the file.
            /// </summary>
            public static void VerifierFichierConfig()
            {
                // Only values already loaded into memory are restored; nothing is read that has
                // not been cached.
                if (_idServeur != Guid.Empty)
                {
                    // The file entry is rewritten only when it is empty or missing. An entry
                    // holding a different value is left untouched.
                    string _idServeurString = RalbenexConfManager.GetAppSetting(ClesFichierConfig.IdServeurKey);
                    if (string.IsNullOrEmpty(_idServeurString))
                    {
                        string _idServeurCrypté = Helpers.CryptoHelper.Crypter(_idServeur.ToString());

                        if (_idServeurCrypté == string.Format("{0}{0}", CryptoSeparationChar))
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, _idServeur.ToString());
                        }
                        else
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.IdServeurKey, "?" + _idServeurCrypté);
                        }
                    }
                }


                // The cached plain login is re-encrypted before writing, using the same "?"-prefix
                // or plain-text rule as the ProxyLogin setter.
                if (!string.IsNullOrEmpty(_proxyLogin))
                {
                    string proxy = RalbenexConfManager.GetAppSetting(ClesFichierConfig.ProxyLoginKey);
                    if (string.IsNullOrEmpty(proxy))
                    {
                        string _proxyLoginCrypté = Helpers.CryptoHelper.Crypter(_proxyLogin);
                        if (_proxyLoginCrypté == string.Format("{0}{0}", CryptoSeparationChar))
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, _proxyLogin);
                        }
                        else
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyLoginKey, "?" + _proxyLoginCrypté);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(_proxyPwd))
                {
                    string proxy = RalbenexConfManager.GetAppSetting(ClesFichierConfig.ProxyPwdKey);
                    if (string.IsNullOrEmpty(proxy))
                    {
                        string _proxyPwdCrypté = Helpers.CryptoHelper.Crypter(_proxyPwd);
                        if (_proxyPwdCrypté == string.Format("{0}{0}", CryptoSeparationChar))
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, _proxyPwd);
                        }
                        else
                        {
                            RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyPwdKey, "?" + _proxyPwdCrypté);
                        }
                    }
                }

                // Writes the cached address exactly as held in memory, without the Trim that the
                // ProxyAddress setter applies.
                if (!string.IsNullOrEmpty(_proxyAddress))
                {
                    string proxyAdress = RalbenexConfManager.GetAppSetting(ClesFichierConfig.ProxyAddressKey);
                    if (string.IsNullOrEmpty(proxyAdress))
                    {
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.ProxyAddressKey, _proxyAddress);
                    }
                }

                // The alternate address is restored from the cache just like the primary one.
                // Recharger does not clear this field, so its cached value survives a reload.
                if (!string.IsNullOrEmpty(_alternateProxyAddress))
                {
                    string alternateProxyAddress = RalbenexConfManager.GetAppSetting(ClesFichierConfig.AlternateProxyAddressKey);
                    if (string.IsNullOrEmpty(alternateProxyAddress))
                    {
                        RalbenexConfManager.SetAppSetting(ClesFichierConfig.AlternateProxyAddressKey, _alternateProxyAddress);
                    }
                }
            }
        }
        #endregion Configuration

        #region Bits
        /// <summary>
        /// Display names and categories for BITS transfer jobs; PatternDisplayName takes one
        /// argument after the PrefixDisplayName text.
        /// </summary>
        public struct Bits
        {
            /// <summary>
            /// Formatting PatternDisplayName with a value x gives "FU x", which always begins with
            /// PrefixDisplayName. Job names made this way can therefore be recognised by that
            /// prefix.
            /// </summary>
            public const string PatternDisplayName = "FU {0}";
            public const string PrefixDisplayName = "FU";
            /// <summary>
            /// Two category labels that separate upload jobs from deployment download jobs.
            /// </summary>
            public const string CategorieEnvoi = "Envoi";
            public const string CategorieDeploiement = "Deploiement";
        }
        #endregion
    }
}
