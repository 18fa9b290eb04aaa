/*
 * Maps tLink, the link table, as a DbTable with fifteen "lin" columns, each one typed in the
 * static Fields map. The root, parent, child, conjoint and property object ids are Int, the
 * comment holds up to 2048 characters, and the three dates mix SmallDatetime and Datetime.
 * Instances return the table name, the unique id linId and that shared map.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tLink.
    /// </summary>
    internal partial class DbTables
    {
        internal class Liens : DbTable
        {
            public const string _TABLE_NAME = "tLink";
            private const string COLUMN_PREFIX = "lin";

            public const string ID = "linId";
            public const string ROOT_OBJID = "linRootObjId";
            public const string PARENT_OBJID = "linParentObjId";
            public const string CHILD_OBJID = "linChildObjId";
            public const string DETAIL_ID = "linDetailId";
            public const string PROPERTY_OBJID = "linPropObjId";
            public const string DATE_CREATION = "linDat";
            public const string STATE_VALID = "linStateValId";
            public const string COMMENT = "linComment";
            public const string RANK = "linRank";
            public const string RANK_CHILD = "linRankChild";
            public const string CONJOINT_OBJID = "linConjointId";
            public const string DATE_READ = "linDatRead";
            public const string DATE_RESPONSE = "linDatResponse";
            public const string SPENT_TIME = "linSpentTime";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Every constant has an entry here, so any of them resolves: "LINDATRESPONSE"
                // returns Datetime, for example. Other names make First throw
                // InvalidOperationException.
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
                    // Built on the first read and shared afterwards. linDat and linDatRead are
                    // SmallDatetime, which SQL Server stores to the minute, while linDatResponse
                    // is Datetime.
                    if (_fields == null)
                    {
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity },
                            {ROOT_OBJID, SqlDataType.Int },
                            {PARENT_OBJID, SqlDataType.Int },
                            {CHILD_OBJID, SqlDataType.Int },
                            {DETAIL_ID, SqlDataType.Int },
                            {COMMENT, SqlDataType.Nvarchar(2048) },
                            {CONJOINT_OBJID, SqlDataType.Int },
                            {DATE_CREATION, SqlDataType.SmallDatetime },
                            {DATE_READ, SqlDataType.SmallDatetime },
                            {DATE_RESPONSE, SqlDataType.Datetime },
                            {PROPERTY_OBJID, SqlDataType.Int },
                            {RANK, SqlDataType.Int },
                            {RANK_CHILD, SqlDataType.Int },
                            {SPENT_TIME, SqlDataType.Int },
                            {STATE_VALID, SqlDataType.Int }
                        };
                    }
                    return _fields;
                }
            }

            /// <summary>
            /// The identity column linId is the unique id.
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
