using VelveRel.ApiBase;
using VelveRel.ApiBase.Sql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Requete d'insertion dans une table
    /// </summary>
    /// <typeparam name="K"></typeparam>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="V"></typeparam>
    public class SqlInsertQueryWithParameters<K,T,V>:SqlQueryWithParametersBase<V>,ISqlInsertQuery<T>
        where K:IDatabaseMapper<T> ,new()
        where T:IBaseObject,new()
        where V:IDbTable,new()
    {
        /// <summary>
        /// Permet de faire la correspondance entre les champs de la base et les champs de l'objet métier
        /// </summary>
        protected K _mapper = new K();

        /// <summary>
        /// Dictionnaire des champs de la requête SQL et des noms de leur paramètre
        /// </summary>
        private Dictionary<string, string> _sqlFieldsAndParamsNames = null;

        /// <summary>
        /// Dictionnaire des noms de champ de la requête et de leur valeur
        /// </summary>
        private FieldsSqlValuesDictionnary _sqlFieldsAndValues = null;

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SqlInsertQueryWithParameters()
        {

        }

        /// <summary>
        /// Ajoute les type et valeur des champs pour la requete
        /// </summary>
        /// <param name="FieldsTypesAndValues"></param>
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsSqlTypesDictionnary fieldsSqlType = _dbTable.FieldsNameSqlType;
            foreach (KeyValuePair<string, string> sqlFieldNameAndValue in _sqlFieldsAndValues)
            {
                // The lookup ignores case. First throws InvalidOperationException when a mapped
                // field has no declared type. List order sets the parameter index, so it must
                // follow the same order as _sqlFieldsAndParamsNames.
                FieldsTypesAndValues.Add
                    (new KeyValuePair<SqlDataType, string>(fieldsSqlType.Where(f => String.Compare(f.Key, sqlFieldNameAndValue.Key, true) == 0).First().Value, sqlFieldNameAndValue.Value));
            }
        }

        /// <summary>
        /// La clé du cache des requêtes
        /// </summary>
        protected override string QueryCacheKey { get { return "not yet"; } }

        /// <summary>
        /// Crée la requête SQL d'insertion de l'objet
        /// </summary>
        /// <param name="Obj"></param>
        /// <returns></returns>
        public string CreateSqlQuery(T Obj)
        {
            string sQuery = "";
            int iParameter = 0;
            // Both dictionaries are rebuilt on each call so fields from a previous object never
            // reach this query.
            _sqlFieldsAndParamsNames = new Dictionary<string, string>();
            _sqlFieldsAndValues = new FieldsSqlValuesDictionnary();
            foreach (KeyValuePair<string, string> sqlFieldNameAndValue in _mapper.GetSqlFieldsNamesAndValues(Obj))
            {
                // Fields whose value is null or blank are left out of the INSERT entirely, so
                // iParameter counts only the fields kept.
                if (!String.IsNullOrWhiteSpace(sqlFieldNameAndValue.Value))
                {
                    // The index grows only for kept fields, giving contiguous names "@Id0",
                    // "@Id1", and so on.
                    _sqlFieldsAndParamsNames.Add(sqlFieldNameAndValue.Key, BuildSqlFieldParameterName(iParameter)??"");
                    _sqlFieldsAndValues.Add(sqlFieldNameAndValue.Key, sqlFieldNameAndValue.Value);
                    iParameter++;
                }
            }
            // An object with no kept field cannot form a valid INSERT, so the call stops here.
            if (iParameter == 0)
            {
                throw new IndexOutOfRangeException("Aucun champs déclarés pour la requête d'insertion sur la table " + _dbTable.TableName);
            }
            // Example: "INSERT INTO Client (Nom,Age) VALUES (@Id0,@Id1)"; the column and parameter
            // lists come from the same dictionary, so they stay aligned.
            sQuery = "INSERT INTO " + _dbTable.TableName + " (" + string.Join(",", _sqlFieldsAndParamsNames.Keys)
                + ") VALUES (" + string.Join(",", _sqlFieldsAndParamsNames.Values) + ")";
            // This must run after both dictionaries are filled, since BuildSqlExecuteQuery calls
            // AddFieldsTypeAndValues, which reads _sqlFieldsAndValues.
            return BuildSqlExecuteQuery(sQuery);
        }
    }
}
