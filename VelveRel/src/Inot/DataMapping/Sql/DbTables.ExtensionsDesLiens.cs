/*
 * Maps tLinkExtension as a plain DbTable with three "lex" columns: an identity id, an Int object
 * id and a value of up to 1000 characters. The unique id, the type lookup and FieldsNameSqlType
 * all rely on the constants and on the static Fields map, which is built on first use.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tLinkExtension.
    /// </summary>
    internal partial class DbTables
    {
        internal class ExtensionsDesLiens : DbTable
        {
            public const string _TABLE_NAME = "tLinkExtension";
            private const string COLUMN_PREFIX = "lex";

            public const string ID = "lexId";
            public const string OBJID = "lexObjId";
            public const string VALUE = "lexValue";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Ignores case, so "LEXVALUE" returns Nvarchar(1000). Any other name outside the
                // three keys makes First throw.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                get { return ID; }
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
                    // Built once, then shared by all instances.
                    if (_fields == null)
                    {
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity},
                            {OBJID, SqlDataType.Int },
                            {VALUE, SqlDataType.Nvarchar(1000) }
                        };
                    }
                    return _fields;
                }
            }
        }
    }
}
