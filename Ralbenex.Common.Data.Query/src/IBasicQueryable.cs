/*
 * Contract for a query over T that can be enumerated, rendered as SQL text, or turned into an
 * array or list. Distinct, AsReadOnly, WithFetchOptions, From and Take each return another query,
 * so these steps can be chained before the results are read.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Common.Data
{
	public interface IBasicQueryable<T> : IEnumerable<T>
	{
		bool					Any			();
		T						First		();
		T						Single		();
		string					ToSqlString	();

		T[]						ToArray		();
		IList<T>				ToList		();

		IBasicQueryable<T>		Distinct	();
		IBasicQueryable<T>		AsReadOnly	();
		IBasicQueryable<T>		WithFetchOptions(CriteriaFetchOptions options);

		IBasicQueryable<T>		From		(string from);
		IBasicQueryable<T>		Take		(int count);
	}
}
