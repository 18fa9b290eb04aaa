/*
 * Delegates for one-argument actions and for one- or two-argument functions that return a result.
 */
namespace Ralbenex.Common.Data
{
	public delegate void Function<T>(T arg);
	public delegate TResult Function<T, TResult>(T arg);
	public delegate TResult Function<T1, T2, TResult>(T1 arg1, T2 arg2);
}
