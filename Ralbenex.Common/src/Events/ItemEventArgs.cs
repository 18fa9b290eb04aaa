using System;

namespace Ralbenex.Common.Events
{
	/// <summary>
	/// Paramètre permettant de gérer les événements de sélection,
	/// activation ou annulation de sélection 
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class ItemEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Item that the selection, activation or cancel event applies to.
		/// </summary>
		public T Item;

		public ItemEventArgs(T item) {
			this.Item = item;
		}
	}
}
