#region Using declarations

using System;
using System.Data;
using System.ComponentModel;

using Ralbenex.Common.Data;

#endregion

namespace ZalsaRen.WinNotaires.Business.Recherches
{
    /// <summary>
    /// Objet associé à un champ de recherche
    /// </summary>
    public class SearchField
    {
        #region private members


        private string _dataFieldName;
        private string _dataTableName;

        private string _libelleField;
        private DbType _dataType;

        private BindingList<SearchComparateur> _lstComparateurs;

        private readonly DbType _displayType;
        private readonly bool _isEmpty = false;

        private SearchJointTable _infosJointure;
        private SearchField _champDoublon;

        private string[] _values;


        #endregion

        /// <summary>
        /// Returns the database field name, falling back to the label when the field name is null
        /// or empty.
        /// </summary>
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(_dataFieldName)) return _dataFieldName;
            else return _libelleField;
        }

        /// <summary>
        /// Equality compares only the database field name, so two fields with different labels or
        /// tables but the same FieldName are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            SearchField objImp = obj as SearchField;
            if (objImp == null) return false;
            else return objImp._dataFieldName == _dataFieldName;
        }

        /// <summary>
        /// Test si le champ se trouve sur une table jointe
        /// </summary>
        public bool IsOnTableJointe
        {
            get { return _infosJointure != null; }
        }

        /// <summary>
        /// Liste des valeurs que peut prendre le champ
        /// </summary>
        public string[] Values
        {
            get { return _values; }
            set { _values = value; }
        }

        /// <summary>
        /// Propriétés contenant les informations concernant les champs qui se trouvent sur une table jointe
        /// </summary>
        public SearchJointTable Jointure
        {
            get { return _infosJointure; }
            set { _infosJointure = value; }
        }

        /// <summary>
        ///  Champ correspondant au doublon d'un champ
        /// </summary>
        public SearchField ChampDoublon
        {
            get { return _champDoublon; }
            set { _champDoublon = value; }
        }

        /// <summary>
        /// True only for the parameterless placeholder field. AddParameter skips such a field, so
        /// choosing it adds no filter.
        /// </summary>
        public bool IsEmpty
        {
            get { return _isEmpty; }
        }

        /// <summary>
        /// Libellé du champ
        /// </summary>
        public string Libelle
        {
            get { return _libelleField; }
            set { _libelleField = value; }
        }

        /// <summary>
        /// Type de données du champ
        /// </summary>
        public DbType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }


        /// <summary>
        /// Nom du champ dans la base de données
        /// </summary>
        public string FieldName
        {
            get { return _dataFieldName; }
            set { _dataFieldName = value; }
        }


        /// <summary>
        /// Nom de la table associée au champ
        /// </summary>
        public string TableName
        {
            get { return _dataTableName; }
            set { _dataTableName = value; }
        }

        /// <summary>
        /// Test si le champ peut être saisie comme du numérique
        /// </summary>
        public bool IsDisplayNumeric
        {
            // The display type decides how the value is typed in. DataType decides how it is
            // stored, and the two can differ. VarNumeric display over String data makes
            // BuildCriteria wrap the column in a numeric CAST.
            get { return _displayType.Equals(DbType.VarNumeric); }
        }

        /// <summary>
        /// Test si le champ peut être saisie comme un booléen
        /// </summary>
        public bool IsDisplayBool
        {
            get { return _displayType.Equals(DbType.Boolean); }
        }

        /// <summary>
        /// Test si le champ contient des données numériques
        /// </summary>
        public bool IsDataNumeric
        {
            get { return _dataType.Equals(DbType.VarNumeric); }
        }

        /// <summary>
        /// Test si le champ contient des données booléennes
        /// </summary>
        public bool IsDataBool
        {
            get { return _dataType.Equals(DbType.Boolean); }
        }

        /// <summary>
        /// Propriété contenant la liste des comparateurs du champ
        /// </summary>
        public BindingList<SearchComparateur> LstComparateurs
        {
            get { return _lstComparateurs;}
        }

        /// <summary>
        /// Test si le champ possède un doublon
        /// </summary>
        public bool HasDoublon
        {
            get { return ChampDoublon != null; }
        }

        /// <summary>
        /// The shorter constructors pass null for the join and/or the value list. A field built
        /// without a join is filtered directly on the main query.
        /// </summary>
        public SearchField(string name, string field, DbType typeSaisie, DbType dataType, string tableName)
            : this(name, field, typeSaisie, dataType, tableName, null, null) { }

        public SearchField(string name, string field, DbType typeSaisie, DbType dataType, string tableName, string[] values)
            : this(name, field, typeSaisie, dataType, tableName, null, values) { }


        public SearchField(string libelle, string dataFieldName, DbType typeSaisie, DbType dataType, string tableName, SearchJointTable tableJointure)
            : this(libelle, dataFieldName, typeSaisie, dataType, tableName, tableJointure, null) { }

        /// <summary>
        /// tableJointure may be shared by several fields. Their criteria then build up in the same
        /// SearchJointTable and end up in one subquery.
        /// </summary>
        public SearchField(string libelle, string dataFieldName, DbType typeSaisie, DbType dataType, string tableName, SearchJointTable tableJointure, string[] values)
        {
            _libelleField = libelle;
            _dataFieldName = dataFieldName;
            _dataType = dataType;

            _displayType = typeSaisie;
            _dataTableName = tableName;
            _infosJointure = tableJointure;

            _values = values;

        }

        /// <summary>
        /// Placeholder used as the blank first entry of a field list. Its String types give it the
        /// text comparators in UpdateComparateurs.
        /// </summary>
        public SearchField()
        {
            _isEmpty = true;

            _libelleField = String.Empty;
            _dataFieldName = String.Empty;
            _dataType = DbType.String;
            _displayType = DbType.String;
        }


        /// <summary>
        /// Test si la valeur donnée est compatible avec le type de données du champ
        /// </summary>
        /// <param name="value">Valeur à tester</param>
        /// <returns><c>True</c> si la valeur est compatible, <c>False</c> sinon</returns>
        public bool IsValueCompatible(string value)
        {
            // Only VarNumeric data is checked, using the current culture. Text and boolean fields
            // accept any value, including empty.
            if (DataType == DbType.VarNumeric)
            {
                decimal d;
                return decimal.TryParse(value, out d);
            }

            return true;
        }

        public void ResetJointure()
        {
            _infosJointure = null;
        }

        /// <summary>
        /// Met à jour la liste des comparateurs du champ
        /// </summary>
        public void UpdateComparateurs()
        {

            ///Construction de la liste des comparateurs possibles pour le champ
            _lstComparateurs = new BindingList<SearchComparateur>();

            // Le champ est désigné comme vide, on ajoute un comparateur sans libellé
            if (_isEmpty)
            {
                // The placeholder gets an unlabelled comparator first, so its list opens on a
                // neutral entry.
                _lstComparateurs.Add(new SearchComparateur(string.Empty, CompareMode.Like));
            }

            // These labels must match SearchController.comparateurs. Saved searches store the
            // label and are reloaded by looking it up there.
            _lstComparateurs.Add(new SearchComparateur("Egal à", CompareMode.Same, "=="));
            _lstComparateurs.Add(new SearchComparateur("<>", CompareMode.Different));


            // Text display adds three text comparators and VarNumeric adds four ordering ones.
            // Boolean fields keep only equal and different.
            if (_displayType.Equals(DbType.String))
            {
                _lstComparateurs.Add(new SearchComparateur("Commence par", CompareMode.BeginBy, "Starts"));
                _lstComparateurs.Add(new SearchComparateur("Vide", CompareMode.Same, "Empty"));
                _lstComparateurs.Add(new SearchComparateur("Contient", CompareMode.Like, "Contains"));
            }
            else if (_displayType.Equals(DbType.VarNumeric))
            {
                _lstComparateurs.Add(new SearchComparateur("<", CompareMode.LessThan));
                _lstComparateurs.Add(new SearchComparateur(">", CompareMode.GreaterThan));
                _lstComparateurs.Add(new SearchComparateur("<=", CompareMode.LessThanEqual));
                _lstComparateurs.Add(new SearchComparateur(">=", CompareMode.GreaterThanEqual));
            }

        }
    }
}
