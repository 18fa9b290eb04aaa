/*
 * Declares the column names and SQL types of tCounter for the mapping layer: six "cou" columns,
 * each with a fixed type, and no unique id column. Instances expose the table name and the static
 * type map through the DbTable overrides, and GetFieldsType looks up a single column in that map.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tCounter.
    /// </summary>
    internal partial class DbTables
    {
        internal class Compteurs : DbTable
        {
            public const string _TABLE_NAME = "tCounter";
            private const string COLUMN_PREFIX = "cou";

            public const string OBJID = "couObjId";
            public const string PARCODE = "couParCODE";
            public const string PROID = "couProId";
            public const string VALUE = "couValue";
            public const string TYPE = "couType";
            public const string MILESTONE = "couMileStone";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Matches names ignoring case, so "COUVALUE" yields Nvarchar(255). A name that is
                // not in the map makes First throw InvalidOperationException.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                // No single identifier column is declared for tCounter, so callers get null
                // instead of a column name.
                get { return null; }
            }

            public override FieldsSqlTypesDictionnary FieldsNameSqlType
            {
                get
                {
                    return Fields;
                }
            }

            public static FieldsSqlTypesDictionnary Fields
            {
                get
                {
                    // Rebuilt on each read, so every call returns a fresh map with the six
                    // entries.
                    _fields = (new FieldsSqlTypesDictionnary()
                        {
                            {OBJID, SqlDataType.Int },
                            {PARCODE, SqlDataType.Nvarchar(4) },
                            {PROID, SqlDataType.Nvarchar(4) },
                            {VALUE, SqlDataType.Nvarchar(255) },
                            {TYPE, SqlDataType.Nvarchar(255) },
                            {MILESTONE, SqlDataType.Nvarchar(255) }
                        });
                    return _fields;
                }
            }
        }
    }
}
