/*
 * Starts ordering or grouping of a selectable query. The two OrderBy methods return an ordered
 * query that accepts ThenBy keys; GroupBy does not.
 */
namespace Ralbenex.Common.Data
{
	public interface IOrderableQueryable<T> : ISelectableQueryable<T>
	{
		IOrderedQueryable<T> OrderBy(Function<T, object> func);
		IOrderedQueryable<T> OrderByDescending(Function<T, object> func);
		ISelectableQueryable<T> GroupBy(Function<T, object> func);
	}
}
