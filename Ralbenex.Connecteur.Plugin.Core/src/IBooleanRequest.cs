/*
 * Yes/no result item, returned by IsGedOnlineEnabled; Answer is read-write.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IBooleanRequest : IBaseObject
    {
        bool Answer { get; set; }
    }
}
