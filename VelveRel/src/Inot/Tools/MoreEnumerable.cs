/*
 * Adds a DistinctBy extension that yields each element whose key has not been seen before, keeping
 * the first element for each key in source order. Arguments are checked in the public overload,
 * while filtering runs lazily in a separate iterator. A null source or selector therefore throws
 * at the call instead of on first enumeration.
 */
using System;
using System.Collections.Generic;

namespace VelveRel.Inot.Tools
{
    internal static class MoreEnumerable
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			return DistinctBy(source, keySelector, null);
		}

		public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (keySelector == null) throw new ArgumentNullException("keySelector");
			return DistinctByImpl(source, keySelector, comparer);
		}

		private static IEnumerable<TSource> DistinctByImpl<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
		{
			// A null comparer makes HashSet use the default equality for TKey. Add returns false
			// for a repeated key, which filters that element out.
			HashSet<TKey> knownKeys = new HashSet<TKey>(comparer);
			foreach (var element in source)
			{
				if (knownKeys.Add(keySelector(element)))
				{
					yield return element;
				}
			}
		}
    }
 }
