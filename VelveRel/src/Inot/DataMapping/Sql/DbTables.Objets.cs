/*
 * Maps tObject as a DbTableWithObjId with fifteen "obj" columns, each typed in the static Fields
 * map. The identity column objId has two roles: the overrides return it both as the unique id and
 * as the object id column. TableName, FieldsNameSqlType and GetFieldsType read from the constants
 * and from that shared map, which is built on first use.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tObject.
    /// </summary>
    internal partial class DbTables
    {
        internal class Objets : DbTableWithObjId
        {
            public const string _TABLE_NAME = "tObject";
            private const string COLUMN_PREFIX = "obj";

            public const string ID = "objId";
            public const string BOID = "objBOId";
            public const string ACCESS_KEY = "objAccessKey";
            public const string BO_ENT_ID = "objBOEntId";
            public const string CREATOR_OBJID = "objCreatorObjId";
            public const string DATE_CREATION = "objDatCreation";
            public const string DATE_MODIFIED = "objDatModified";
            public const string EXPORT_STATUS = "objExportStatus";
            public const string NAME = "objName";
            public const string OLD_ID = "objOldId";
            public const string OWNER_OBJID = "objOwnerObjId";
            public const string STATE_VALID = "objStateValId";
            public const string STATUS = "objStatus";
            public const string UNIQUE_KEY = "objUniqueKey";
            public const string UPPERCASE_SEARCHING_NAME = "objUppercaseSearchingName";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Matches ignoring case, so "OBJSTATUS" returns Tinyint. Names outside the fifteen
                // keys make First throw InvalidOperationException.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public static FieldsSqlTypesDictionnary Fields
            {
                get
                {
                    if (_fields == null)
                    {
                        // Created on first access. objName and objUppercaseSearchingName both
                        // allow 800 characters, objAccessKey is nvarchar(max), and objBOEntId
                        // holds two characters.
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity },
                            {BO_ENT_ID, SqlDataType.Nvarchar(2) },
                            {BOID, SqlDataType.Nvarchar(4) },
                            {ACCESS_KEY, SqlDataType.NvarcharMax},
                            {CREATOR_OBJID, SqlDataType.Int },
                            {DATE_CREATION, SqlDataType.Datetime },
                            {DATE_MODIFIED, SqlDataType.SmallDatetime },
                            {EXPORT_STATUS, SqlDataType.Int },
                            {NAME, SqlDataType.Nvarchar(800) },
                            {OLD_ID, SqlDataType.Nvarchar(255) },
                            {OWNER_OBJID, SqlDataType.Int },
                            {STATE_VALID, SqlDataType.Int },
                            {STATUS, SqlDataType.Tinyint },
                            {UNIQUE_KEY, SqlDataType.Nvarchar(255) },
                            {UPPERCASE_SEARCHING_NAME, SqlDataType.Nvarchar(800) }
                        };
                    }
                    return _fields;
                }
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }
            public override string UniqueIdColumnName
            {
                get { return ID; }
            }

            /// <summary>
            /// Returns objId, the same column as UniqueIdColumnName, so for tObject the object id
            /// and the row id are one column.
            /// </summary>
            public override string ObjIdColumnName
            {
                get
                {
                    return ID;
                }
            }

            public override FieldsSqlTypesDictionnary FieldsNameSqlType
            {
                get
                {
                    return Fields;
                }
            }
        }
    }
}
