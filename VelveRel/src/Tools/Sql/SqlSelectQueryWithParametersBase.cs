using VelveRel.ApiBase;
using VelveRel.ApiBase.Sql;
using System;
using System.Collections.Generic;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Classe représentant une requete SQL select
    /// </summary>
    /// <typeparam name="K"></typeparam>
    /// <typeparam name="T"></typeparam>
    public abstract partial class SqlSelectQueryWithParametersBase<K,T>:SqlQueryWithParametersBase<T>, ISqlSelectQuery where K : IBaseObject, new() where T : IDbTable, new()
    {
        /// <summary>
        /// Nombre d'éléments retournés au maximum. 0 pour tous
        /// </summary>
        private uint _nbTopElements = 0;

        /// <summary>
        /// Dictionnaire des correspondances entre les champs de la base de données et l'objet métier.
        /// </summary>
        public abstract IList<IDatabaseMapperBase> DbMappers { get; }

        /// <summary>
        /// Etablit si la requête est sur des valeurs distinctes (SELECT DISTINCT)
        /// </summary>
        private bool _isSelectDistinct = false;

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SqlSelectQueryWithParametersBase()
        {
            //Création d'un alias pour la table de la sqlQuery
            _dbTable.AliasTableName = CreateTableAlias();
        }

        /// <summary>
        /// Requête de la table de la données FROM
        /// </summary>
        protected virtual string QueryFrom { get { return _dbTable.TableNameWithAlias; } }

        /// <summary>
        /// Requête de selection des lignes à retourner WHERE
        /// </summary>
        protected virtual string QueryWhere { get { return String.Empty; } }

        /// <summary>
        /// Requête de tri des lignes à retourner ORDER BY
        /// </summary>
        protected virtual string QueryOrder { get { return String.Empty; } }

        /// <summary>
        /// Requête de regroupement des lignes à retourner GROUP BY
        /// </summary>
        protected virtual string QueryGroupBy { get { return String.Empty; } }

        /// <summary>
        /// Requête de filtrage des lignes regroupées à retourner HAVING
        /// </summary>
        protected virtual string QueryHaving { get { return String.Empty; } }

        /// <summary>
        /// Requête de selection des N premieres lignes à retourner
        /// </summary>
        protected string QuerySelecTop { get { return (_nbTopElements > 0) ? String.Format("TOP {0} ", _nbTopElements) : String.Empty; } }

        /// <summary>
        /// Etablit le commentaire de distinction des valeurs dans la requête
        /// </summary>
        /// <summary>
        /// The selected columns: every column of the table, with its alias.
        /// </summary>
        protected virtual string QuerySelect { get { return String.Join(",", _dbTable.BuildNamesWithAlias(new List<string>(_dbTable.FieldsNameSqlType.Keys))); } }

        protected bool IsSelectDistinct { get { return _isSelectDistinct; } }

        /// <summary>
        /// Crée la requête SQL
        /// </summary>
        /// <returns></returns>
        public virtual string CreateSqlQuery()
        {
            string sQuery = "";
            if (!SqlQueriesCache.Cache.TryGetValue(QueryCacheKey, out sQuery))
            {
                sQuery = "SELECT "
                    + QuerySelecTop
                    + ((IsSelectDistinct) ? "DISTINCT " : String.Empty)
                    + QuerySelect
                    + " FROM " + QueryFrom + " "
                    + BuildClause("WHERE",QueryWhere,"","")
                    + BuildClause("GROUP BY",QueryGroupBy,"HAVING",QueryHaving)
                    + BuildClause("ORDER BY",QueryOrder,"","");
                
                try
                {
                    SqlQueriesCache.Cache.Add(QueryCacheKey, sQuery);
                }
                catch (ArgumentException)
                {
                    //Rien a faire

                }
            }
            return BuildSqlExecuteQuery(sQuery);
        }

        /// <summary>
        /// Construit un clause SQL (avec ou sans optionnel) à partir de tests comportants des caracteres
        /// </summary>
        /// <param name="Name">Nom du clause</param>
        /// <param name="Value">Valeur du clause</param>
        /// <param name="NameBis">Nom de la clause optionnelle</param>
        /// <param name="ValueBis">Valeur de la clause otionnelle</param>
        /// <returns>Chaine SQL de la clause entière</returns>
        private string BuildClause(string Name, string Value, string NameBis="", string ValueBis="")
        {
            return (String.IsNullOrWhiteSpace(Value)) ?
                "" : Name + " " + Value + (String.IsNullOrWhiteSpace(ValueBis)?String.Empty:(" "+NameBis + " " + ValueBis)) + " ";
        }

        /// <summary>
        /// Permet de limiter le nombre d'element d'une requête select
        /// </summary>
        /// <param name="nbElementsMax"></param>
        /// <returns></returns>
        public SqlSelectQueryWithParametersBase<K, T> SelectTop(uint nbElementsMax)
        {
            if (nbElementsMax == 0)
                throw new ArgumentOutOfRangeException("nbElementsMax");
            _nbTopElements = nbElementsMax;
            return this;
        }

        /// <summary>
        /// Permet de sélectionner uniquement des valeurs distinctes dans une requête select
        /// </summary>
        /// <param name="isDistinct"></param>
        /// <returns></returns>
        public SqlSelectQueryWithParametersBase<K, T> SelectDistinct(bool isDistinct = true)
        {
            _isSelectDistinct = isDistinct;
            return this;
        }
    }
}
