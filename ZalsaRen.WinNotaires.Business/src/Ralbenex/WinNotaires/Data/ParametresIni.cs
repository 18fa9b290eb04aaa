/*
 * Exposes this workstation's settings as static properties, read from and written to the QUAVODEX
 * section of an INI file. The static constructor first resolves which file to use from the current
 * user's registry, then seeds SQLQueryLogger's logging flag, so later reads go to the resolved
 * file. Most properties read the file on each access, while a few keep their first result in
 * static fields for the rest of the process. Boolean settings are stored as the strings OUI and
 * NON, and most setters read the current value and write only when it differs.
 */
using System;
using ZalsaRen.Common.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common.Tools;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools;

namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// All members are static and share the fields below, so each setting has one value per
    /// process, and the static constructor runs before any member is first used.
    /// </summary>
    public static class ParametresIni
    {
        /// <summary>
        /// Path of the INI file that every read and write goes to; the bare file name stays in use
        /// unless InitWinNotIniFile finds a Winnot.ini through the registry or WinIni is set.
        /// </summary>
        private static string _winIni = "win.ini";
        /// <summary>
        /// Folder of the client installation; filled together with _winIni by InitWinNotIniFile and
        /// used as the base for RepertoireInstallationEchangeDossier.
        /// </summary>
        private static string _cheminExeAppli = string.Empty;
        /// <summary>
        /// Cache for IsAlfiDemo: null until the first read, then kept for the lifetime of the
        /// process.
        /// </summary>
        private static bool? _isAlfiDemo = null;
        /// <summary>
        /// Raw SqlLogging text kept by IsLoggingEnabled after its first read; null means it has not
        /// been read yet.
        /// </summary>
        private static string _sqlLoggingValue = null;
        /// <summary>
        /// Caches for the agenda and exchange-installation folders; a null or empty value makes the
        /// getter read the file again.
        /// </summary>
        private static string _repertoireTablesAgenda = null;
        private static string _repertoireInstallationEchangeDossier = null;
        /// <summary>
        /// Cache for IsNomade; being internal, it can be set or reset from elsewhere in the
        /// assembly, and setting it back to null forces a new read.
        /// </summary>
        internal static bool? _isNomade = null;

        /// <summary>
        /// Field initializers run before this body, so _winIni starts as the bare file name and may
        /// then be replaced. The order of the two steps matters: IsLoggingEnabled caches what it
        /// reads, so reading it before InitWinNotIniFile would fix the logging flag from the wrong
        /// file for the whole process.
        /// </summary>
        static ParametresIni()
        {
            InitWinNotIniFile();
            SQLQueryLogger.IsLoggingEnabled = IsLoggingEnabled;

        }

        public static string CheminExeAppli
        {
            get { return _cheminExeAppli; }
            set { _cheminExeAppli = value; }
        }
        /// <summary>
        /// Setting this redirects later reads and writes, but values already cached in the static
        /// fields keep what they read from the previous file.
        /// </summary>
        public static string WinIni
        {
            get { return _winIni; }
            set { _winIni = value; }
        }
        /// <summary>
        /// Every value of this class lives in the QUAVODEX section. A reader is created per call, so
        /// a change to WinIni applies to the next read.
        /// </summary>
        public static string ReadWinIniValue(string keyValue)
        {
            //pas de if(isgarde) *** le win.ini en poste doit servir aussi bien en garde qu'en poste
            IniReader ini = new IniReader(_winIni);
            return ini.ReadString("QUAVODEX", keyValue, "");
        }
        /// <summary>
        /// The defaultValue is what the reader hands back when the key is absent from the section.
        /// </summary>
        public static string ReadWinIniValue(string keyValue, string defaultValue)
        {
            //pas de if(isgarde) *** le win.ini en poste doit servir aussi bien en garde qu'en poste
            IniReader ini = new IniReader(_winIni);
            return ini.ReadString("QUAVODEX", keyValue, defaultValue);
        }
        /// <summary>
        /// Returns the reader's own success flag; the property setters below ignore it.
        /// </summary>
        public static bool WriteWinIniValue(string keyValue, string value)
        {
            //pas de if(isgarde) *** le win.ini en poste doit servir aussi bien en garde qu'en poste
            IniReader ini = new IniReader(_winIni);
            return ini.Write("QUAVODEX", keyValue, value);
        }

        /// <summary>
        /// Reads through the static IniReader.ReadString with the file path passed on each call,
        /// and matches OUI without regard to case, so oui and Oui also give true.
        /// </summary>
        public static bool PlaneteV3CasierForMessageId
        {
            get
            {
                return IniReader.ReadString("QUAVODEX", "MESSAGEIDONLYCASIER", "", WinIni).Equals("OUI", StringComparison.InvariantCultureIgnoreCase);
            }
        }

        /// <summary>
        /// The getter compares with ==, which is case-sensitive: only exactly OUI gives true, while
        /// a missing key or oui gives false.
        /// </summary>
        public static bool MaximizeWindows
        {
            get { return ParametresIni.ReadWinIniValue("MAXIMIZE") == "OUI"; }
            // Reading the current value first skips the write when nothing changes; true is stored
            // as OUI and false as NON.
            set { if (MaximizeWindows != value) ParametresIni.WriteWinIniValue("MAXIMIZE", (value ? "OUI" : "NON")); }
        }

        /// <summary>
        /// Only the first call reads ALFIDEMO; later edits to the file are not seen until the
        /// process restarts.
        /// </summary>
        public static bool IsAlfiDemo
        {
            get
            {
                if (!_isAlfiDemo.HasValue)
                    _isAlfiDemo = IniReader.ReadString("QUAVODEX", "ALFIDEMO", "", WinIni).Equals("OUI", StringComparison.InvariantCultureIgnoreCase);
                return _isAlfiDemo.Value;
            }
        }

        /// <summary>
        /// Path.Combine adds Teleactes under RepertoireDesDonnees, so in nomade mode the history
        /// sits under the local folder instead.
        /// </summary>
        public static string RepertoireHistoriqueTeleactes
        {
            get {
                return System.IO.Path.Combine(RepertoireDesDonnees, "Teleactes");
            }
        }
        /// <summary>
        /// Trims before a case-insensitive compare, so a value such as " oui " still gives true; a
        /// missing or empty key gives false before any trimming.
        /// </summary>
        public static bool ModeDemonstration
        {
            get
            {
                string str = ParametresIni.ReadWinIniValue("MODEDEMO");
                if (string.IsNullOrEmpty(str))
                    return false;
                else
                    return str.Trim().Equals("OUI", StringComparison.OrdinalIgnoreCase);
            }
        }
        /// <summary>
        /// The four methods below share one shape: the argument is the fallback returned when the
        /// key is absent, and the parameter variable is simply reassigned with the result.
        /// </summary>
        public static string RepertoireDemandeDeVirements(string defaultValue)
        {
            defaultValue = ParametresIni.ReadWinIniValue("RepVirDem", defaultValue);
            return defaultValue;
        }
        public static string RepertoireEnvoiTAV2005(string defaultValue)
        {
            defaultValue = ParametresIni.ReadWinIniValue("RepertoireEnvDDeVir", defaultValue);
            return defaultValue;
        }
        public static string RepertoireReceptionTAV2005(string defaultValue)
        {
            defaultValue = ParametresIni.ReadWinIniValue("RepertoireReceptAO", defaultValue);
            return defaultValue;
        }
        public static string RepertoireT2007(string defaultValue)
        {
            defaultValue = ParametresIni.ReadWinIniValue("RepertoireT2007", defaultValue);
            return defaultValue;
        }
        public static bool UnWordParDoc
        {
            get
            {
                string str = ParametresIni.ReadWinIniValue("unWordParDoc");
                return str == "OUI";
            }
        }

        /// <summary>
        /// Falls back to a fixed local proxy value when PROXY_PLANETE is not set.
        /// </summary>
        public static string ProxyPlanete
        {
            get
            {
                return ParametresIni.ReadWinIniValue("PROXY_PLANETE", "127.0.0.1:80");
            }
        }
 
        /// <summary>
        /// The SqlLogging text is read once and kept, while the exact, case-sensitive comparison is
        /// redone on each call, so only OUI enables logging. The static constructor passes the
        /// result to SQLQueryLogger once, so later changes to the file do not reach the logger.
        /// </summary>
        public static bool IsLoggingEnabled
        {
            get
            {
                if (_sqlLoggingValue == null)
                {
                    _sqlLoggingValue = ReadWinIniValue("SqlLogging");
                }
                return _sqlLoggingValue == "OUI";
            }
        }


        /// <summary>
        /// Stored as free text, with 0 returned when the key is missing; the setter writes only
        /// when the text differs.
        /// </summary>
        public static string AaseConversionOptimisation
        {
            get
            {
                return ParametresIni.ReadWinIniValue("AASECONVOPT", "0");
            }
            set { if (AaseConversionOptimisation != value) ParametresIni.WriteWinIniValue("AASECONVOPT", value); }

        }

        public static bool AaseActif
        {
            get
            {
                return ParametresIni.ReadWinIniValue("AASEACTIF") == "OUI";
            }
            set { if (AaseActif != value) ParametresIni.WriteWinIniValue("AASEACTIF", (value ? "OUI" : "NON")); }

        }

        /// <summary>
        /// The OUI default makes SSL active when REALSSLACTIF is absent, unlike most flags here,
        /// which default to false; only an explicit value other than OUI turns it off.
        /// </summary>
        public static bool RealSslActif
        {
            get
            {
                return ParametresIni.ReadWinIniValue("REALSSLACTIF", "OUI") == "OUI";
            }
            set { if (RealSslActif != value) ParametresIni.WriteWinIniValue("REALSSLACTIF", (value ? "OUI" : "NON")); }

        }


        /// <summary>
        /// Permet d'activer la communication en mode REST pour le service Communes <-> Comedec via la plateforme ??? 
        /// </summary>
        public static bool ServiceCommuneComedecViaPlanete
        {
            get
            {
                return ParametresIni.ReadWinIniValue("COMEDECPLANETE") == "OUI";
            }
        }

        /// <summary>
        /// True only for the exact value EVAL; any other text, OUI included, gives false.
        /// </summary>
        public static bool Fcd2IEval
        {
            get
            {
                string str = ParametresIni.ReadWinIniValue("FCD2I");
                return (str == "EVAL");
            }
        }

        /// <summary>
        /// Permet d'activer l'utilisation du protocole MicenDocuments v3 via SSL REST avec le certificat  
        /// </summary>
        public static bool MDActif
        {
            get
            {
                string tmp = ParametresIni.ReadWinIniValue("MDACTIF");
                return tmp == "OUI";
            }
            set { if (MDActif != value) ParametresIni.WriteWinIniValue("MDACTIF", (value ? "OUI" : "NON")); }

        }

        /// <summary>
        /// Permet d'activer l'utilisation du protocole OT via SSL REST avec le Certificat client 
        /// </summary>
        public static bool OTActif
        {
            // Like RealSslActif, this defaults to true when OTACTIF is missing.
            get
            {
                return ParametresIni.ReadWinIniValue("OTACTIF","OUI") == "OUI";
            }
            set { if (OTActif != value) ParametresIni.WriteWinIniValue("OTACTIF", (value ? "OUI" : "NON")); }

        }


        /// <summary>
        /// Permet de savoir si les communications sont en tout état de marche... #GARDE
        /// </summary>
        public static bool ClientMicenV3Ready
        {
            get
            {
                // Uses 1 and 0 rather than OUI and NON; a missing key reads as 0 and so gives
                // false.
                return ParametresIni.ReadWinIniValue("ClientMicenReady", "0") == "1";
            }
        }


        /// <summary>
        /// Adresse du service OSF
        /// </summary>
        public static string OSFBaseAddress
        {
            get
            {
                return ParametresIni.ReadWinIniValue("OSFBaseAddress", "http://localhost:9002/MICEN/OSFService/REST");
            }
            // Because the comparison goes through the getter, a value equal to the built-in
            // default is not written while the key is absent.
            set
            {
                if (OSFBaseAddress != value)
                    ParametresIni.WriteWinIniValue("OSFBaseAddress", value);

            }
        }

        public static bool ModeCommunicationOSF_TSE
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LinkOSF") == "OUI";
            }
        }


        /// <summary>
        /// Chemin d'accès exe pour lancer l'application OSF
        /// (utilisé dans le cas des comparutions dématérialisés sans signature locale)
        /// </summary>
        public static string OSFApplicationPath
        {
            get
            {
                return ParametresIni.ReadWinIniValue("OSFApplicationPath");
            }
        }

        /// <summary>
        /// The explicit NON default gives the same false for a missing key as the flags that pass
        /// no default.
        /// </summary>
        public static bool AdminMicen
        {
            get { return ParametresIni.ReadWinIniValue("AdminMicen","NON") == "OUI"; }
        }


        public static bool AASE_Debug
        {
            get { return ParametresIni.ReadWinIniValue("AASE_Debug") == "OUI"; }
        }


        /// <summary>
        /// These LinkOSF_ getters return the raw text with the empty string as the reader's
        /// default, and unlike RepertoireLocal they add no trailing separator.
        /// </summary>
        public static string LinkOSF_SitesAnnexes_Emission
        {
            get {
                return ParametresIni.ReadWinIniValue("LinkOSF_SitesAnnexes_Emission"); }
        }

        public static string LinkOSF_SitesAnnexes_ARecuperer
        {
            get {
                return ParametresIni.ReadWinIniValue("LinkOSF_SitesAnnexes_ARecuperer"); }
        }

        public static string LinkOSF_SitesAnnexes_Recupere
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LinkOSF_SitesAnnexes_Recupere");
            }
        }
        public static string LinkOSF_ZoneTransfert_Vers_SitesAnnexes
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LinkOSF_ZoneTransfert_Vers_SitesAnnexes");
            }
        }

        public static string LinkOSF_OrdersFolder
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LinkOSF_OrdersFolder");
            }
        }

        public static string LinkOSF_AnnexeNameLock
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LinkOSF_AnnexeNameLock");
            }
        }

        public static string LinkOSF_LieuSignatureAlternatif
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LinkOSF_LieuSignatureAlternatif");
            }
        }

        public static bool TopadActif
        {
            get
            {
                return ParametresIni.ReadWinIniValue("TOPAD") == "OUI";
            }
        }


        /// <summary>
        /// Resolution order is the LieuSignatureAlternatif key, then
        /// LinkOSF_LieuSignatureAlternatif, then the study's city from ParametresEtude.Current; a
        /// blank or whitespace-only value counts as absent at each step.
        /// </summary>
        public static string LieuSignatureAlternatif
        {
            get
            {
                string str = ParametresIni.ReadWinIniValue("LieuSignatureAlternatif");
                if (!string.IsNullOrWhiteSpace(str))
                    return str;
                
                string str2 = LinkOSF_LieuSignatureAlternatif;
                if (!string.IsNullOrWhiteSpace(str2))
                {
                    // The LinkOSF value is copied into LieuSignatureAlternatif so the next read
                    // stops at the first step, which means a call to the getter can write to the
                    // file.
                    ParametresIni.WriteWinIniValue("LieuSignatureAlternatif",str2);
                    return str2;
                    
                    
                }

                // The city is returned but not stored, so a later change to the study's city shows
                // on the next read.
                return ParametresEtude.Current.VilleEtude;

            }
            // The comparison goes through the getter, which may first copy the LinkOSF value;
            // setting the same text as the city fallback writes nothing and leaves the key empty.
            set {
                if (LieuSignatureAlternatif != value)
                    ParametresIni.WriteWinIniValue("LieuSignatureAlternatif", value);

            }
        }


        /// <summary>
        /// When the key is missing, the fixed default text is returned, and the setter skips the
        /// write if the new value equals that text.
        /// </summary>
        public static string LieuSignatureLocaleParDefaut
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LieuSignatureLocaleParDefaut","A l'Office");
            }
            set {
                if (LieuSignatureLocaleParDefaut != value)
                    ParametresIni.WriteWinIniValue("LieuSignatureLocaleParDefaut", value);
            }
        }


        public static string LieuSignatureADistanceParDefaut
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LieuSignatureADistanceParDefaut", "A l'Office");
            }
            set
            {
                if (LieuSignatureADistanceParDefaut != value)
                    ParametresIni.WriteWinIniValue("LieuSignatureADistanceParDefaut", value);
            }
        }



        /// <summary>
        /// Stored as the enum's integer value. A blank or non-numeric entry yields null, and any
        /// parsed integer is cast, so "2" gives (EnvironnementType)2.
        /// </summary>
        public static EnvironnementType? EnvironnementMicenPoste
        {
            get
            {
                string str = ParametresIni.ReadWinIniValue("EnvironnementMicenPoste");
                if (string.IsNullOrWhiteSpace(str))
                    return null;
                int reponse;
                if (!int.TryParse(str,out reponse))
                    return null;

                return (EnvironnementType)reponse;

                
            }
            // Unlike the other setters, this one always writes; null is stored as an empty string,
            // which the getter turns back into null.
            set
            {
                if (!value.HasValue)
                    ParametresIni.WriteWinIniValue("EnvironnementMicenPoste", "");
                else 
                    ParametresIni.WriteWinIniValue("EnvironnementMicenPoste", ((int)value.Value).ToString());
            }
        }

        public static bool TableauCadastralSans00
        {
            get
            {
                return ParametresIni.ReadWinIniValue("TableauCadastralSans00") == "OUI";
            }
            set { if (TableauCadastralSans00 != value) ParametresIni.WriteWinIniValue("TableauCadastralSans00", (value ? "OUI" : "NON")); }

        }


        /// <summary>
        /// Dernier utilisateur à s'être connecté au poste
        /// </summary>
        public static string DernierConnecte
        {
            get { return ParametresIni.ReadWinIniValue("DernierConnecte"); }
        }

        /// <summary>
        /// Reads the same key of the same file as DernierConnecte, but through the static
        /// ReadString with the path passed on each call rather than through ReadWinIniValue.
        /// </summary>
        public static string DernierConnecteNotCached
        {
            get { return IniReader.ReadString("QUAVODEX", "DernierConnecte", "", WinIni); }
        }

        public static bool HasGedOnline
        {
            get { return ParametresIni.ReadWinIniValue("GedOnline") == "OUI"; }
            set { if (HasGedOnline != value) ParametresIni.WriteWinIniValue("GedOnline", (value ? "OUI" : "NON")); }
        }

        /// <summary>
        /// The connection string is kept as plain text in the INI file and is written only when it
        /// changes.
        /// </summary>
        public static string CustomGedOnlineConnectionString
        {
            get => ParametresIni.ReadWinIniValue("CustomGedOnlineCS");
            set { if (CustomGedOnlineConnectionString != value) ParametresIni.WriteWinIniValue("CustomGedOnlineCS", value); }
        }

        public static string ServeurGedOnline
        {
            get => ParametresIni.ReadWinIniValue("ServeurGedOnline");
            set { if (ServeurGedOnline != value) ParametresIni.WriteWinIniValue("ServeurGedOnline", value); }
        }

        public static bool GedOnlineWebMode
        {
            get => ParametresIni.ReadWinIniValue("GedOnlineWebMode") == "OUI";
            set { if (GedOnlineWebMode != value) ParametresIni.WriteWinIniValue("GedOnlineWebMode", (value ? "OUI" : "NON")); }
        }



        /// <summary>
        /// Nom/Prenom du dernier utilisateur à s'être connecté au poste
        /// </summary>
        public static string DernierConnecteNomPrenom
        {
            // Looks the login up with Utilisateur.GetUtilisateur and returns its NomPrenom; when
            // no user matches, the login text itself is returned. DernierConnecte is read a second
            // time on that path, so the file is read twice.
            get
            {
                Utilisateur util = Utilisateur.GetUtilisateur(DernierConnecte);
                if (util != null)
                    return util.NomPrenom;
                return DernierConnecte;
            }
        }


        /// <summary>
        /// Chemin du répertoire des données des dossiers
        /// </summary>
        public static string RepertoireDesDonnees
        {
            // In nomade mode the network folder is ignored and RepertoireLocal is returned; since
            // IsNomade is cached, the mode is fixed at its first access.
            get
            {
                if (IsNomade)
                    return RepertoireLocal;


                // Files.AddBS is applied to repertoiredossiers before returning, as it is for
                // RepertoireLocal and RepertoireTemporaire.
                return Files.AddBS(ParametresIni.ReadWinIniValue("repertoiredossiers"));
            }
        }

        /// <summary>
        /// Chemin du répertoire en local
        /// </summary>
        public static string RepertoireLocal
        {
            get
            {
                return Files.AddBS(ParametresIni.ReadWinIniValue("repertoirelocal"));
            }
        }


        /// <summary>
        /// Chemin du répertoire des dossiers
        /// </summary>
        public static string RepertoireDesDossiers
        {
            get
            {
                // Combining with DOSSIERS puts the case folders under whichever data folder
                // RepertoireDesDonnees picked, local or network.
                return (Path.Combine(RepertoireDesDonnees, "DOSSIERS"));
            }
        }



        /// <summary>
        /// Chemin du répertoire temporaire
        /// </summary>
        public static string RepertoireTemporaire
        {
            get
            {
                // C:\TEMP is used when RepertoireTempo is missing, then passed through Files.AddBS
                // like the other folders.
                return Files.AddBS(ParametresIni.ReadWinIniValue("RepertoireTempo", "C:\\TEMP"));
            }
        }

        /// <summary>
        /// Chemin du répertoire des table Agenda (tables indépendantes du répertoire des dossiers)
        /// </summary>
        public static string RepertoireTablesAgenda
        {
            // Unlike RepertoireDesDonnees, this ignores nomade mode and reads straight from the
            // file.
            get
            {
                // Because the test is IsNullOrEmpty, an empty result is not kept, and the file is
                // read again on the next access.
                if (string.IsNullOrEmpty(_repertoireTablesAgenda))
                {
                    string repertoire = IniReader.ReadString("QUAVODEX", "RepertoireTablesAgenda", "", WinIni);
                    // RepertoireTablesAgenda wins when set; otherwise repertoiredossiers is used,
                    // with C:\WinNot.200 if that key is missing too.
                    if (string.IsNullOrEmpty(repertoire))
                        repertoire = IniReader.ReadString("QUAVODEX", "repertoiredossiers", "C:\\WinNot.200", WinIni);
                    // Path.Combine with an empty second part returns the first part unchanged, so
                    // the cached value is the folder text as read.
                    _repertoireTablesAgenda = System.IO.Path.Combine(repertoire, "");
                }
                return _repertoireTablesAgenda;

            }
        }

        /// <summary>
        /// Chemin du répertoire d'installation de l'exécutable Echange de dossier (tables indépendantes du répertoire des dossiers)
        /// </summary>
        public static string RepertoireInstallationEchangeDossier
        {
            get
            {
                // The value is cached after the first non-empty result, so setting CheminExeAppli
                // later does not change it.
                if (string.IsNullOrEmpty(_repertoireInstallationEchangeDossier))
                {
                    string repertoire = IniReader.ReadString("QUAVODEX", " RepertoireEchangeDossier", "", WinIni);
                    if (string.IsNullOrEmpty(repertoire))
                    {
                        repertoire = _cheminExeAppli;
                            // The fallback is the Echange Notarial subfolder of the application
                            // folder; while _cheminExeAppli is still empty, Path.Combine returns
                            // just Echange Notarial, a relative path.
                            repertoire = System.IO.Path.Combine(_cheminExeAppli, "Echange Notarial");
                    }
                    _repertoireInstallationEchangeDossier = repertoire;
                }
                return _repertoireInstallationEchangeDossier;

            }
        }


        /// <summary>
        /// Demande si la boite de traitement des messages électroniques est une nouvelle version de boite à barre d'outil
        /// </summary>
        public static bool IsNewMail
        {
            // Defaults to true: anything other than exactly NON, a missing key included, counts as
            // the new mailbox, and the setter stores NON for false.
            get { return ParametresIni.ReadWinIniValue("NEWMAIL") != "NON"; }
            set { if (IsNewMail != value) ParametresIni.WriteWinIniValue("NEWMAIL", (value ? "OUI" : "NON")); }
        }

        /// <summary>
        /// Demande si poste actuel équipé avec Télé-actes 2005
        /// </summary>
        public static bool IsPoste2005
        {
            get { return ParametresIni.ReadWinIniValue("TeleacteParamPoste") == "OUI"; }
            set { if (IsPoste2005 != value) ParametresIni.WriteWinIniValue("TeleacteParamPoste", (value ? "OUI" : "NON")); }

        }

        /// <summary>
        /// Demande si poste actuel équipé avec Télé-actes 2007
        /// </summary>
        public static bool IsPoste2007
        {
            get { return ParametresIni.ReadWinIniValue("Teleacte2007ParamPoste") == "OUI"; }
            set
            { if (IsPoste2007 != value) ParametresIni.WriteWinIniValue("Teleacte2007ParamPoste", (value ? "OUI" : "NON")); }
        }

        /// <summary>
        /// Demande si poste actuel équipé avec Télé-actes 2008
        /// </summary>
        public static bool IsPoste2008
        {
            get { return ParametresIni.ReadWinIniValue("Teleacte2008ParamPoste") == "OUI"; }
            set { if (IsPoste2008 != value) ParametresIni.WriteWinIniValue("Teleacte2008ParamPoste", (value ? "OUI" : "NON")); }
        }
               

        public static bool IsCitrix
        {
            get { return ParametresIni.ReadWinIniValue("CITRIX") == "OUI"; }
            set { if (IsCitrix != value) ParametresIni.WriteWinIniValue("CITRIX", (value ? "OUI" : "NON")); }
        }

        /// <summary>
        /// Tells an explicit NON apart from a missing CITRIX key, whereas IsCitrix gives false for
        /// both.
        /// </summary>
        public static bool IsCitrixForceNon
        {
            get { return ParametresIni.ReadWinIniValue("CITRIX") == "NON"; }
        }

        /// <summary>
        /// IWS du client actuel
        /// </summary>
        public static string CodeIwsNotification
        {
            get { return ParametresIni.ReadWinIniValue("CODE_IWS_NOTIFICATION"); }
            set { if (CodeIwsNotification != value) ParametresIni.WriteWinIniValue("CODE_IWS_NOTIFICATION", value); }
        }

        /// <summary>
        /// Module de comptabilité de l'étude
        /// </summary>
        public static string CodeModuleNotification
        {
            get { return ParametresIni.ReadWinIniValue("CODE_MODULE_NOTIFICATION"); }
            set { if (CodeModuleNotification != value) ParametresIni.WriteWinIniValue("CODE_MODULE_NOTIFICATION", value); }
        }

        /// <summary>
        /// Tête de Lecture TAG sur page garde
        /// </summary>
        public static bool AjoutMarqueur
        {
            get { return ParametresIni.ReadWinIniValue("AJOUT_MARQUEUR") == "OUI"; }
            set { if (AjoutMarqueur != value) ParametresIni.WriteWinIniValue("AJOUT_MARQUEUR", (value ? "OUI" : "NON")); }
        }
        /// <summary>
        /// LastInventaire 
        /// </summary>
        public static string LastInvDate
        {
            get
            {
                return ParametresIni.ReadWinIniValue("LASTINVDATE");
            }
            // Writes only when the stored value differs from the new one and is not OUI; while
            // LASTINVDATE holds OUI, the setter leaves it as it is.
            set
            {
                if (LastInvDate != value && LastInvDate != "OUI")
                    ParametresIni.WriteWinIniValue("LASTINVDATE", value);
            }
        }


        /// <summary>
        /// Permet de savoir si l'utilisateur se trouve en mode nomade ou pas.
        /// Dans ce mode l'utilisation du réseaux se fera seulement sur le positionnement d'un dossier
        /// </summary>
        public static bool IsNomade
        {
            // The value is read once per process unless the internal field is reset, and OUI is
            // matched without regard to case.
            get
            {
                if (!_isNomade.HasValue)
                    _isNomade = IniReader.ReadString("QUAVODEX", "ModeNomade", "", WinIni).Equals("OUI", StringComparison.InvariantCultureIgnoreCase);

                return _isNomade.Value;
            }
        }

        /// <summary>
        /// This getter and the ones after it read through the static ReadString and ignore case, so
        /// oui is accepted, unlike the == comparisons used elsewhere.
        /// </summary>
        public static bool IsSimpleMapi
        {
            get
            {
                return IniReader.ReadString("QUAVODEX", "SimpleMapi", "", WinIni).Equals("OUI", StringComparison.OrdinalIgnoreCase);
            }
        }
        public static bool NewZip
        {
            get
            {
                return IniReader.ReadString("QUAVODEX", "NEWZIP", "", WinIni).Equals("OUI", StringComparison.OrdinalIgnoreCase);
            }
        }
        /// <summary>
        /// The result is inverted: true unless NEWAFFPDF is exactly OUI, so a missing key keeps the
        /// PDF in the web browser.
        /// </summary>
        public static bool AfficherPDFDansWebBrowser
        {
            get => ParametresIni.ReadWinIniValue("NEWAFFPDF") != "OUI";
        }

        public static string RepANFStockDownLoad
        {
            get => ParametresIni.ReadWinIniValue("REPANFSTOCKDL");
            // Same guard as LastInvDate: nothing is written while REPANFSTOCKDL holds OUI or
            // already equals the new value.
            set
            {
                if (RepANFStockDownLoad != value && RepANFStockDownLoad != "OUI")
                    ParametresIni.WriteWinIniValue("REPANFSTOCKDL", value);
            }
        }

        public static bool EnvironnementEvaluation
        {
            get
            {
                return IniReader.ReadString("QUAVODEX", "EVALUATION", "", WinIni).Equals("OUI", StringComparison.OrdinalIgnoreCase);
            }
        }
        public static bool DebugActif
        {
            get
            {
                return IniReader.ReadString("QUAVODEX", "DEBUGACTIF", "", WinIni).Equals("OUI", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Looks for the client folder in the current user's registry through the WinnotClient
        /// value. Only when a Winnot.ini exists in that folder are the application folder and the
        /// INI path switched, and they switch together; otherwise the defaults stay.
        /// </summary>
        internal static void InitWinNotIniFile()
        {
            string tempFileFullPath;
            try
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot");
                if (rk != null)
                {
                    // A missing value yields the empty-string default, which skips the switch.
                    string tempFilePath = rk.GetValue("WinnotClient", string.Empty).ToString();
                    if (!string.IsNullOrEmpty(tempFilePath))
                    {
                        tempFileFullPath = System.IO.Path.Combine(tempFilePath, "Winnot.ini");
                        if (File.Exists(tempFileFullPath))
                        {
                            _cheminExeAppli = tempFilePath;
                            _winIni = tempFileFullPath;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

}
