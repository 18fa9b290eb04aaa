/*
 * Compares two items by the value of one public instance property, looked up once by name in the
 * constructor, and negates the result for descending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Ralbenex.Common
{
	/// <summary>
	/// Compare deux éléments sur la valeur d'une de leurs propriétés, dans le sens demandé
	/// </summary>
	public class PropertyComparer<T> : IComparer<T>
	{
		private readonly PropertyInfo _property;
		private readonly ListSortDirection _direction;

		public PropertyComparer(string propertyName, ListSortDirection direction)
		{
			_property = typeof(T).GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
			_direction = direction;
		}

		public int Compare(T x, T y)
		{
			// An unknown property or a null item gives a null value, which Comparer.Default places
			// before any non-null value.
			object valueX = (_property == null || x == null) ? null : _property.GetValue(x, null);
			object valueY = (_property == null || y == null) ? null : _property.GetValue(y, null);
			int result = Comparer.Default.Compare(valueX, valueY);
			return _direction == ListSortDirection.Ascending ? result : -result;
		}
	}
}
