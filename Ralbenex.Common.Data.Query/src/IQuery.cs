/*
 * Query over DatabaseItem types that have a public parameterless constructor. It counts rows and
 * returns its results as a DatabaseCollection. Join pairs it with another IQuery through two key
 * selectors and a result selector, and gives an orderable query of the results.
 */
namespace Ralbenex.Common.Data
{
	public interface IQuery<T> : ISelectableQueryable<T>
		where T : DatabaseItem, new()
	{
		int							Count		();

		DatabaseCollection<T>		All			();
		DatabaseCollection<T>		ToList		();

		IOrderableQueryable<TResult> Join<TInner, TKey, TResult>(IQuery<TInner> inner, Function<T, TKey> outerKeySelector, Function<TInner, TKey> innerKeySelector, Function<T, TInner, TResult> resultSelector)
			where TInner : DatabaseItem, new();
	}
}
