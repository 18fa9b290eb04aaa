using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.Common.IO;

namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// Classe qui possède toutes les constantes et variables relatives au fichier ini du service.
    /// </summary>
    public static class ParametresServeurIni
    {
        /// <summary>
        /// Fichier ini utilisé.
        /// </summary>
        private static string _winIni = "Winnotserveur.ini";

        /// <summary>
        /// The static constructor replaces the bare file name with a full path under the data
        /// folder before any member is used, so the initial value of _winIni is never read.
        /// </summary>
        static ParametresServeurIni()
        {
            InitWinNotIniFile();
        }

        /// <summary>
        /// Enumères les états possibles de l'algo ANF
        /// </summary>
        public enum EtapeANF
        {
            /// <summary>
            /// The numeric values are what ANF_ETAPE holds in the ini file; ANF_Etape casts the
            /// stored number straight to this enum and Activer_ANF_Stock compares them by order.
            /// </summary>
            Inactif = 0,
            Etape1 = 1,
            Etape2 = 2,
            Etape3 = 3
        }

        #region Propriétés

        /// <summary>
        /// Retourne ou fixe le chemin du fichier ini.
        /// </summary>
        public static string WinIni
        {
            get { return _winIni; }
            // Setting this changes the file that every later read and write uses, since a new
            // IniReader is built on _winIni for each call.
            set { _winIni = value; }
        }

        #endregion

        #region Méthodes génériques de lecture et d'écriture

        /// <summary>
        /// Retourne une valeur présente dans le fichier ini.
        /// </summary>
        /// <param name="keyValue">Clé de la valeur à retourner.</param>
        /// <returns></returns>
        public static string ReadWinIniValue(string keyValue)
        {
            //Initialisation du lecteur.
            IniReader iniReader = new IniReader(_winIni);

            // Every key lives in the QUAVODEX section; a missing key gives an empty string here.
            return iniReader.ReadString("QUAVODEX", keyValue, "");
        }

        /// <summary>
        /// Retourne une valeur présente dans le fichier ini.
        /// </summary>
        /// <param name="keyValue">Clé de la valeur à retourner.</param>
        /// <param name="defaultValue">Valeur par défaut si la clé n'existe pas.</param>
        /// <returns></returns>
        public static string ReadWinIniValue(string keyValue, string defaultValue)
        {
            //Initialisation du lecteur.
            IniReader iniReader = new IniReader(_winIni);

            return iniReader.ReadString("QUAVODEX", keyValue, defaultValue);
        }

        /// <summary>
        /// Ecrit une valeur dans le fichier ini.
        /// </summary>
        /// <param name="keyValue">Clé de la valeur.</param>
        /// <param name="value">Valeur.</param>
        /// <returns>True si l'écriture s'est bien passée sinon false.</returns>
        public static bool WriteWinIniValue(string keyValue, string value)
        {
            //Initialisation du lecteur.
            IniReader iniReader = new IniReader(_winIni);

            return iniReader.Write("QUAVODEX", keyValue, value);
        }

        #endregion

        #region Propriétés du fichier ini

        /// <summary>
        /// Retourne ou fixe le caractère désactivation de la mise à jour du référentiel topad
        /// </summary>
        /// <remarks>
        /// 'OUI' pour désactiver la mise à jour du référentiel topad en automate
        /// </remarks>
        private static string DesactivationReferentiel
        {
            // A missing or empty value counts as "NON", and any other value is trimmed and
            // upper-cased, so " oui " is read as "OUI".
            get
            {
                string value = ReadWinIniValue("DesactivationReferentiel");
                if (string.IsNullOrEmpty(value))
                    value = "NON";
                else
                {
                    value = value.Trim();
                    value = value.ToUpper();
                }
                return value;
            }
        }

        /// <summary>
        /// Retourne vrai si la mise à jour du référentiel topad, par le service Windows, est désactivée.
        /// </summary>
        public static bool DesactivationMajReferentielTopadAuto => DesactivationReferentiel == "OUI";

        /// <summary>
        /// Retourne vrai : c'est le Micen V4 qui est utilisé.
        /// </summary>
        public static bool MicenV4EnPilotage => true;

        /// <summary>
        /// A value that is not a number leaves val at 0 and so reads as Inactif. A number with no
        /// matching member, such as 7, is still cast and matches none of the named stages.
        /// </summary>
        private static EtapeANF ANF_Etape
        {
            get
            {
                string value = ReadWinIniValue("ANF_ETAPE");

                if (string.IsNullOrEmpty(value))
                    return EtapeANF.Inactif;

                int val = 0;
                try
                {
                    // ToInt16 throws for text such as "abc" or for values beyond 32767; the empty
                    // catch turns both into 0.
                    val = System.Convert.ToInt16(value);
                }
                catch { }

                return (EtapeANF)val;
            }
            set
            {
                WriteWinIniValue("ANF_ETAPE", ((int)value).ToString());
            }
        }

        /// <summary>
        /// Retourne l'etat d'activation de l'algo ANF
        /// </summary>
        public static bool ANF_Actif => ANF_Etape != EtapeANF.Inactif;

        /// <summary>
        /// Retourne vrai si l'URL de comparaison ANF est proposé.
        /// </summary>
        public static bool URLANFComparaisonVisible => ANF_Etape == EtapeANF.Etape1 || ANF_Etape == EtapeANF.Etape2;

        /// <summary>
        /// Retourne vrai si l'URL du stock ANF est proposé.
        /// </summary>
        public static bool UrlAnfStockVisible => ANF_Etape == EtapeANF.Etape2 || ANF_Etape == EtapeANF.Etape3;

        /// <summary>
        /// Fixe la variable à 2 (Etape2) si elle est à 0 (Inactif) ou à 1 (Etape1)
        /// </summary>
        public static void Activer_ANF_Stock()
        {
            // This only moves the stage forward: Etape3 is kept as it is, while Inactif and Etape1
            // become Etape2.
            if (ANF_Etape < EtapeANF.Etape2)
                ANF_Etape = EtapeANF.Etape2;
        }

        /// <summary>
        /// Retourne la valeur de la variable VERIFPPPM du fichier Winnotserveur.ini.
        /// </summary>
        public static bool IsVerificationANFPpPmActif => (ReadWinIniValue("VERIFPPPM")?.ToUpper() == "OUI");

        /// <summary>
        /// Retourne la valeur de l'URL de comparaison ANF du fichier winnotserveur.ini.
        /// </summary>
        public static string ANF_URL_COMPARE => ReadWinIniValue("ANF_URL_COMPARE");

        /// <summary>
        /// Retourne la valeur de l'URL du stock ANF du fichier winnotserveur.ini.
        /// </summary>
        public static string Anf_Url_Stock => ReadWinIniValue("ANF_URL_STOCK");

        /// <summary>
        /// Retourne la valeur de l'URL du stock ANF hors contexte du fichier winnotserveur.ini.
        /// </summary>
        public static string Anf_Url_StockHorsContexte => ReadWinIniValue("ANF_URL_STOCKSANSCONTEXTE");

        /// <summary>
        /// Retourne la valeur de la variable TRANSAC du fichier Winnotserveur.ini.
        /// </summary>
        public static bool IsTransacActif => !(ReadWinIniValue("TRANSAC")?.ToUpper() == "NON");

        /// <summary>
        /// Retourne ou fixe l'activation des liens ZalsaRen.
        /// </summary>
        public static bool LiensZalsaRenActif
        {
            // The comparison is case-sensitive and does not trim, so "oui" or "OUI " reads as
            // false.
            get { return ReadWinIniValue("LIENLN") == "OUI"; }
            set
            {
                // The file is written only when the value changes, so setting the current value
                // leaves the file as it is.
                if (LiensZalsaRenActif != value)
                    WriteWinIniValue("LIENLN", value ? "OUI" : "NON");
            }
        }

        /// <summary>
        /// Retourne ou fixe l'activation des liens EFL via EFLLien
        /// </summary>
        public static bool LiensEFLActif
        {
            get { return ReadWinIniValue("LIENEFL") == "OUI";  }
            set
            {
                if (LiensEFLActif != value)
                    WriteWinIniValue("LIENEFL", value ? "OUI" : "NON");
            }
        }

        /// <summary>
        /// Retourne ou fixe l'activation des liens Lextenso
        /// </summary>
        public static bool LiensLextensoActif
        {
            get { return ReadWinIniValue("LIENLEXTENSO") == "OUI"; }
            set
            {
                if (LiensLextensoActif != value)
                    WriteWinIniValue("LIENLEXTENSO", value ? "OUI" : "NON");
            }
        }

        /// <summary>
        /// Retourne ou fixe la date MAJ Droits Micen si elle existe
        /// </summary>
        public static System.DateTime? DateDerniereMAJDroitsMicen
        {
            get
            {
                // Passing null as the default means a missing key falls through to the
                // null-or-whitespace check below.
                string value = ReadWinIniValue("DateDerniereMAJDroitsMicen", null);

                if (string.IsNullOrWhiteSpace(value))
                    return null;

                // Only the exact 14-digit form written by the setter is accepted, for example
                // "20240131153000"; any other text gives null rather than an error.
                if (!System.DateTime.TryParseExact(value, "yyyyMMddHHmmss",
                                                   System.Globalization.CultureInfo.InvariantCulture,
                                                   System.Globalization.DateTimeStyles.None, out var date))
                    return null;

                return date;
            }
            set
            {
                // A null value writes an empty string, which the getter reads back as null.
                string dateAsString = "";
                if (value.HasValue)
                    dateAsString = value.Value.ToString("yyyyMMddHHmmss");
                WriteWinIniValue("DateDerniereMAJDroitsMicen", dateAsString);
            }
        }

        /// <summary>
        /// Retourne ou fixe l'activation du partage des dossiers via les liens personnalisés
        /// </summary>
        public static bool PartageDossierActif
        {
            get { return ReadWinIniValue("PARTAGE_DOSSIER") == "OUI"; }
            set { WriteWinIniValue("PARTAGE_DOSSIER", value ? "OUI" : "NON"); }
        }

        /// <summary>
        /// Permet de savoir si l'état civil V15 est actif
        /// </summary>
        public static bool EtatCivilV42Actif
        {
            // Only an explicit "NON" turns this off, so a missing key counts as active; the key is
            // EtatCivilV15Actif even though the property is named V42.
            get { return !(ReadWinIniValue("EtatCivilV15Actif")?.ToUpper() == "NON"); }
            set { WriteWinIniValue("EtatCivilV15Actif", value ? "OUI" : "NON"); }
        }

        #endregion

        #region Méthodes

        internal static void InitWinNotIniFile()
        {
            // Rebuilds the path from the current data folder, so this must run again if that
            // folder changes.
            _winIni = System.IO.Path.Combine(ParametresIni.RepertoireDesDonnees, "Winnotserveur.ini");
        }

        #endregion
    }
}
