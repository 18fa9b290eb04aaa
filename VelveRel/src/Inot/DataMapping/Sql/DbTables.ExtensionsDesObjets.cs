/*
 * Maps tObjectExtension as a DbTable with five "oex" columns, typed in a static map built on first
 * use. The columns are an identity id, Int object and value ids, a four-character property id and
 * a value of up to 4000 characters. Instances answer the table name, the unique id column and the
 * field types from those constants and that map.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tObjectExtension.
    /// </summary>
    internal partial class DbTables
    {
        internal class ExtensionsDesObjets : DbTable
        {
            public const string _TABLE_NAME = "tObjectExtension";
            private const string COLUMN_PREFIX = "oex";

            public const string ID = "oexId";
            public const string OBJID = "oexObjId";
            public const string PROID = "oexProId";
            public const string VALID = "oexValId";
            public const string VALUE = "oexValue";

            private static FieldsSqlTypesDictionnary _fields;

            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Ignores case when matching, so "oexproid" gives Nvarchar(4). Names outside the
                // five keys make First throw InvalidOperationException.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public static FieldsSqlTypesDictionnary Fields
            {
                get
                {
                    // Filled on the first read; later reads return the same instance.
                    if (_fields == null)
                    {
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity },
                            {OBJID, SqlDataType.Int },
                            {PROID, SqlDataType.Nvarchar(4) },
                            {VALID, SqlDataType.Int },
                            {VALUE, SqlDataType.Nvarchar(4000) },
                        };
                    }
                    return _fields;
                }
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

            /// <summary>
            /// The identity column oexId identifies each row.
            /// </summary>
            public override string UniqueIdColumnName
            {
                get
                {
                    return ID;
                }
            }
        }
    }
}
