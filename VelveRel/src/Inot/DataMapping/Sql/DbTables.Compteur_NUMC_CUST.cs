/*
 * Maps the SQL table tCounter_NUMC_CUST as a DbTable whose only column is the identity
 * "[PrimaryKey]". That column is also its unique id column, and every instance override reads from
 * the constants and the shared static Fields map.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    internal partial class DbTables
    {
        internal class Compteur_NUMC_CUST : DbTable
        {
            public const string _TABLE_NAME = "tCounter_NUMC_CUST";
            public const string PRIMARY_KEY = "[PrimaryKey]";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Keys are matched ignoring case but with the brackets. So "[primarykey]" gives
                // Identity, while "PrimaryKey" finds no entry and First throws
                // InvalidOperationException.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                get { return PRIMARY_KEY; }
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
                    // Built once on the first read, then shared by every instance through the
                    // static field.
                    if (_fields == null)
                    {
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {PRIMARY_KEY, SqlDataType.Identity}
                        };
                    }
                    return _fields;
                }
            }
        }
    }
}
