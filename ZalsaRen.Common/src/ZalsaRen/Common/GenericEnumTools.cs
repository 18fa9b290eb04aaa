/*
 * Wraps an enum value so a flags combination can be built from its members and split back into
 * them. FromEnumerable ORs members together, and enumerating the wrapper yields the defined
 * members that share a bit with the wrapped value. Implicit conversions let the wrapper and the
 * raw enum stand in for each other.
 */
using System;
using System.Collections.Generic;

namespace ZalsaRen.Common
{
	public struct GenericEnumTools <T> : IEnumerable<T>
		where T : struct
	{
		private readonly T _value;

		public GenericEnumTools(T value)
		{
			_value = value;
		}

		public static implicit operator T(GenericEnumTools<T> e)
		{
			return e._value;
		}

		public static implicit operator GenericEnumTools<T>(T e)
		{
			return new GenericEnumTools<T>(e);
		}

		public static GenericEnumTools<T> FromEnumerable(IEnumerable<T> e)
		{
			// Starts at zero, so an empty sequence gives the enum value 0.
			int u = 0;
			foreach (T t in e) {
				u |= Convert.ToInt32(t);
			}

			return (GenericEnumTools<T>)(T)Enum.ToObject(typeof(T), u);
		}
		
		#region IEnumerable<T> Members
		
		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			if (!typeof(T).IsSubclassOf(typeof(Enum)))
				throw new Exception("Must be an Enum");

			int[] allValues = (int[])Enum.GetValues(typeof(T));
			int intValues = Convert.ToInt32(_value);
			foreach (int i in allValues) {
				// With members A=1, B=2, C=4 and a wrapped 3, this yields A and B; a member worth
				// 0 is never yielded.
				if ((i & intValues) != 0) yield return (T)Enum.ToObject(typeof(T), i);
			}
		}

		/// <summary>
		/// Permet de récupérer l'ensemble des valeurs d'une énumération.
		/// </summary>
		/// <returns>L'IEnumerable contenant les valeurs de l'énumération.</returns> 
		public static IEnumerable<T> GetEnumeration()
		{
			if (!typeof(T).IsSubclassOf(typeof(Enum)))
				throw new Exception("Must be an Enum");

			int[] allValues = (int[])Enum.GetValues(typeof(T));
			foreach (int i in allValues) {
					yield return (T)Enum.ToObject(typeof(T), i);
			}
		}

		#endregion IEnumerable<T> Members

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<T>)this).GetEnumerator();
		}

		#endregion IEnumerable Members

		public override string ToString()
		{
			return _value.ToString();
		}
	}
}
