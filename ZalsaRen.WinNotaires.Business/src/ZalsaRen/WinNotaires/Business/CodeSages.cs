/*
 * Resolves SAGES codes to CodeSages records loaded from the SAGES table and keeps them in one
 * static Hashtable keyed by trimmed code. GetSages follows an inactive record to the code named in
 * its SagesInfo (CodeSagesActif) and returns that successor. GetSagesMemeInactif returns the
 * record as stored, whatever its state. Both getters write to the same cache, so either can find
 * an entry the other added. Activity state comes from Etat, which compares the SagesInfo planned
 * date (Dateprevi) with today. That state feeds EtatSages, LibelleEtatSages and CheckSagesValide.
 */
using System;
using System.Collections;

using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Teleactes;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// CodeSages
    /// </summary>
    public class CodeSages : DatabaseItem
    {
        /// <summary>
        /// Contructeur de la classe CodeSages 
        /// </summary>
        public CodeSages()
            : base(WinnotDB.Connection)
        {
        }
        #region Méthodes Cache
        /// <summary>
        /// Shared by GetSages and GetSagesMemeInactif and created lazily by either one; ResetCache
        /// empties it but keeps the instance.
        /// </summary>
        static Hashtable sagesCache = null;
        /// <summary>
        /// ResetCache
        /// </summary>
        public static void ResetCache()
        {
            // Any exception from Clear is swallowed so that SagesInfo.ResetCache below still runs.
            try
            {
                if (sagesCache != null)
                    sagesCache.Clear();
            }
            catch (Exception)
            {
            }

            // The SagesInfo data is reset together with this cache, so state checks on entries
            // loaded afterwards read fresh SagesInfo.
            SagesInfo.ResetCache();
        }
        /// <summary>
        /// GetSages, Méthode de récupération dans le cache ou chargement des sages dans le cache
        /// Utilisé aussi bien en client lourd qu'en Télétransmission
        /// </summary>
        /// <param name="code">code</param>
        /// <returns>CodeSages</returns>
        public static CodeSages GetSages(string code)
        {
            // A code made only of blanks trims to empty and returns null without touching the
            // cache or the database.
            if (code != null)
                code = code.Trim();

            if (string.IsNullOrEmpty(code))
                return null;

            if (sagesCache == null)
                sagesCache = new Hashtable();

            // An entry may have been stored by GetSagesMemeInactif and be inactive, hence the
            // state check below instead of returning it directly.
            CodeSages cachedInstance = (CodeSages)sagesCache[code];

            if (cachedInstance != null)
            {
                // For an inactive cached entry with a successor, only an already cached successor
                // is returned. Otherwise control falls through and the code is loaded again from
                // the database.
                if (cachedInstance.EtatSages == ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages.Inactif)
                {
                    if (!string.IsNullOrEmpty(cachedInstance.SagesInformation?.CodeSagesActif))
                    {
                        code = cachedInstance?.SagesInformation?.CodeSagesActif.Trim();
                        cachedInstance = (CodeSages)sagesCache[cachedInstance?.SagesInformation?.CodeSagesActif];
                        if (cachedInstance != null)
                            return cachedInstance;
                    }
                }
                else
                {
                    return cachedInstance;
                }

            }

            // Reached on a cache miss, or when an inactive cached entry gave no cached successor.
            CodeSages instance = new CodeSages();


            if (instance.Open(code))
            {
                // An inactive record is never cached or returned here. Either its successor is
                // opened and returned, or null comes back when there is no successor or it fails
                // to open.
                if (instance.EtatSages == ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages.Inactif)
                {
                    if (!string.IsNullOrEmpty(instance.SagesInformation?.CodeSagesActif))
                    {
                        code = instance.SagesInformation?.CodeSagesActif.Trim();
                        instance = new CodeSages();
                        if (instance.Open(code))
                        {
                            // The successor is stored under its own code, not under the code the
                            // caller asked for, so the next lookup of the inactive code goes
                            // through this path again.
                            sagesCache[code] = instance;
                            return instance;
                        }
                    }
                }
                else
                {
                    // Active and soon-inactive records (Etat 0 or 1) are cached under the
                    // requested trimmed code.
                    sagesCache[code] = instance;
                    return instance;
                }
            }

            // Reached when Open fails, or when the record is inactive and no successor could be
            // opened.
            return null;
        }

        /// <summary>
        /// GetSages, Méthode de récupération dans le cache ou chargement des sages dans le cache
        /// Utilisé aussi bien en client lourd qu'en Télétransmission
        /// </summary>
        /// <param name="code">code</param>
        /// <returns>CodeSages</returns>
        public static CodeSages GetSagesMemeInactif(string code)
        {
            if (code != null)
                code = code.Trim();

            if (string.IsNullOrEmpty(code))
                return null;

            if (sagesCache == null)
                sagesCache = new Hashtable();

            CodeSages cachedInstance = (CodeSages)sagesCache[code];

            // Unlike GetSages, a hit is returned without checking its state, so an inactive record
            // comes back as is.
            if (cachedInstance != null)
                return cachedInstance;

            CodeSages instance = new CodeSages();


            if (instance.Open(code))
            {
                // Records of any state are cached here, which is why GetSages must check the state
                // of its cache hits.
                sagesCache[code] = instance;
                return instance;
            }

            return null;
        }


        /// <summary>
        /// GetSagesActifCasWebserviceVersion1DepartementEntier
        /// </summary>
        /// <param name="codeSages">code sages</param>
        /// <returns>CodeSages</returns>
        static CodeSages GetSagesActifCasWebserviceVersion1DepartementEntier(CodeSages codeSages)
        {
            CodeSages sagesResult = null;

            if (codeSages != null)
            {
                // Only state 2 (inactive) starts a search. States 0 and 1, and any other value,
                // leave the result null.
                int cas = Etat(codeSages);

                switch (cas)
                {
                    case 0:
                    case 1:
                        break;
                    case 2:
                        DatabaseCriteria filters = new DatabaseCriteria();
                        // Looks for records whose code starts with the same first two characters.
                        // For example, a code starting with "AB" matches every code starting with
                        // "AB". The code must have at least two characters.
                        filters.AddFilter("CODE", codeSages.Code.Substring(0, 2), CompareMode.Starts);
                        CodeSagesCollection dragueList = CodeSagesCollection.GetCodeSages(filters);

                        sagesResult = null;

                        if (dragueList != null)
                        {
                            foreach (CodeSages codeSagesTmp in dragueList)
                            {
                                // Returns the first record in load order that has no planned date.
                                // Dateprevi is also null when the record has no SagesInfo at all,
                                // so such a record is picked as well.
                                if (
                                    codeSagesTmp.Dateprevi == null
                                    || codeSagesTmp.Dateprevi == DateTime.MinValue)
                                {
                                    sagesResult = codeSagesTmp;
                                    break;
                                }
                            }
                        }

                        break;
                }
            }

            return sagesResult;
        }


        #endregion


        /// <summary>
        /// GetNomConservation
        /// </summary>
        /// <param name="code">code</param>
        /// <returns>nom</returns>
        public static string GetNomConservation(string code)
        {
            // Goes through GetSages, so an inactive code yields its successor's name. Unknown,
            // empty or unresolved codes give an empty string rather than null.
            CodeSages sages = GetSages(code);

            if (sages == null)
                return string.Empty;

            return sages.Nom;
        }


        #region Champs privés
        /// <summary>
        /// _code
        /// </summary>
        string _code;
        /// <summary>
        /// _nom
        /// </summary>
        string _nom;
        /// <summary>
        /// _sagesActif
        /// </summary>
        CodeSages _sagesActif = null;

        #endregion

        /// <summary>
        /// Récupérer le sages actif si nécessaire
        /// </summary>
        public CodeSages SagesActif
        {
            get
            {
                // Each read resolves again through GetSages and overwrites the field. It may
                // return a successor record, or null when the code is inactive without one.
                _sagesActif = CodeSages.GetSages(Code);

                return _sagesActif;
            }
        }

        string _rib_papier = string.Empty;
        /// <summary>
        /// RIB PAPIER du RDPPF
        /// </summary>
        public string Rib_Papier
        {
            get
            {
                return _rib_papier;
            }

            set
            {
                _rib_papier = value;
                NotifyPropertyChanged("Rib_Papier");
            }
        }

        string _rib_elec = string.Empty;
        /// <summary>
        /// RIB ELECTRONIQUE du RDPPF
        /// </summary>
        public string Rib_elec
        {
            get
            {
                return _rib_elec;
            }

            set
            {
                _rib_elec = value;
                NotifyPropertyChanged("Rib_elec");
            }
        }

        #region Infos Sages dans un autre RDPPF (MCT DIAPASON)
        /// <summary>
        /// SagesInformation
        /// </summary>
        public SagesInfo SagesInformation
        {
            get
            {
                // Fetched again on every access, and the date properties below each make their own
                // call. Each of them yields null when no SagesInfo exists for Code.
                return SagesInfo.GetSagesInfo(Code, false);
            }
        }

        /// <summary>
        /// Codeactiv
        /// </summary>
        public string Codeactiv
        {
            get { return SagesInformation?.Codeactiv; }
        }

        /// <summary>
        /// Dateinacti
        /// </summary>
        public DateTime? Dateinacti
        {
            get { return SagesInformation?.Dateinacti; }
        }

        /// <summary>
        /// Dateprevi
        /// </summary>
        public DateTime? Dateprevi
        {
            get { return SagesInformation?.Dateprevi; }
        }

        /// <summary>
        /// Datetrt
        /// </summary>
        public DateTime? Datetrt
        {
            get { return SagesInformation?.Datetrt; }
        }

        /// <summary>
        /// Dateenr
        /// </summary>
        public DateTime? Dateenr
        {
            get { return SagesInformation?.Dateenr; }
        }

        /// <summary>
        /// Datefichie
        /// </summary>
        public DateTime? Datefichie
        {
            get { return SagesInformation?.Datefichie; }
        }

        /// <summary>
        /// Indicateur
        /// </summary>
        public bool? Indicateur
        {
            get { return SagesInformation?.Indicateur; }
        }

        /// <summary>
        /// Autocode qui consiste à contrôler la validité d'un code SAGES et si le SAGES est inactif, on récupère automatiquement le RDPPF qui reprend l'activité
        /// </summary>
        /// <param name="codeSages">Code SAGES</param>
        /// <returns>True si le SAGES est valide, False si le SAGES n'est pas valide</returns>
        public static bool CheckSagesValide(string codeSages)
        {
            // Defaults to valid, so empty codes, unknown codes and any exception all report true.
            // Only a record found in an inactive state gives false.
            bool isValide = true;

            try
            {
                if (!string.IsNullOrEmpty(codeSages))
                {
                    CodeSages code_Sages = null;
                    // Uses the non-redirecting getter. GetSages would return the active successor
                    // and hide the fact that this code is inactive.
                    code_Sages = CodeSages.GetSagesMemeInactif(codeSages);
                    if (code_Sages != null)
                    {
                        if (code_Sages.EtatSages == ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages.Inactif)
                            isValide = false;
                    }
                }
            }
            catch (Exception)
            {

            }

            return isValide;
        }


        /// <summary>
        /// Récupérer l'état du service de publicité foncière
        /// </summary>
        public ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages EtatSages
        {
            get
            {
                // The int from Etat (0, 1 or 2) is cast directly to the enum.
                return (ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages)Etat(this);
            }
        }



        /// <summary>
        /// Récupérer l'état d'un Sages (ACTIF (0) | BIENTOT INACTIF (1) | INACTIF (2))
        /// </summary>
        public static int Etat(CodeSages code)
        {
            int retour = 0;


            // Without SagesInfo, or with an unset planned date, the record counts as active (0).
            if (code != null && code.SagesInformation != null)
            {
                // Year greater than 1 excludes DateTime.MinValue, which stands for no planned
                // date.
                if (code.SagesInformation.Dateprevi.Date.Year > 1)
                {
                    // Comparison uses dates only, so the record becomes inactive from the start of
                    // the planned day. Example: with Dateprevi equal to today, the result is 2.
                    if (DateTime.Now.Date >= code.SagesInformation.Dateprevi.Date)
                    {
                        retour = 2;
                    }
                    else
                    {
                        // Example: a planned date 20 days ahead gives Days = 20, which is at most
                        // 30, so the result is 1. At 31 days it stays 0.
                        if ((code.SagesInformation.Dateprevi.Date - DateTime.Now.Date).Days <= 30)
                        {
                            retour = 1;
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// LibelleEtatSages
        /// </summary>
        public string LibelleEtatSages
        {
            get
            {
                string libelle = string.Empty;

                switch (EtatSages)
                {
                    case ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages.Actif:
                        break;
                    case ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages.BientotInactif:
                        // Date-only difference. A planned date 10 days ahead produces "dans 10
                        // jour(s)".
                        TimeSpan delatTime = SagesInformation.Dateprevi.Date - DateTime.Now.Date;

                        libelle = string.Format("Pour information: le service de la publicité foncière sera désactivé le {0} soit dans {1} jour(s)",
                            SagesInformation.Dateprevi.ToShortDateString(),
                            delatTime.Days.ToString());
                        break;
                    case ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages.Inactif:
                        // Prefers the planned date and falls back to Dateinacti. When neither is
                        // set, the label stays empty.
                        if (SagesInformation.Dateprevi.Date.Year > 1)
                        {
                            libelle = string.Format(@"Le service de la publicité foncière est désactivé depuis le {0}.", SagesInformation.Dateprevi.ToShortDateString());
                        }
                        else
                        {
                            if (SagesInformation.Dateinacti.Date.Year > 1)
                            {
                                libelle = string.Format(@"Le service de la publicité foncière est désactivé depuis le {0}.", SagesInformation.Dateinacti.ToShortDateString());
                            }
                        }
                        
                        break;
                    default:
                        break;
                }

                return libelle;
            }
        }

        #endregion

        /// <summary>
        /// Détecter si le RDPPF est un RDPPF CH2005 (à partir du CODE SAGES)
        /// </summary>
        public static bool IsCH2005(string code_sages)
        {
            // Returns false for every code; the argument is not read.
            return false;
        }


        /// <summary>
        /// Récupérer la version du projet à partir d'un sages
        /// </summary>
        /// <param name="code_sages">code sages</param>
        /// <returns>string</returns>
        public static string GetVersion(string code_sages)
        {
            // Returns "2009" for every code; the argument is not read.
            return "2009";
        }

        /// <summary>
        /// GetVersionTa
        /// </summary>
        /// <param name="codeSages"></param>
        /// <returns></returns>
        public static ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet GetVersionTa(string codeSages)
        {
            // A null or empty code gives TaTr without calling GetVersion.
            if (string.IsNullOrEmpty(codeSages))
                return ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.TaTr;

            string version = GetVersion(codeSages);

            // Converts the version string through EnumTools.GetEnumFromDescription and casts the
            // result to VersionProjet.
            return (ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet)ZalsaRen.Common.EnumTools.GetEnumFromDescription(typeof(ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet), version);
        }

        #region Implement DatabaseItem
        /// <summary>
        /// Implementation obligatoire
        /// </summary>
        /// <param name="fex"></param>
        protected override void DBExchange(FieldExchange fex)
        {
            // The key column is read under the alias CodeId. The maximum lengths passed are 7 for
            // the code, 80 for the name and 40 for each RIB.
            DB_PrimaryKey(fex, "SAGES.CODE as CodeId");
            DB_String(fex, "SAGES.CODE as CodeId", ref _code, 7);
            DB_String(fex, "NOM", ref _nom, 80);
            DB_String(fex, "RIB_PAPIER", ref _rib_papier, 40);
            DB_String(fex, "RIB_ELEC", ref _rib_elec, 40);
        }


        /// <summary>
        /// DBTable
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            // Only SubTableJoin fetches join SagesInfo on CODE. Every other option reads SAGES
            // alone.
            if (criteria.FetchOptions == CriteriaFetchOptions.SubTableJoin)
                return "SAGES JOIN SagesInfo ON SAGES.CODE = SagesInfo.CODE";
            else
                return "SAGES";
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Pour l'affichage de l'imprimante
        /// </summary>
        public int RequisIconIndex
        {
            // Both icon properties return the same constant index for every record.
            get { return 86; }
        }

        /// <summary>
        /// Pour l'affichage de l'imprimante
        /// </summary>
        public int TeleacteIconIndex
        {
            get { return 86; }
        }


        /// <summary>
        /// Groupe
        /// </summary>
        public string Groupe
        {
            get { return "Conservation des hypothèques Télé@ctes"; }
        }

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Nom
        /// </summary>
        public string Nom
        {
            get { return _nom; }
            set
            {
                _nom = value;
                NotifyPropertyChanged("Nom");
            }
        }
        #endregion
    }

}
