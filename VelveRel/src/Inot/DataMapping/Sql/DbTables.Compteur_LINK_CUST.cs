/*
 * Describes the SQL table tCounter_LINK_CUST to the mapping layer as a DbTable with one identity
 * column, whose name includes the brackets: "[PrimaryKey]". TableName, UniqueIdColumnName and
 * FieldsNameSqlType all answer from the constants and the static Fields map.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    internal partial class DbTables
    {
        internal class Compteur_LINK_CUST : DbTable
        {
            public const string _TABLE_NAME = "tCounter_LINK_CUST";
            public const string PRIMARY_KEY = "[PrimaryKey]";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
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
                    // No null check guards this assignment, so each read of Fields builds a new
                    // one-entry map and stores it in _fields. Two reads therefore return two
                    // different objects with the same content.
                    _fields = (new FieldsSqlTypesDictionnary()
                    {
                        {PRIMARY_KEY, SqlDataType.Identity }
                    });
                    return _fields;
                }
            }

            public override string UniqueIdColumnName
            {
                get { return PRIMARY_KEY; }
            }
        }
    }
}
