/*
 * Wraps an extension value with the ids of its row and the table it lives in. ArrayExtendedBo
 * holds a list of BaseExtendedBo items, ExtendedBo holds one item and LinkExtendedBo holds one
 * BaseExtendedLink item. Each exposes its value as object through ValueAccessor, so code can
 * handle any of them through IExtendedWrapper. The object wrappers take their pro id from a fresh
 * T, while the link wrapper leaves it unset.
 */
namespace VelveRel.Draveza.DravezaConfiguration
{

    public class ArrayExtendedBo<T> : IExtendedWrapper where T : BaseExtendedBo, new()
    {
        /// <summary>
        /// Starts empty, so a new wrapper never has a null list.
        /// </summary>
        public System.Collections.Generic.List<T> Value { get; set; } = new System.Collections.Generic.List<T>();
        public uint OexId { get; set; }
        public long OexObjId { get; set; }
        public string OexProId { get; set; }
        public int OexValId { get; set; }
        public ExtensionTable DbTable { get; set; }
        public object ValueAccessor => Value;

        public ArrayExtendedBo()
        {
            // A throwaway T is built only to read its ObjectExtensionProId. For Verrouillage this
            // gives XLCK.
            var extended = new T();
            OexProId = extended.ObjectExtensionProId;
            DbTable = ExtensionTable.Object;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the pro id and table are set before
        /// the ids. The proValId argument goes into OexValId.
        /// </summary>
        public ArrayExtendedBo(long oexObjId, uint oexId, int proValId)
            : this()
        {
            OexObjId = oexObjId;
            OexValId = proValId;
            OexId = oexId;
        }
    }

    public class ExtendedBo<T> : IExtendedWrapper
        where T : BaseExtendedBo, new()
    {
        [DataMapping.Sql.DravezaProperty("tObjectExtension", "oexProId")]
        public string OexProId { get; set; }

        public T Value { get; set; }

        [DataMapping.Sql.DravezaProperty("tObjectExtension", "oexObjId")]
        public long OexObjId { get; set; }

        [DataMapping.Sql.DravezaProperty("tObjectExtension", "oexId")]
        public uint OexId { get; set; }

        [DataMapping.Sql.DravezaProperty("tObjectExtension", "oexValId")]
        public int OexValId { get; set; }

        /// <summary>
        /// Virtual with a protected setter, so a subclass can replace the entity id "X" or the
        /// table.
        /// </summary>
        public virtual string ObjectExtensionEntityId { get; protected set; } = "X";

        public virtual ExtensionTable DbTable { get; protected set; } = ExtensionTable.Object;

        public object ValueAccessor => Value;

        public ExtendedBo()
        {
            // Value is created before its pro id is read, so Value is never null right after
            // construction.
            Value = new T();
            OexProId = Value.ObjectExtensionProId;
        }

        public ExtendedBo(long oexObjId, uint oexId, int proValId)
            : this()
        {
            OexObjId = oexObjId;
            OexValId = proValId;
            OexId = oexId;
        }
    }

    public class LinkExtendedBo<T> : IExtendedWrapper
        where T : BaseExtendedLink, new()
    {
        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexProId")]
        public string OexProId { get; set; }

        public T Value { get; set; }

        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexObjId")]
        public long OexObjId { get; set; }

        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexId")]
        public uint OexId { get; set; }

        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexValId")]
        public int OexValId { get; set; }

        public virtual string ObjectExtensionEntityId { get; protected set; } = "W";

        public virtual ExtensionTable DbTable { get; protected set; } = ExtensionTable.Link;

        public object ValueAccessor => Value;

        public LinkExtendedBo()
        {
            // Unlike ExtendedBo, OexProId is not filled from Value, so it stays null until set.
            Value = new T();
        }

        /// <summary>
        /// There is no value-id parameter, so OexValId stays 0.
        /// </summary>
        public LinkExtendedBo(long oexObjId, uint oexId)
            : this()
        {
            OexObjId = oexObjId;
            OexId = oexId;
        }
    }

    public abstract class BaseExtendedBo : IBaseExtendedBoOrLink
    {
        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexProId")]
        public virtual string ObjectExtensionProId { get; protected set; }
        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexObjId")]
        public virtual long ObjectExtensionObjId { get; set; }
        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexId")]
        public virtual uint ObjectExtensionId { get; set; }
    }

    public abstract class BaseExtendedLink : IBaseExtendedBoOrLink
    {
        /// <summary>
        /// Here the pro id has a public setter and no mapping attribute, unlike BaseExtendedBo.
        /// </summary>
        public virtual string ObjectExtensionProId { get; set; }
        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexObjId")]
        public long ObjectExtensionObjId { get; set; }
        [DataMapping.Sql.DravezaProperty("tLinkExtension", "lexId")]
        public uint ObjectExtensionId { get; set; }
    }
}
