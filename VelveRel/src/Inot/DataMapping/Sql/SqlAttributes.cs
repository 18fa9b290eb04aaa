/*
 * Declares three attribute classes that carry mapping metadata in settable properties. Each
 * constructor only copies its arguments into those properties.
 */
using System;

namespace VelveRel.Inot.DataMapping.Sql
{

    public class InotClassAttribute : Attribute
    {
        public string Table { get; set; }
        public string TablePrefix { get; set; }
        public bool JoinObject { get; set; }

        /// <summary>
        /// joinObject is true when the argument is omitted.
        /// </summary>
        public InotClassAttribute(string table, string tablePrefix, bool joinObject = true)
        {
            Table = table;
            TablePrefix = tablePrefix;
            JoinObject = joinObject;
        }
    }

    public class TraAttribute : Attribute
    {
        public string Fr { get; set; }

        public TraAttribute(string fr)
        {
            Fr = fr;
        }
    }

    public class InotPropertyAttribute : Attribute
    {
        public string Table { get; set; }
        public string Field { get; set; }
        public MapperHelperEnum Source { get; set; }
        /// <summary>
        /// Nullable: only the constructor that takes a char position sets it, so the other
        /// constructors leave it null.
        /// </summary>
        public char? ExtensionIndex { get; set; }
        public int DefaultValId { get; set; }

        public InotPropertyAttribute(string table, string field)
            : this(table, field, MapperHelperEnum.None, 0)
        {
        }

        public InotPropertyAttribute(string table, string field, MapperHelperEnum source)
            : this(table, field, source, 0)
        {
        }

        public InotPropertyAttribute(string table, string field, MapperHelperEnum source, int defaultValId)
        {
            Table = table;
            Field = field;
            Source = source;
            DefaultValId = defaultValId;
        }

        /// <summary>
        /// Here DefaultValId holds the length. A char argument picks this overload over the int
        /// one: (t, f, s, 'A', 3) gives ExtensionIndex 'A' and DefaultValId 3, while (t, f, s, 5)
        /// gives ExtensionIndex null and DefaultValId 5.
        /// </summary>
        public InotPropertyAttribute(string table, string field, MapperHelperEnum source, char position, int length = 0)
        {
            Table = table;
            Field = field;
            Source = source;
            ExtensionIndex = position;
            DefaultValId = length;
        }
    }
}
