/*
 * Adds secondary sort keys after a first ordering. Each ThenBy returns an ordered query, so
 * further keys can be chained; GroupBy ends the ordering chain.
 */
namespace Ralbenex.Common.Data
{
	public interface IOrderedQueryable<T> : ISelectableQueryable<T>
	{
		IOrderedQueryable<T> ThenBy(Function<T, object> func);
		IOrderedQueryable<T> ThenByDescending(Function<T, object> func);
		ISelectableQueryable<T> GroupBy(Function<T, object> func);
	}
}
