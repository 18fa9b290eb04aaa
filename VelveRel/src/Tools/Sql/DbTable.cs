using VelveRel.Tools;
using System.Collections.Generic;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Represente une table dans la base de données
    /// </summary>
    public abstract class DbTable : IDbTable
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public abstract string TableName { get; }

        /// <summary>
        /// Nom de la colonne identifiant unique dans la table
        /// </summary>
        public abstract string UniqueIdColumnName { get; }
        
        /// <summary>
        /// Nom de la colonne identifiant unique dans la table avec l'alias
        /// </summary>
        public string UniqueIdColumnNameWithAlias { get { return BuildNameWithAlias(UniqueIdColumnName); } }


        /// <summary>
        /// Liste des noms de champ de la table avec leur type SQL
        /// </summary>
        public abstract FieldsSqlTypesDictionnary FieldsNameSqlType { get; }

        /// <summary>
        /// Alias de la table dans la requête SQL en cours
        /// </summary>
        public string AliasTableName { get; set; }

        /// <summary>
        /// Methode statique de création du nom d'un champ de la table avec alias
        /// </summary>
        /// <param name="Alias"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        protected static string BuildNameWithAlias(string Alias, string Name)
        {
            // Example: ("T0", "Nom") gives "T0.Nom"; a null alias concatenates as empty, giving
            // ".Nom".
            return Alias + "." + Name;
        }

        /// <summary>
        /// Methode de création du nom de la table avec alias
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="Alias"></param>
        /// <returns></returns>
        protected static string BuildTableNameWithAlias(string TableName, string Alias)
        {
            // Example: ("Client", "T0") gives "Client AS T0".
            return TableName + " AS " + Alias;
        }

        /// <summary>
        /// Methode d'instance de calcul d'un champ de la table avec alias
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public string BuildNameWithAlias(string Name)
        {
            // AliasTableName is read at call time, so it must be assigned before names are built.
            return BuildNameWithAlias(AliasTableName, Name);
        }

        /// <summary>
        /// Methode d'instance du nom de la table avec alias
        /// </summary>
        public string TableNameWithAlias
        {
            // Recomputed on every read, so it follows later changes to AliasTableName.
            get { return BuildTableNameWithAlias(TableName, AliasTableName); }
        }

        /// <summary>
        /// Methode de création de liste de noms de champs de la table avec alias
        /// </summary>
        /// <param name="Names"></param>
        /// <returns></returns>
        public List<string> BuildNamesWithAlias(List<string> Names)
        {
            List<string> NamesWithAlias=new List<string>();
            // Output keeps the input order, one aliased name per input name; a null list throws.
            foreach(string currentName in Names)
                NamesWithAlias.Add(BuildNameWithAlias(currentName));
            return NamesWithAlias;
        }
    }
}
