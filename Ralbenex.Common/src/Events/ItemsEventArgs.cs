using System;
using System.Collections.Generic;

namespace Ralbenex.Common.Events
{
	/// <summary>
	/// Paramètre permettant de gérer les événements de sélection,
	/// activation ou annulation de sélection 
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class ItemsEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Items the event applies to; the sequence is stored as given, not copied.
		/// </summary>
		public IEnumerable<T> Items;

		public ItemsEventArgs(IEnumerable<T> items)
		{
			this.Items = items;
		}
	}
}
