using System;
using System.Collections.Generic;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Table des noms et des valeurs au format sql des chanmps de la table de base de données
    /// </summary>
    public class FieldsSqlValuesDictionnary:Dictionary<string,string>
    {
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur sous forme de chaîne au format SQL
        /// </summary>
        /// <param name="fieldName">Nom du champ</param>
        /// <param name="value">valeur chaine de caractère fromat SQL</param>
        /// <returns>Une référence pour chaîner les appels</returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, string value)
        {
            // The stored value is the SqlFormater output, which is later placed as-is after "=" in
            // the sp_executesql parameter assignments. Add throws on a duplicate field name, and
            // the default comparer treats "Nom" and "nom" as different keys.
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur au format de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, int value)
        {
            // Each overload returns this, so calls can be chained: AddSql("A", 1).AddSql("B",
            // "x").
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur au format de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, int? value)
        {
            // A null int? is passed to the formatter unchanged; the resulting text is what goes
            // into the query.
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur au format de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, decimal? value)
        {
            // Nullable decimal follows the same rule: the formatter alone decides the text for
            // null.
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur au format de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, uint value)
        {
            // Unsigned values use their own formatter overload rather than being cast to int, so
            // no value above int.MaxValue is truncated here.
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur au format de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, uint? value)
        {
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur au format de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, DateTime value)
        {
            // Dates go through the formatter so the stored text is what the database receives for
            // the datetime parameter.
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
        /// <summary>
        /// Ajoute un nom de champ en lui associant une valeur au format de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public FieldsSqlValuesDictionnary AddSql(string fieldName, DateTime? value)
        {
            // Same as the non-nullable date, with null left to the formatter.
            Add(fieldName, SqlFormater.Format(value));
            return this;
        }
    }
}
