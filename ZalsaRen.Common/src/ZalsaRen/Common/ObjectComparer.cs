/*
 * Compares two objects by reflection over their public instance properties. Enumerable property
 * values are walked in step, and each pair of items is compared first with this comparer and then
 * with the items' own Equals.
 */
using System;
using System.Collections;
using System.Reflection;

namespace ZalsaRen.Common
{
	/// <summary>
	/// Compares two objects by reflection: same runtime type and equal values of every readable,
	/// non-indexed public property (collections item by item).
	/// </summary>
	public static class ObjectComparer
	{
		public new static bool Equals(object x, object y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (x == null || y == null || x.GetType() != y.GetType())
				return false;

			foreach (PropertyInfo property in x.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!property.CanRead || property.GetIndexParameters().Length > 0)
					continue;
				if (!ValuesEqual(property.GetValue(x, null), property.GetValue(y, null)))
					return false;
			}
			return true;
		}

		private static bool ValuesEqual(object a, object b)
		{
			if (ReferenceEquals(a, b))
				return true;
			if (a == null || b == null)
				return false;
			// Strings are compared as values, not as character sequences. When only one side is
			// enumerable, plain Equals decides.
			if (a is string || !(a is IEnumerable) || !(b is IEnumerable))
				return a.Equals(b);

			IEnumerator ea = ((IEnumerable)a).GetEnumerator();
			IEnumerator eb = ((IEnumerable)b).GetEnumerator();
			while (true)
			{
				// Sequences of different lengths fail once one enumerator runs out first: [1,2]
				// against [1,2,3] differs on the third MoveNext.
				bool na = ea.MoveNext(), nb = eb.MoveNext();
				if (na != nb)
					return false;
				if (!na)
					return true;
				if (!Equals(ea.Current, eb.Current) && !(ea.Current != null && ea.Current.Equals(eb.Current)))
					return false;
			}
		}
	}
}
