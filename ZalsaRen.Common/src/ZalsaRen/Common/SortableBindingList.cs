/*
 * Lets a bound grid sort the list by one property: ApplySortCore reorders the underlying List in
 * place and records the property and direction that the *Core properties report back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZalsaRen.Common
{
    /// <summary>
    /// Binding list that a grid can sort by clicking a column: the items are ordered by the value of
    /// the chosen property (Teleactes formalities list, civil-status fees).
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;

        public SortableBindingList() { }

        public SortableBindingList(IList<T> list) : base(list) { }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _isSorted; } }
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Only a List<T> underneath is sorted. With another IList<T> given to the constructor,
            // the call returns and changes neither the order nor the sort state.
            List<T> items = Items as List<T>;
            if (items == null) return;
            IEnumerable<T> sorted = direction == ListSortDirection.Ascending
                ? items.OrderBy(i => prop.GetValue(i)).ToList()
                : items.OrderByDescending(i => prop.GetValue(i)).ToList();
            // The sorted copy is complete before Clear, so clearing can't empty what is copied
            // back.
            List<T> copy = sorted.ToList();
            items.Clear();
            items.AddRange(copy);
            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            // Items changed without raising events, so a Reset makes the grid reload every row.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
            // The items keep their sorted order; only the state is cleared.
            _sortProperty = null;
        }
    }
}
