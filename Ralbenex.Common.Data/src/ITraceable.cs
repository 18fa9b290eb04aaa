/*
 * Lets an object return a StoredObjectBase trace for an insert, update or delete.
 */
namespace Ralbenex.Common.Data
{
    public interface ITraceable
    {
        StoredObjectBase GetTrace(TraceType traceType);
    }
}
