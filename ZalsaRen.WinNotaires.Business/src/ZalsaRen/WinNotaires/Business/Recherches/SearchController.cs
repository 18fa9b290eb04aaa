#region Using declarations

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data.Common;
using System.ComponentModel;

using Ralbenex.Common;
using Ralbenex.Common.Data;

#endregion

namespace ZalsaRen.WinNotaires.Business.Recherches
{
    /// <summary>
    /// Classe de communication entre la base de données et les dialogues de recherche
    /// </summary>
    /// <typeparam name="T">Type de données permettant de préparer la requête de recherche</typeparam>
    public abstract class SearchController<T> where T : DatabaseItem, new()
    {
        /// <summary>
        /// Liste des comparateurs possibles pour une recherche
        /// </summary>
        private static SearchComparateur[] comparateurs = 
            { 
                new SearchComparateur("Egal à", CompareMode.Same, "=="),
                new SearchComparateur("<>", CompareMode.Different),
                new SearchComparateur("Commence par", CompareMode.BeginBy, "Starts"),
                new SearchComparateur("Vide", CompareMode.Same, "Empty"),
                new SearchComparateur("Contient", CompareMode.Like, "Contains"),
                new SearchComparateur("<", CompareMode.LessThan),
                new SearchComparateur(">", CompareMode.GreaterThan),
                new SearchComparateur("<=", CompareMode.LessThanEqual),
                new SearchComparateur(">=", CompareMode.GreaterThanEqual)
            };


        #region Private members

        internal const string _valeurOui = "OUI";
        internal const string _valeurNon = "NON";

        private List<SearchField> _fields;

        private IList<T> _bienAssColl;

        private BindingList<SearchParameters> _lienRecherches;

        private readonly IList<T> _defaultCollection = new List<T>();

        #endregion

        #region Public members

        /// <summary>
        /// Propriété permettant de savoir si le filtre de recherche est actif
        /// </summary>
        public bool IsActive { get; protected set; }

        public bool IsFetchIncomplete { get; protected set; }

        /// <summary>
        /// Propriété contenant les résultats de la recherche
        /// </summary>
        public IList<T> SearchResultCollection
        {
            get
            {
                if (_bienAssColl == null) return _defaultCollection;
                else
                    return _bienAssColl;
            }
            protected set
            {
                _bienAssColl = value;
            }
        }


        /// <summary>
        /// Propriété contenant une liste de SearchField contenant les informations concernant les critères de recherche
        /// </summary>
        public IList<SearchField> Fields
        {
            get
            {
                if(_fields == null) _fields = new List<SearchField>();
                return _fields;
            }
        }

        /// <summary>
        /// Propriété contenant la liste des recherches précédemment réalisées / réalisables
        /// </summary>
        public IList<SearchParameters> LienRecherches
        {
            get
            {
                if (_lienRecherches == null) _lienRecherches = new BindingList<SearchParameters>();
                return _lienRecherches;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Calls virtual methods before the derived constructor body has run. Overrides may rely
        /// only on field initialisers.
        /// </summary>
        protected SearchController()
        {
            Init();
        }

        #endregion

        #region Private Methodes

        /// <summary>
        /// Méthode permettant d'initialiser le controlleur
        /// </summary>
        private void Init()
        {
            InitSearchFields();
            Load();
        }


        /// <summary>
        /// Méthode permettant de récupérer le champ correspondant au champ de la base de donnée
        /// </summary>
        /// <param name="fieldName">Nom du champ de base de données</param>
        /// <returns>SearchField correspondant</returns>
        protected SearchField GetNatureFromDataField(string fieldName)
        {
            foreach (SearchField sF in Fields)
            {
                if (sF.FieldName.Equals(fieldName))
                    return sF;
            }

            return null;
        }
        
        /// <summary>
        /// Méthode permettant de récupérer le compararteur correspondant au libellé
        /// </summary>
        /// <param name="libelle">Libellé du comparareur à récupérer</param>
        /// <returns>SearchComparateur correspondant</returns>
        protected SearchComparateur GetComparateurFromLibelle(string libelle)
        {
            foreach (SearchComparateur comp in comparateurs)
            {
                if (comp.Libelle.Equals(libelle))
                    return comp;
            }

            return null;
        }

        /// <summary>
        /// Méthode d'exécution de la recherche
        /// </summary>
        /// <param name="criteria">Critère de base de données contentant le filtre de recherche</param>
        protected virtual void ExecuteSearch(Query<T> criteria)
        {
            
        }
        
        /// <summary>
        /// Méthode permettant d'initialiser la liste des champs de recherche
        /// </summary>
        protected virtual void InitSearchFields()
        {

        }

        /// <summary>
        /// Méthode permettant de charger les recherches précédemment réalisées
        /// </summary>
        protected virtual void Load()
        {
        
        }


        /// <summary>
        /// Méthode permettant d'enregistrer une recherche
        /// </summary>
        /// <param name="searParam">Recherches à enregistrer</param>
        protected virtual void Save(SearchParameters searParam)
        {
            
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Méthode permettant de récupérer la dernière recherche exécutée
        /// </summary>
        /// <returns>la dernière recherche exéutée</returns>
        public SearchParameters GetLastSearch()
        {
            // Index 0 is the empty placeholder, so the last search is at index 1. It is returned
            // only while a search is active.
            if (IsActive && LienRecherches != null && LienRecherches.Count > 1) return LienRecherches[1];
            else return null;
        }


        /// <summary>
        /// Méthode permettant de réaliser une requête dans la base de données en fonction des paramêtres donnés
        /// </summary>
        /// <param name="parameters">Paramêtres de recherche à appliquer</param>
        public void Recherche(SearchParameters parameters)
        {
            if (parameters == null) return;

            Query<T> criteria = new Query<T>();
            criteria.AsReadOnly();
            criteria.WithFetchOptions(CriteriaFetchOptions.Distinct);

            // liste contenant les champs se trouvant sur une table jointe 
            List<SearchJointTable> lstJointures = new List<SearchJointTable>();

            // Pour chaque champ se trouvant sur une table jointe on initialise la requete associée à la jointure
            foreach (ParametreRecherche param in parameters)
            {
                // Fields on the same linked table share one join. It is reset once, before any
                // criterion is appended.
                if (param.Field.Jointure != null && !lstJointures.Contains(param.Field.Jointure))
                {
                    param.Field.Jointure.InitRequetesJointes();
                    lstJointures.Add(param.Field.Jointure);
                }
            }

            // Ajout des paramêtres aux critères de bases de donnée
            foreach (ParametreRecherche param in parameters)
                AddParameter(param, criteria);

            // Saved before running, and only when non-empty. Clearing the criteria therefore does
            // not overwrite the history.
            if (parameters.Count > 0)
                Save(parameters);

            // Finalisation des jointures :On applique à chaque table jointe la requete finale associée
            foreach (SearchJointTable tableJointe in lstJointures)
                tableJointe.FinalizeRequeteJointe(criteria);


            ExecuteSearch(criteria);
            IsActive = parameters.Count > 0;

            // Reloads so LienRecherches matches the XML just saved, which is in most-recent-first
            // order.
            if(parameters.Count > 0) Load();

        }

        /// <summary>
        /// Récupère une recherche enregistrée à partir de son libellé
        /// </summary>
        /// <param name="libelleSearch"> libellé de la recherche</param>
        /// <returns>Recherche correpondante au libellé donné sinon <c>Null</c></returns>
        public SearchParameters GetSavedSearch(string libelleSearch)
        {
            foreach (SearchParameters sParam in LienRecherches)
            {
                if (sParam.Libelle.Equals(libelleSearch))
                    return sParam;
            }

            return null;
        }

        private static string BuildCriteria(ParametreRecherche param)
        {
            return BuildCriteria(param, false);
        }


        private static string BuildCriteria(ParametreRecherche param, bool doublon)
        {
            SearchField fieldActif = doublon ? param.Field.ChampDoublon : param.Field;

            SearchComparateur comparateur = param.Operator;
            object val = param.Value;
            string strCriteria = string.Empty;

            // Order matters. A numeric display over text data needs the CAST. Example: value "11"
            // with the "Egal à" comparator gives CAST(ALLTRIM(VOIE_NUM) AS NUMERIC) == 11.
            if (fieldActif.IsDisplayNumeric && !fieldActif.IsDataNumeric && !comparateur.DataComparer.Equals("Empty"))
            {
                // On est dans le cas ou le champ doit être considéré comme du numérique (VarNumeric)
                // mais dont les données stockées ne le sont pas, il faut un cast pour que cela fonctionne

                strCriteria = String.Format("CAST(ALLTRIM({0}) AS NUMERIC) {1} {2}"
                    , fieldActif.FieldName, comparateur.DataComparer, ToSqlNumber(val));
            }
            else if (fieldActif.IsDataNumeric && !comparateur.DataComparer.Equals("Empty"))
            {
                // Le champ de la table com ce comporte comme du numérique, on applique directement la recherche
                strCriteria = String.Format("{0} {1} {2}"
                    , fieldActif.FieldName, comparateur.DataComparer, ToSqlNumber(val));
            }
            else if (comparateur.DataComparer.Equals("Starts"))
            {
                // Both the column and the value are uppercased, so matching ignores case. For
                // example "d'Arc" becomes D''ARC.
                strCriteria =
                    String.Format("ALLTRIM(UPPER({0})) LIKE '{1}%'"
                    , fieldActif.FieldName
                    , ToSqlString(val));
            }
            else if (comparateur.DataComparer.Equals("Contains"))
            {
                strCriteria =
                    String.Format("ALLTRIM(UPPER({0})) LIKE '%{1}%'"
                    , fieldActif.FieldName
                    , ToSqlString(val));
            }
            else if (comparateur.DataComparer.Equals("Empty"))
            {
                // Ignores the value entirely.
                strCriteria = String.Format("EMPTY({0})", fieldActif.FieldName);
            }
            else
            {
                // This branch covers equal and different on text: the DataComparer is placed
                // between the uppercased column and the quoted value.
                strCriteria =
                    String.Format("ALLTRIM(UPPER({0})) {1} '{2}'"
                    , fieldActif.FieldName
                    , comparateur.DataComparer
                    , ToSqlString(val));
            }

            return strCriteria;
        }

        /// <summary>
        /// Convertit une valeur en littéral numérique sûr pour la requête
        /// </summary>
        private static string ToSqlNumber(object val)
        {
            decimal number;
            // Parsed with the current culture and written with the invariant one. For example
            // "3,5" under French settings becomes 3.5. Text that does not parse becomes NULL and
            // is never inserted as is.
            if (val != null && decimal.TryParse(val.ToString(), out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Convertit une valeur en texte majuscule dont les apostrophes sont échappées
        /// </summary>
        private static string ToSqlString(object val)
        {
            // val must not be null. Quotes are doubled so the value stays inside its SQL string
            // literal.
            string s = val.ToString().ToUpper();
            // In a MySQL literal a backslash escapes the character after it, so it is doubled too.
            DatabaseConnection db = new T().Connection;
            if (db != null && db.DatabaseLanguage == DatabaseLanguage.MySql) s = s.Replace("\\", "\\\\");
            return s.Replace("'", "''");
        }

        /// <summary>
        /// Méthode permettant d'ajouter un paramêtre de recherche à un critère de recherche
        /// </summary>
        /// <param name="parameter">Paramêtre à ajouter à la recherche</param>
        /// <param name="criteria">Critère de base de données auquel ajouter le filtre</param>
        private static void AddParameter(ParametreRecherche parameter, DatabaseCriteria criteria)
        {
            // The placeholder field and incomplete parameters add nothing to the query.
            if (parameter == null || parameter.Field == null || parameter.Field.IsEmpty) return;

            string strCriteria = BuildCriteria(parameter);


            if (parameter.Field.IsOnTableJointe)
            {
                // Le champ se trouve sur un table liée, on initialise la requête associée à la jointure 
                // avec la nouvelle donnée de recherche
                parameter.Field.Jointure.AppendRequeteJointure(strCriteria);

                // The duplicate criterion reuses the same comparator and value against the
                // duplicate column.
                if (parameter.Field.HasDoublon) parameter.Field.Jointure.AppendRequeteDoublon(BuildCriteria(parameter, true));
            }
            else
            {
                criteria.AddFilter(strCriteria);
            }
        }
        #endregion

    }
}
