using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Ralbenex.Common.Collections;

namespace Ralbenex.Common
{
	/// <summary>
	/// Liste spécialisée permettant d'ajouter la gestion 
	/// du Tri et de l'événement d'annulation 
	/// de suppression d'items. Le changement d'élément
	/// en cours d'edition a également été revu de manière 
	/// transparent pour l'objet.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	[Serializable]
	public class RalbenexList<T> : BindingList<T>
	{
		//Vars du tri
		private bool _isSorted;
		private ListSortDirection _sortDirection = ListSortDirection.Ascending;
		[NonSerialized]
		private PropertyDescriptor _sortProperty;

		//Vars des événements
		[NonSerialized]
		private ItemListChangedEventHandler<T> ItemListChanged;

		//Stocke l'objet répertorié en cours d'édition pour le tri 
		private T deletedItem = default(T);

		//Constructeur de base
		public RalbenexList()
			: base()
		{
		}

		//Constructeur basé sur un liste
		public RalbenexList(IList<T> list)
			: base(list)
		{
		}


		#region "Evénements ajoutés"

		//Evénement supplémentaire de traitement d'élément de liste, type générique
		public event ItemListChangedEventHandler<T> ListChanged
		{
			add
			{
				ItemListChangedEventHandler<T> current;
				// Lock-free subscribe: retry the combine until no other thread replaced the
				// handler list between the read and the swap.
				ItemListChangedEventHandler<T> handlers = this.ItemListChanged;
				do
				{
					current = handlers;
					ItemListChangedEventHandler<T> updated = (ItemListChangedEventHandler<T>)Delegate.Combine(current, value);
					handlers = Interlocked.CompareExchange<ItemListChangedEventHandler<T>>(ref this.ItemListChanged, updated, current);
				}
				while (handlers != current);
			}
			remove
			{
				// Same lock-free retry as add, so a concurrent subscribe is never lost while this
				// handler is removed.
				ItemListChangedEventHandler<T> current;
				ItemListChangedEventHandler<T> handlers = this.ItemListChanged;
				do
				{
					current = handlers;
					ItemListChangedEventHandler<T> updated = (ItemListChangedEventHandler<T>)Delegate.Remove(current, value);
					handlers = Interlocked.CompareExchange<ItemListChangedEventHandler<T>>(ref this.ItemListChanged, updated, current);
				}
				while (handlers != current);
			}
		}

		//Evénement de suppression de collection
		[field: NonSerialized]
		public event EventHandler RemovingCollection;

		//Evénement de suppression terminé par la collection
		[field: NonSerialized]
		public event EventHandler CollectionRemoved;
		#endregion


		/// <summary>
		/// Implementation de l'évémenent ListChanged
		/// </summary>
		protected override void OnListChanged(ListChangedEventArgs e)
		{
			// For a deletion the item is no longer in the list at NewIndex, so the copy saved by
			// RemoveItem is sent instead.
			if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				if (ItemListChanged != null)
					this.ItemListChanged(this, new ItemListChangedEventArgs<T>(this.deletedItem, e.ListChangedType));
			}
			else if (this.ItemListChanged != null)
			{
				// Copied to a local so a handler removed by another thread between the null check
				// and the call cannot cause a null call.
				ItemListChangedEventHandler<T> itemListChanged = this.ItemListChanged;
				RalbenexList<T> sender = this;
				T item;
				// Reset and other list-wide changes carry index -1, so no item can be read;
				// default(T) is sent.
				if (e.NewIndex <= -1)
				{
					T local;
					local = default(T);
					item = local;
				}
				else
				{
					item = base[e.NewIndex];
				}
				itemListChanged(sender, new ItemListChangedEventArgs<T>(item, e.ListChangedType));
			}
			// The generic event fires before the standard ListChanged, so grid bindings are told
			// after the typed subscribers.
			base.OnListChanged(e);
		}


		#region "Tri et recherche"
	
		/// <summary>
		/// Permet d'activer le tri
		/// </summary>
		protected override bool SupportsSortingCore
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Indique le sens du tri
		/// </summary>
		protected override ListSortDirection SortDirectionCore
		{
			get
			{
				return this._sortDirection;
			}
		}

		/// <summary>
		/// Indique sur quelle propriété se fait le tri
		/// </summary>
		protected override PropertyDescriptor SortPropertyCore
		{
			get
			{
				return this._sortProperty;
			}
		}
		
		/// <summary>
		/// Indique si la collection est triée ou non
		/// </summary>
		protected override bool IsSortedCore
		{
			get
			{
				return this._isSorted;
			}
		}

		/// <summary>
		/// Indique que la collection supporte la recherche
		/// </summary>
		protected override bool SupportsSearchingCore
		{
			get { return true; }
		}

		/// <summary>
		/// Déclenche l'événement RemovingCollection
		/// </summary>
		/// <param name="e"></param>
		protected void OnRemovingCollection(EventArgs e)
		{
			if (RemovingCollection != null)
				RemovingCollection(this, e);
		}

		/// <summary>
		/// Déclenche l'événement CollectionRemoved
		/// </summary>
		/// <param name="e"></param>
		protected void OnCollectionRemoved(EventArgs e)
		{
			if (CollectionRemoved != null)
				CollectionRemoved(this, e);
		}

		/// <summary>
		/// Surcharger pour capter l'objet en cours de traitement et le stocker dans la variable de travail
		/// </summary>
		protected override void RemoveItem(int index)
		{
			// Must be captured before the base removal, because OnListChanged runs inside it and
			// reads deletedItem.
			this.deletedItem = this[index];

			base.RemoveItem(index);
		}

		/// <summary>
		/// Surchage prenant également en compte le stockage de l'objet en cours de traitement
		/// </summary>
		protected override void ClearItems()
		{			
			// Removes one by one from the end instead of calling base ClearItems, so each item
			// raises its own ItemDeleted with the item attached; an empty list raises nothing.
			if (this.Count > 0)
			{
				int itemToDel = this.Count - 1;

				for (int i = itemToDel; i >= 0; i--)
				{
					this.RemoveItem(i);
				}				
			}
		}
		/// <summary>
		/// Supporter le report de changement d'éléments : permet de ne pas prendre en compte les changements 
		/// d'éléments lors de l'édition de l'un de ceux ci, transparent pour l'utilisateur et le programmeur
		/// </summary>
		protected override bool SupportsChangeNotificationCore
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Surcharger le sort pour le faire de manière globale, pas uniquement sur le contenu de la grille
		/// </summary>
		/// <param name="property"></param>
		/// <param name="direction"></param>
		protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
		{
			// Items is a List<T> only when the list was built without wrapping another list type;
			// otherwise the sort is skipped and the list is reported as unsorted.
			List<T> collec = this.Items as List<T>;

			//Si tout va bien... On bosse!
			if (collec != null)
			{
				// The comparer is built from the property name alone, so only a property found by
				// that name on T is compared.
				PropertyComparer<T> pc = new PropertyComparer<T>(property.Name, direction);
				collec.Sort(pc);

				//Mise à jour des vars
				this._sortDirection = direction;
				this._sortProperty = property;

				this._isSorted = true;
			}
			else //On triche
			{
				this._isSorted = false;
			}

			//Quoiqu'il en soit, on avertit de changements
			this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// Virer le tri, simple enlève sans faire trop d'efforces!
		/// </summary>
		protected override void RemoveSortCore()
		{
			this._isSorted = false;
		}

		/// <summary>
		/// Recherche l'index du premier élément dont la propriété correspond à la clé
		/// </summary>
		protected override int FindCore(PropertyDescriptor property, object key)
		{
			int count = this.Count;
			for (int i = 0; i < count; i++)
			{
				T item = this[i];
				// Value types are boxed by GetValue, so reference equality would never match;
				// object.Equals compares their content. Reference types are compared with
				// object.Equals too.
				if (property.PropertyType.IsValueType)
				{
					if (object.Equals(property.GetValue(item), key))
					{
						return i;
					}
				}
				else if (object.Equals(property.GetValue(item), key))
				{
					return i;
				}
			}
			return -1;
		}
		#endregion
		
		#region "Tri Standard"
		/// <summary>
		/// Sort, implémentation standard comptable des List<> ainsi que leur BindingList<> multiple.
		/// </summary>
		public void Sort()
		{
			// These Sort overloads raise no ListChanged event, and unlike ApplySortCore they leave
			// the sort property and direction unchanged.
			if (this.Items is List<T>)
			{
				((List<T>)this.Items).Sort();
			}
			else
			{
				// When Items is not a List<T>, the items are copied out, sorted and written back
				// in order.
				List<T> itemsList = new List<T>();

				foreach (T item in this.Items)
				{ itemsList.Add(item); }

				itemsList.Sort();

				this.Items.Clear();

				foreach (T item in itemsList)
				{ this.Items.Add(item); }
			}

			this._isSorted = true;
		}

		/// <summary>
		/// Sort, implémentation standard comptable avec les List<> ainsi que leur BindingList<> multiple.
		/// </summary>
		public void Sort(Comparison<T> comparison)
		{
			if (this.Items is List<T>)
			{
				((List<T>)this.Items).Sort(comparison);
			}
			else
			{
				List<T> itemsList = new List<T>();

				foreach (T item in this.Items)
				{ itemsList.Add(item); }

				itemsList.Sort(comparison);

				this.Items.Clear();

				foreach (T item in itemsList)
				{ this.Items.Add(item); }
			}

			this._isSorted = true;
		}

		/// <summary>
		/// Sort, implémentation standard comptable avec les List<> ainsi que leur BindingList<> multiple.
		/// </summary>
		public void Sort(IComparer<T> comparer)
		{
			if (this.Items is List<T>)
			{
				((List<T>)this.Items).Sort(comparer);
			}
			else
			{
				List<T> itemsList = new List<T>();

				foreach (T item in this.Items)
				{ itemsList.Add(item); }

				itemsList.Sort(comparer);

				this.Items.Clear();

				foreach (T item in itemsList)
				{ this.Items.Add(item); }
			}

			this._isSorted = true;
		}

		/// <summary>
		/// Sort, implémentation standard comptable avec les List<> ainsi que leur BindingList<> multiple...
		/// </summary>
		public void Sort(Int32 index, Int32 count, IComparer<T> comparer)
		{
			if (this.Items is List<T>)
			{
				((List<T>)this.Items).Sort(index, count, comparer);
			}
			else
			{
				List<T> itemsList = new List<T>();

				foreach (T item in this.Items)
				{ itemsList.Add(item); }

				itemsList.Sort(index, count, comparer);

				this.Items.Clear();

				foreach (T item in itemsList)
				{ this.Items.Add(item); }
			}

			this._isSorted = true;
		}
		#endregion

		#region "Implémentation BCL"
		/// <summary>
		/// Implémenation BCL
		/// </summary>
		public void Reverse()
		{
			if (this.Items is List<T>)
			{
				((List<T>)this.Items).Reverse();
			}
			else
			{
				List<T> itemsList = new List<T>();

				foreach (T item in this.Items)
				{ itemsList.Add(item); }

				itemsList.Reverse();

				this.Items.Clear();

				foreach (T item in itemsList)
				{ this.Items.Add(item); }
			}

			// Only the typed event is raised with Reset; the standard ListChanged is not raised,
			// so a bound grid is not told.
			if (this.ItemListChanged != null)
				this.ItemListChanged(this, new ItemListChangedEventArgs<T>(default(T), ListChangedType.Reset));
		}

		/// <summary>
		/// Implémenation BCL...
		/// </summary>
		public void Reverse(Int32 index, Int32 count)
		{
			if (this.Items is List<T>)
			{
				((List<T>)this.Items).Reverse(index, count);
			}
			else
			{
				List<T> itemsList = new List<T>();

				foreach (T item in this.Items)
				{ itemsList.Add(item); }

				itemsList.Reverse(index, count);

				this.Items.Clear();

				foreach (T item in itemsList)
				{ this.Items.Add(item); }
			}

			if (this.ItemListChanged != null)
				this.ItemListChanged(this, new ItemListChangedEventArgs<T>(default(T), ListChangedType.Reset));
		}

		/// <summary>
		/// Implémentation BCL...
		/// </summary>
		public void AddRange(IEnumerable<T> collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection", "Le paramètre 'collection' ne peut être null.");

			foreach (T item in collection)
			{
				this.Add(item);
			}
			
		}

		/// <summary>
		/// Implémentation BCL...
		/// </summary>
		public void RemoveRange(Int32 index, Int32 count)
		{
			// count = -1 means "to the end of the list". Example: Count 5, index 2, count -1
			// removes indexes 4, 3 and 2.
			if (index < 0 || count < -1)
				throw new ArgumentOutOfRangeException(index < 0 ? "index" : "count", (index < 0) ? index : count, "Index et Count doivent être supérieurs à 0");

			if (index >= this.Count || (count > -1 && index + count >= Count + 1))
				throw new ArgumentException("index et count ne décrivent pas une plage d'éléments valide dans la liste.");

			int stopIndex = count == -1 ? this.Count - 1 : index + count - 1;
			
			// Removes from the end so lower indexes stay valid while items are removed.
			for (int i = stopIndex; i >= index; i--)
			{
				//par sécurité
				this.deletedItem = this[i];
				this.RemoveItem(i);
			}			
		}

		public void InsertRange(Int32 index, IEnumerable<T> collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection", "Le paramètre collection ne peut être null.");

			if (index < 0 || index > this.Count)
				throw new ArgumentOutOfRangeException("index", "index doit être >0 et <=Count");

			//On ajoute un par un
			foreach (T item in collection)
			{
				// Each added item moves the insertion point forward, so the collection keeps its
				// own order. Example: inserting a, b at 1 into x, y gives x, a, b, y.
				if (index == this.Count)
				{
					this.Add(item);
					index++;
				}
				else
				{
					this.Insert(index, item);
					index++;
				}
			}
		}

		/// <summary>
		/// Implémentation BCL 
		/// </summary>
		public bool Exists(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			foreach (T item in this)
			{
				if (match(item))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Implémentation BCL
		/// </summary>
		public T Find(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			foreach (T item in this)
			{
				if (match(item))
					return item;
			}

			return default(T);
		}

		/// <summary>
		/// Implémentation BCL....
		/// </summary>
		public T Find(string propertyName, object value)
		{
			// Any failure, such as a getter that throws, is swallowed and the result is
			// default(T), the same as when nothing matches.
			try
			{
				PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T))[propertyName];

				if (prop != null)
				{
					foreach (T item in this)
					{
						if (object.Equals(prop.GetValue(item), value))
							return item;			
					}
				}
			}
			catch
			{ }
			return default(T);
		}

		/// <summary>
		/// Implémentation BCL.... Attention il est renvoyé une RalbenexList<T>, et pas une List<T>
		/// </summary>
		public RalbenexList<T> FindAll(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			RalbenexList<T> found = new RalbenexList<T>();

			foreach (T item in this)
			{
				if (match(item))
					found.Add(item);
			}
			
			return found;
		}

		/// <summary>
		/// Implémentation BCL.... Attention il est renvoyé une RalbenexList<T>
		/// </summary>
		public RalbenexList<T> FindAll(string propertyName, object value)
		{
			RalbenexList<T> found = new RalbenexList<T>();

			try
			{
				PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T))[propertyName];

				if (prop != null)
				{
					foreach (T item in this)
					{
						if (object.Equals(prop.GetValue(item), value))
							found.Add(item);
					}
				}
			}
			catch
			{ }

			return found;
		}

		/// <summary>
		/// Implémentation BCL
		/// </summary>
		public Int32 FindIndex(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			foreach (T item in this)
			{
				// IndexOf returns the first equal item, which may differ from the matched one when
				// duplicates exist.
				if (match(item))
					return base.IndexOf(item);
			}

			return -1;
		}

		/// <summary>
		/// Implémentation BCL.....
		/// </summary>
		public Int32 FindIndex(Int32 startIndex, Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			if (startIndex < 0 || startIndex >= this.Count)
				throw new ArgumentOutOfRangeException("startIndex", "startIndex est en dehors de la plage d'index valides pour la collection.");

			for (int i = startIndex; i < this.Count; i++)
			{
				T item = this[i];
				if (match(item))
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Implélentation BCL 
		/// </summary>
		public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			// The range is startIndex through startIndex+count-1 inclusive. Example: Count 5,
			// start 3, count 2 checks 3 and 4; count 3 throws.
			if (startIndex < 0 || startIndex >= this.Count || count < 0 || (startIndex + count - 1 >= this.Count))
				throw new ArgumentOutOfRangeException("startIndex et count décrivent une plage d'index invalide pour la collection.", (Exception)null);

			for (int i = startIndex; i <= ((startIndex + count - 1)); i++)
			{
				T item = this[i];
				if (match(item))
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Implélentation BCL 
		/// </summary>
		public T FindLast(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			for (int i = this.Count - 1; i >= 0; i--)
			{
				T item = this[i];
				if (match(item))
					return item;
			}
			return default(T);
		}

		/// <summary>
		/// Implémentation BCL
		/// </summary>
		public Int32 FindLastIndex(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			for (int i = this.Count - 1; i >= 0; i--)
			{
				T item = this[i];
				if (match(item))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Implémentation BCL 
		/// </summary>
		public Int32 FindLastIndex(Int32 startIndex, Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			if (startIndex < 0 || startIndex >= this.Count)
				throw new ArgumentOutOfRangeException("startIndex", "startIndex est en dehors de la plage d'index valides pour la collection.");

			for (int i = startIndex; i >= 0; i--)
			{
				T item = this[i];
				if (match(item))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Implémentation BCL 
		/// </summary>
		public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			// The search runs backwards from startIndex over count items. Example: start 4, count
			// 2 checks 4 and 3.
			if (startIndex < 0 || startIndex >= this.Count || count < 0 || (startIndex - count + 1 < 0))
				throw new ArgumentOutOfRangeException("startIndex et count décrivent une plage d'index invalide pour la collection.", (Exception)null);

			for (int i = startIndex; i >= (startIndex - count + 1); i--)
			{
				T item = this[i];
				if (match(item))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Implémentation BCL 
		/// </summary>
		public void ForEach(Action<T> action)
		{
			if (action == null)
				throw new ArgumentNullException("action", "action ne peut être null.");

			foreach (T item in this)
			{
				action(item);
			}
		}

		/// <summary>
		/// Implémentation BCL 
		/// </summary>
		public RalbenexList<T> GetRange(Int32 index, Int32 count)
		{
			if (index < 0 || count < -1)
				throw new ArgumentOutOfRangeException(index < 0 ? "index" : "count", (index < 0) ? index : count, "Index et Count doivent être supérieurs à 0");

			// Same range rules as RemoveRange, including -1 for "to the end".
			if (index >= this.Count || (count > -1 && index + count >= Count + 1))
				throw new ArgumentException("index et count ne décrivent pas une plage d'éléments valide dans la liste.");

			RalbenexList<T> results = new RalbenexList<T>();

			int stopIndex = count == -1 ? this.Count - 1 : index + count - 1;

			for (int i = index; i <= stopIndex; i++)
			{
				results.Add(this[i]);
			}

			return results;
		}

		/// <summary>
		/// Implémentation BCL 
		/// </summary>
		public Int32 RemoveAll(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			Int32 removedItems = 0;

			// Walks backwards so removals do not shift the indexes still to be checked.
			for (int i = this.Count - 1; i > -1; i--)
			{
				if (match(this[i]))
				{
					//On conserve le dernier élément
					this.deletedItem = this[i];
					//On le retire
					this.RemoveItem(i);

					removedItems++;
				}
			}

			return removedItems;
		}

		
		#endregion

		#region "Ajouts"

		/// <summary>
		/// Rajouter une méthode permettant d' enlever une collection d'objet 
		/// (pour soultager le rebinding automatique)
		/// </summary>
		/// <param name="collection">collection</param>
		public void RemoveCollection(ICollection<T> collection)
		{
			if ((collection == null) || collection.Count == 0)
                return;

			// Handlers are told before and after, so they can group the per-item deletion events.
			this.OnRemovingCollection(new EventArgs());

			foreach (T item in collection)
			{
				this.deletedItem = item;
				// Items not in the list are skipped silently by Remove.
				this.Remove(item);
			}

			this.OnCollectionRemoved(new EventArgs());
		}
		#endregion

		/// <summary>
		/// Implémentation BCL 
		/// </summary>
		public Boolean TrueForAll(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match", "Le predicate match ne peut être null.");

			foreach (T item in this)
			{
				if (!match(item))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Implémentation BCL ...
		/// </summary>
		public T[] ToArray()
		{
			T[] array = (T[])System.Array.CreateInstance(typeof(T), this.Count);

            this.CopyTo(array, 0);

			return array;
		}

		#region "Comparaisons"
		/// <summary>
		/// Implémentation BCL
		/// </summary>
		public Boolean Equals(RalbenexList<T> obj)
		{
			// Only checks that every item of obj is contained here: counts and order are ignored,
			// and an empty obj always gives true.
			if (obj == null)
				return false;

			Boolean firstSucced = true;

			foreach (T item in obj.Items)
			{
				firstSucced = base.Contains(item);
				if (!firstSucced)
					break;
			}				

			return firstSucced;
			
		}

		public override Int32 GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		/// <summary>
		/// Fonction permettant de choisir les modalités du ResetBindings 
		/// (par de true ou false obligatoire pour chercher quel paramètre tenté...)
		/// </summary>
		public void ResetBindings(Boolean forceListChangedEvent)
		{
			// The previous mode is restored afterwards, so the forced event only affects this one
			// reset.
			var oldMode = this.RaiseListChangedEvents;

			if (forceListChangedEvent)
				this.RaiseListChangedEvents = true;

			base.ResetBindings();

			this.RaiseListChangedEvents = oldMode;
		}

	}//end class
}//end namespace
