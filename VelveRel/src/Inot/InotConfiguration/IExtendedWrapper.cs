/*
 * Declares extension contracts: an enum naming the table that stores an extension, an interface
 * pairing an object id with an extension id, and wrapper interfaces whose base carries the stored
 * ids and table.
 */
namespace VelveRel.Inot.InotConfiguration
{
    /// <summary>
    /// The table that holds an extension: tObjectExtension or tLinkExtension.
    /// </summary>
    public enum ExtensionTable
    {
        Object,
        Link
    }

    public interface IBaseExtendedBoOrLink
    {
        long ObjectExtensionObjId { get; set; }
        uint ObjectExtensionId { get; set; }
    }

    public interface IExtendedWrapperBase
    {
        uint OexId { get; set; }
        long OexObjId { get; set; }
        string OexProId { get; set; }
        int OexValId { get; set; }
        ExtensionTable DbTable { get; }
    }

    public interface IExtendedWrapper : IExtendedWrapperBase
    {
        /// <summary>
        /// Typed as object, so callers must cast the value to its real type.
        /// </summary>
        object ValueAccessor { get; }
    }
}
