/*
 * Maps tLinkDetail, the table of link types, as a DbTable with eight "lkd" columns, all typed in a
 * static map built on first read. The identity lkdId is the unique id. The direct and reverse
 * value ids and the maximum count are Int, the parent, child and lex BO ids are four characters,
 * and the comment holds up to 50 characters.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tLinkDetail.
    /// </summary>
    internal partial class DbTables
    {
        internal class TypesDeLiens : DbTable
        {
            public const string _TABLE_NAME = "tLinkDetail";
            private const string COLUMN_PREFIX = "lkd";

            public const string ID = "lkdId";
            public const string DIRECT_VAL_ID = "lkdDirectValId";
            public const string REVERSE_VAL_ID = "lkdReverseValId";
            /// <summary>
            /// These three names are spelled "BoId", unlike the "BOId" of other tables.
            /// GetFieldsType still finds them whichever way they are cased, because its match
            /// ignores case.
            /// </summary>
            public const string PARENT_BOID = "lkdParentBoId";
            public const string CHILD_BOID = "lkdChildBoId";
            public const string MAX_COUNT = "lkdMaxCount";
            public const string LEX_BOID = "lkdLexBoId";
            public const string COMMENT = "lkdComment";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // The lookup ignores case, so "LKDPARENTBOID" returns Nvarchar(4). A name that is
                // not among the eight keys makes First throw InvalidOperationException.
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
                    if (_fields == null)
                    {
                        // Once built, this map is shared by every instance, so FieldsNameSqlType
                        // and GetFieldsType read the same entries.
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity},
                            {DIRECT_VAL_ID, SqlDataType.Int },
                            {REVERSE_VAL_ID, SqlDataType.Int },
                            {PARENT_BOID, SqlDataType.Nvarchar(4) },
                            {CHILD_BOID, SqlDataType.Nvarchar(4) },
                            {LEX_BOID, SqlDataType.Nvarchar(4) },
                            {COMMENT, SqlDataType.Nvarchar(50) },
                            {MAX_COUNT, SqlDataType.Int }
                        };
                    }
                    return _fields;
                }
            }
        }
    }

}
