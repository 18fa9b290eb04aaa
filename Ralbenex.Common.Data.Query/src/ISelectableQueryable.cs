/*
 * Projects the items of a query to another type, or picks the fields to fetch while keeping an
 * orderable query of T.
 */
namespace Ralbenex.Common.Data
{
	public interface ISelectableQueryable<T> : IBasicQueryable<T>
	{
		IBasicQueryable<TResult>	Select			<TResult>(Function<T, TResult> selector);
		IOrderableQueryable<T>		SetFetchableFields<TResult>(Function<T, TResult> selector);
	}
}
