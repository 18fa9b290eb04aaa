using VelveRel.Tools;
using VelveRel.ApiBase;
using System;
using System.Collections.Generic;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Class de base pour les requêtes sql avec parametres
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class SqlQueryWithParametersBase<T> where T : IDbTable, new()
    {
        /// <summary>
        /// Préfixe des paramètres de la requête SQL
        /// </summary>
        protected const string SQL_PARAM_PREFIX = "@Id";

        /// <summary>
        /// clé du cache des requêtes SQL
        /// </summary>
        protected abstract string QueryCacheKey { get; }

        /// <summary>
        /// Ajoute les types et valeurs des champs des paramètres de la requête
        /// </summary>
        /// <param name="FieldsTypesAndValues"></param>
        protected abstract void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues);
        
        /// <summary>
        /// Table de la base de données
        /// </summary>
        protected T _dbTable = new T();

        /// <summary>
        /// Construction du nom du paramètre sql dans la requête
        /// </summary>
        /// <param name="fieldId"></param>
        /// <returns></returns>
        protected string BuildSqlFieldParameterName(int fieldId)
        {
            // Example: fieldId 2 gives "@Id2".
            return string.Format("{0}{1}", SQL_PARAM_PREFIX, fieldId);
        }

        /// <summary>
        /// Alias des tables de la requête
        /// </summary>
        private int idAlias = 0;

        /// <summary>
        /// Création d'un alias pour la table
        /// </summary>
        /// <returns></returns>
        protected string CreateTableAlias()
        {
            // The counter is per instance and never reset: the first call gives "T0", the next
            // "T1".
            return string.Format("T{0}", idAlias++);
        }

        /// <summary>
        /// Construit une requête SQL avec parametres des champs
        /// </summary>
        /// <param name="Query"></param>
        /// <returns></returns>
        protected string BuildSqlExecuteQuery(string Query)
        {
            List<string> DeclarationParameters = new List<string>();
            List<string> AffectationsParameters = new List<string>();
            string fieldNameParameter;
            int iParameter = 0;

            List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues = new List<KeyValuePair<SqlDataType, string>>();
            // The subclass fills the list; the position of each entry becomes its parameter index,
            // so it must match the "@IdN" names already placed in Query.
            AddFieldsTypeAndValues(ref FieldsTypesAndValues);
            foreach (KeyValuePair<SqlDataType, string> FieldTypeAndValue in FieldsTypesAndValues)
            {
                fieldNameParameter = BuildSqlFieldParameterName(iParameter);
                DeclarationParameters.Add(fieldNameParameter + " " + FieldTypeAndValue.Key.SqlTypeDeclaration);
                AffectationsParameters.Add(fieldNameParameter + "=" + FieldTypeAndValue.Value);
                iParameter++;
            }
            // Quotes are doubled because the query sits inside an N'...' literal. Values are
            // appended raw after "=", so they must already be SQL literals. With no parameters,
            // only the query is passed. Example: N'... VALUES (@Id0)',N'@Id0 int',@Id0=5.
            return "EXECUTE sp_executesql N'" + Query.Replace("'", "''") +
                "'" + ((iParameter > 0) ? ",N'" + string.Join(",", DeclarationParameters) + "'," + string.Join(",", AffectationsParameters) : "");

        }
    }
}
