using System;
using System.ComponentModel;

namespace Ralbenex.Common
{
	/// <summary>
	/// Evénement typé de changement d'une RalbenexList
	/// </summary>
	public delegate void ItemListChangedEventHandler<T>(RalbenexList<T> sender, ItemListChangedEventArgs<T> e);

	public class ItemListChangedEventArgs<T> : EventArgs
	{
		public ItemListChangedEventArgs(T changedItem, ListChangedType itemChangedType)
		{
			ChangedItem = changedItem;
			ItemChangedType = itemChangedType;
		}

		/// <summary>
		/// L'élément ajouté, modifié ou supprimé ; default(T) pour un changement de toute la liste
		/// </summary>
		public T ChangedItem { get; private set; }

		public ListChangedType ItemChangedType { get; private set; }

		/// <summary>
		/// Mis à vrai par l'abonné qui a traité le changement
		/// </summary>
		public bool Handled { get; set; }
	}
}
