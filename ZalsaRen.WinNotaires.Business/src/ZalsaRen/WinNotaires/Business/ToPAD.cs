using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Classe réprésentant un code postal AriadNe
    /// </summary>
    public class ToPad : DatabaseItem
    {
        /// <summary>
        /// Cache filled on the first GetCodeSages call.
        /// </summary>
        private CodeSages sages;

        #region Fields
        /// <summary>
        /// Champ d'instance représentant le departement
        /// </summary>
        private string _code_dep = string.Empty;
        /// <summary>
        /// Champ d'instance représentant le code commune
        /// </summary>
        private string _code_com = string.Empty;
        /// <summary>
        /// Champ d'instance représentant le libellé de la commune
        /// </summary>
        private string _lib_com = string.Empty;
        /// <summary>
        /// Champ d'instance représentant le code SAGES
        /// </summary>
        private string _CodeSages = string.Empty;
        #endregion Fields
        #region Constructor
        /// <summary>
        /// Création d'une nouvelle instance représentant un départements/communes AriadNe
        /// </summary>
        public ToPad() : base(WinnotDB.Connection)
        {
        }
        #endregion Constructor
        #region Methodes static
        /// <summary>
        /// Retourne le numéro de département associé à un code postal.
        /// </summary>
        /// <param name="codePostal"></param>
        /// <returns></returns>
        public static string DepartementFromCodePostal(string codePostal)
        {
            // Returns "" rather than null for a missing or too short code, unlike
            // DepartementNormalize.
            if (codePostal == null || (codePostal.Trim() == "") || (codePostal.Trim().Length < 2))
            {
                return "";
            }

            string codeDep = codePostal.Trim().Substring(0, 2);

            // cas de la corse
            if (codeDep == "20")
            {
                return DepartementFromCodePostal_Corse(codePostal.Trim());
            }
            // cas de Dom-Tom
            else if (codeDep == "97" || codeDep == "98")
            {
                return DepartementFromCodePostal_DomTom(codePostal.Trim());
            }
            else
            {
                return codeDep;
            }
        }

        /// <summary>
        /// Retourne le numéro de département associé à un code postal Corse.
        /// </summary>
        /// <param name="codepostal">Code postal Corse</param>
        /// <returns></returns>
        private static string DepartementFromCodePostal_Corse(string codepostal)
        {
            if (codepostal.Trim().Length < 3)
            {
                return "";
            }

            string _3CP_dep = codepostal.Trim().Substring(0, 3);
            // E.g. "20000" gives "2A"; "20200" gives "2B".
            if (_3CP_dep == "200" || _3CP_dep == "201")
            {
                return "2A";
            }
            else
            {
                return "2B";
            }
        }

        /// <summary>
        /// Retourne le numéro de département associé à un code postal Dom-Tom.
        /// </summary>
        /// <param name="codepostal">Code postal Dom-Tom</param>
        /// <returns></returns>
        private static string DepartementFromCodePostal_DomTom(string codepostal)
        {
            if (codepostal.Trim().Length < 3)
            {
                return "";
            }

            return codepostal.Trim().Substring(0, 3);
        }

        /// <summary>
        /// Validation/normalisation du code département. Vérifie qu'il s'agit bien d'un code département et le formatte sur 2 ou 3 chiffres, suivant la valeur : "01" à "99", "2A", "2B", "971" à "974". Le code département est renvoyé en upper-case.
        /// </summary>
        /// <param name="codeDepartement">Code département à tester</param>
        /// <returns>Code département normalisé, ou null si le format du code est invalide.</returns>
        public static string DepartementNormalize(string codeDepartement)
        {
            if (codeDepartement == null || string.IsNullOrEmpty(codeDepartement.Trim()))
            {
                return null;
            }

            codeDepartement = codeDepartement.Trim();
            codeDepartement = codeDepartement.ToUpper();

            if (codeDepartement.Length == 2
                && (codeDepartement == "2A" || codeDepartement == "2B"))
            {
                return codeDepartement;
            }

            int dep;
            // Parsing and printing again drops leading zeros, so "001" becomes "01" and "0971"
            // becomes "971".
            if (!int.TryParse(codeDepartement, out dep))
            {
                return null;
            }

            codeDepartement = dep.ToString();

            switch (codeDepartement.Length)
            {
                case 0:
                    return null;

                case 1:
                    // E.g. "1" becomes "01".
                    return codeDepartement.PadLeft(2, '0');

                case 2:
                    return codeDepartement;

                default:
                    // Three-digit values other than 971 to 974 fall through to null.
                    if (codeDepartement == "971" || codeDepartement == "972" || codeDepartement == "973" || codeDepartement == "974")
                    {
                        return codeDepartement;
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// Renvoi les variations d'un libellé/nom de commune
        /// </summary>
        /// <param name="ville">Nom d'une commune'</param>
        /// <returns></returns>
        public static List<string> ConvertFromCPost(string ville)
        {
            // Returns every spelling variant of a commune name used for matching; the first item
            // is always the name with spaces turned to hyphens. The list may hold duplicates. A
            // null name throws on Contains, and only upper-case text matches the patterns below.
            List<string> listVillesConvert = new List<string>();
            Dictionary<string, string> dicoStrings = new Dictionary<string, string>();
            // The LACAM- entry only matches once spaces have become hyphens, so it relies on the
            // space entry being applied before it.
            dicoStrings.Add(" ", "-");
            dicoStrings.Add("Õ", "\'");
            dicoStrings.Add("LACAM-", "LACAM");
            foreach (string strKey in dicoStrings.Keys)
            {
                if (ville.Contains(strKey))
                {
                    ville = ville.Replace(strKey, dicoStrings[strKey]);
                }
            }

            listVillesConvert.Add(ville);

            //Gestion Les
            string[] tabDebutString = new string[] { "LA", "LE", "LES" };
            foreach (string debutString in tabDebutString)
            {
                string debutFullString = debutString + "-";
                string concatFinString = "-(" + debutString + ")";
                string concatFinStringNoParenthesis = "-" + debutString;
                // Moves a leading article to the end in three forms, e.g. "LES-ANDELYS" adds
                // "ANDELYS-(LES)", "ANDELYS-LES" and "ANDELYS", each expanded again. A name that
                // is only the article is skipped so that no empty name is produced.
                if (ville.StartsWith(debutFullString) == true && !string.Equals(ville, debutFullString, StringComparison.InvariantCultureIgnoreCase))
                {
                    string villeSansDebut = ville.Substring(debutFullString.Length);
                    // Recursion ends because each call gets a shorter name or one with the matched
                    // pattern removed.
                    listVillesConvert.AddRange(ConvertFromCPost(villeSansDebut + concatFinString));
                    listVillesConvert.AddRange(ConvertFromCPost(villeSansDebut + concatFinStringNoParenthesis));
                    listVillesConvert.AddRange(ConvertFromCPost(villeSansDebut));
                }

            }
            //Villes commençant par L'
            string[] tabDebutStringToReplace = { "L" };//prend en compte les ...-L'... et les ...-L-...
            foreach (string debutString in tabDebutStringToReplace)
            {
                string debutFullString = debutString + "\'";
                string concatFinString = "-(" + debutString + "-)";
                string concatFinStringNoParenthesis = "-" + debutString;
                // Same for an elided article, e.g. "L'ISLE" adds "ISLE-(L-)", "ISLE-L" and "ISLE".
                if (ville.StartsWith(debutFullString) == true && !string.Equals(ville, debutFullString, StringComparison.InvariantCultureIgnoreCase))
                {
                    string villeSansDebut = ville.Substring(debutFullString.Length);
                    listVillesConvert.AddRange(ConvertFromCPost(villeSansDebut + concatFinString));
                    listVillesConvert.AddRange(ConvertFromCPost(villeSansDebut + concatFinStringNoParenthesis));
                    listVillesConvert.AddRange(ConvertFromCPost(villeSansDebut));
                }
            }
            //remplace l'apostrophe des ...-L'... dans les nom de ville AVERTISSEMENT doit être placé après les actions if avec L'
            //(sinon: LALALA'LOU' devient LLA-LOU' avec le replace après l'action if)
            foreach (string debutString in tabDebutStringToReplace)
            {
                string debutFullString = "-" + debutString + "\'";
                string concatFullString = "-" + debutString + "-";
                if (ville.Contains(debutFullString) == true)
                {
                    string villeSansDebut = ville.Replace(debutFullString, concatFullString);
                    listVillesConvert.AddRange(ConvertFromCPost(villeSansDebut));
                }

            }
            string[] tabDebutStringWithET = { "ET" };
            foreach (string debutString in tabDebutStringWithET)
            {
                string concatFullString = "-" + debutString + "-";
                // Drops a linking "ET", e.g. "BAR-ET-X" also gives "BAR-X".
                if (ville.Contains(concatFullString) == true)
                {
                    string villeWithoutET = ville.Replace(concatFullString, "-");
                    listVillesConvert.AddRange(ConvertFromCPost(villeWithoutET));
                }
            }

            //conversion des variations du noms de ville
            Dictionary<string, string> _dicoDifferentCLE = new Dictionary<string, string>();
            _dicoDifferentCLE.Add("\'", "-");
            _dicoDifferentCLE.Add("SAINT-", "ST-");
            _dicoDifferentCLE.Add("ST-", "SAINT-");
            _dicoDifferentCLE.Add("SAINTE-", "STE-");
            _dicoDifferentCLE.Add("-SUR-", "-S-");
            _dicoDifferentCLE.Add("HAYE-", "HAIE-");
            _dicoDifferentCLE.Add("OCTEVILLE", "CHERBOURG-OCTEVILLE");
            // Each entry changes only one pattern of the name and adds that single result, so
            // "SAINT-JEAN-D'ANGELY" gives "SAINT-JEAN-D-ANGELY" and "ST-JEAN-D'ANGELY" but never
            // both changes together. The two checks after this loop add those combined forms.
            foreach (String diffKey in _dicoDifferentCLE.Keys)
            {
                if (ville.Contains(diffKey))
                {
                    listVillesConvert.Add(ville.Replace(diffKey, _dicoDifferentCLE[diffKey]));
                }
            }
            if (ville.Contains("\'"))
            {
                listVillesConvert.Add(ville.Replace("\'", ""));
            }
            // Both abbreviations at once, e.g. "SAINT-X-SAINTE-Y" gives "ST-X-STE-Y".
            if (ville.Contains("SAINT-") && ville.Contains("-SAINTE-"))
            {
                listVillesConvert.Add(ville.Replace("SAINT-", "ST-").Replace("-SAINTE-", "-STE-"));
            }
            // E.g. "SAINT-JEAN-D'ANGELY" gives "ST-JEAN-D-ANGELY".
            if (ville.Contains("SAINT-") && ville.Contains("\'"))
            {
                listVillesConvert.Add(ville.Replace("SAINT-", "ST-").Replace("\'", "-"));
            }
            return listVillesConvert;
        }
        #endregion Methodes static

        #region DB
        protected override void DBExchange(FieldExchange fex)
        {
            // The primary key and CODEPOSTAL are only mapped for Details, so with other fetch
            // options CodePostal stays empty and CodeInsee returns "".
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Details)
                DB_PrimaryKey(fex, "CODE_DEP,CODE_COM,CODEPOSTAL,CODE_SAGES");

            DB_String(fex, "CODE_DEP", ref _code_dep, 12, true);
            DB_String(fex, "CODE_COM", ref _code_com, 12, true);
            DB_String(fex, "LIB_COM", ref _lib_com, 37, true);
            DB_String(fex, "CODE_SAGES", ref _CodeSages, 13, true);

            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Details)
                DB_String(fex, "CODEPOSTAL", ref _CodePostal, 5, true);

            // LIBELLE_SAGES comes from the SAGES table, so these options must match the joins
            // returned by DBTable.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.AdditionalFields1 || fex.Criteria.FetchOptions == CriteriaFetchOptions.AdditionalFields2)
            {
                DB_String(fex, "SAGES.NOM AS LIBELLE_SAGES", ref _LibelleSages, 36, true);
            }
        }

        protected override string DBTable(DatabaseCriteria criteria)

        {
            // The inner join leaves out communes with no matching SAGES row; the left join keeps
            // them with no tax office name.
            if (criteria.FetchOptions == CriteriaFetchOptions.AdditionalFields1)
                return "TOPAD JOIN SAGES ON TOPAD.CODE_SAGES = SAGES.CODE";
            else if (criteria.FetchOptions == CriteriaFetchOptions.AdditionalFields2)
                return "TOPAD LEFT JOIN SAGES ON TOPAD.CODE_SAGES = SAGES.CODE";
            else
            return "TOPAD";
        }

        public CodeSages GetCodeSages()
        {
            // The lookup is done once and then kept, so later changes to CodeSages are not
            // reflected. A null result is looked up again on each call.
            if (sages == null)
                sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(_CodeSages);
            return sages;
        }

        #endregion
        #region Properties
        /// <summary>
        /// Code département du pad - propriété lié à DB_CODE_DEP
        /// </summary>
        public string CodeDepartement
        {
            get
            {
                return _code_dep;
            }
            set
            {
                _code_dep = value;
                this.NotifyPropertyChanged("CodeDepartement");
            }
        }

        /// <summary>
        /// Code commune du pad - propriété lié à DB_CODE_COM
        /// </summary>
        public string CodeCommune
        {
            get
            {
                return _code_com;
            }
            set
            {
                _code_com = value;
                this.NotifyPropertyChanged("CodeCommune");
            }
        }

        /// <summary>
        /// Libellé du code commune du Pad - Propriété lié à DB_LIB_COM
        /// </summary>
        public string Libelle
        {
            get
            {
                return _lib_com;
            }
            set
            {
                _lib_com = value;
                this.NotifyPropertyChanged("Libelle");
            }
        }

        /// <summary>
        /// Codage Sages commune du pad - propriété lié à DB_CODESAGES
        /// </summary>
        public string CodeSages
        {
            get
            {
                return _CodeSages;
            }
            set
            {
                _CodeSages = value;
                this.NotifyPropertyChanged("CodeSages");
            }
        }

        /// <summary>
        /// Code postal du pad - Propieté lié à DB_CODEPOSTAL
        /// </summary>
        public string CodePostal
        {
            get
            {
                return _CodePostal;
            }
            set
            {
                _CodePostal = value;
                this.NotifyPropertyChanged("CodePostal");
            }
        }

        public string LibelleSages
        {
            get
            {
                return _LibelleSages;
            }
            set
            {
                _LibelleSages = value;
                this.NotifyPropertyChanged("LibelleSages");
            }
        }

        public string CodeInsee
        {
            get
            {
                // Uses the first two characters of the postal code rather than CodeDepartement,
                // except in Corsica where "20000" gives "2A" followed by the commune code.
                if (string.IsNullOrEmpty(CodePostal) || CodePostal.Length < 2)
                {
                    return string.Empty;
                }
                string dep = CodePostal.Substring(0, 2);
                if (dep == "20" && CodePostal.Trim().Length >= 3)
                {
                    dep = DepartementFromCodePostal(CodePostal);
                }
                return dep + CodeCommune;
            }
        }

        public string CodeInseeFromCodeDepartementAndCodeCommune => _code_dep + _code_com;

        public string LibelleCommuneCpInsee => Libelle + " / INSEE : " + CodeDepartement + CodeCommune;

        /// <summary>
        /// Champ d'instance représentant le code postal
        /// </summary>
        private string _CodePostal = string.Empty;
        /// <summary>
        /// Champ d'instance représentant le libellé Sages
        /// </summary>
        private string _LibelleSages = string.Empty;
        #endregion Properties


    }

    /// <summary>
    /// Write-only variant: its properties hide those of ToPad with their own fields and raise no
    /// change notification. Values set through a ToPad-typed reference go to the base fields and
    /// are not saved by this class.
    /// </summary>
    public class ToPadSaveOnly : ToPad
    {
        #region Fields
        private string _code_dep = string.Empty;
        private string _code_com = string.Empty;
        private string _lib_com = string.Empty;
        private string _CodeSages = string.Empty;
        private string _CodePostal = string.Empty;
        private string _LibelleSages = string.Empty;
        #endregion Fields

        #region property
        /// <summary>
        /// Code département du pad - propriété lié à DB_CODE_DEP
        /// </summary>
        public new string CodeDepartement
        {
            get
            {
                return _code_dep;
            }
            set
            {
                _code_dep = value;
            }
        }

        /// <summary>
        /// Code commune du pad - propriété lié à DB_CODE_COM
        /// </summary>
        public new string CodeCommune
        {
            get
            {
                return _code_com;
            }
            set
            {
                _code_com = value;
            }
        }

        /// <summary>
        /// Libellé du code commune du Pad - Propriété lié à DB_LIB_COM
        /// </summary>
        public new string Libelle
        {
            get
            {
                return _lib_com;
            }
            set
            {
                _lib_com = value;
            }
        }

        /// <summary>
        /// Codage Sages commune du pad - propriété lié à DB_CODESAGES
        /// </summary>
        public new string CodeSages
        {
            get
            {
                return _CodeSages;
            }
            set
            {
                _CodeSages = value;
            }
        }

        /// <summary>
        /// Code postal du pad - Propieté lié à DB_CODEPOSTAL
        /// </summary>
        public new string CodePostal
        {
            get
            {
                return _CodePostal;
            }
            set
            {
                _CodePostal = value;
            }
        }

        public new string LibelleSages
        {
            get
            {
                return _LibelleSages;
            }
            set
            {
                _LibelleSages = value;
            }
        }
        #endregion

        #region DB
        protected override void DBExchange(FieldExchange fex)
        {
            // Unlike ToPad, the key and CODEPOSTAL are always mapped, whatever the fetch options,
            // and the tax office name is never mapped.
            DB_PrimaryKey(fex, "CODE_DEP,CODE_COM,CODEPOSTAL,CODE_SAGES");

            DB_String(fex, "CODE_DEP", ref _code_dep, 12, true);
            DB_String(fex, "CODE_COM", ref _code_com, 12, true);
            DB_String(fex, "LIB_COM", ref _lib_com, 37, true);
            DB_String(fex, "CODE_SAGES", ref _CodeSages, 13, true);

            DB_String(fex, "CODEPOSTAL", ref _CodePostal, 5, true);
        }

        #endregion
    }
}
