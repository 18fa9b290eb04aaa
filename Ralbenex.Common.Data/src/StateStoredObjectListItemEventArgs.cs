/*
 * Event arguments that pair an item, passed to the ItemEventArgs<T> base constructor, with its
 * EtatItemDansStoredObjectList state.
 */
using Ralbenex.Common.Events;

namespace Ralbenex.Common.Data
{
    public class StateStoredObjectListItemEventArgs<T> : ItemEventArgs<T>
    {
        EtatItemDansStoredObjectList _etatItemDansStoredObjectList;

        public StateStoredObjectListItemEventArgs(T item, EtatItemDansStoredObjectList etat)
            : base(item)
        {
            this.EtatItemDansStoredObjectList = etat;
        }

        /// <summary>
        /// The state can still be changed after construction through this setter.
        /// </summary>
        public EtatItemDansStoredObjectList EtatItemDansStoredObjectList
        {
            get { return _etatItemDansStoredObjectList; }
            set { _etatItemDansStoredObjectList = value; }
        }
    }
}
