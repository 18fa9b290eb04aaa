/*
 * Holds flux elements in a BindingList that bound controls can follow, with list helpers added.
 * Sort rebuilds the list in a new order while change events are muted, then raises one reset so
 * bound views redraw once. Equals compares runtime type, count and each element in order, and
 * GetHashCode returns the count so equal lists hash alike. Clone builds a new list of the same
 * runtime type, cloning the elements that support ICloneable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// Binding list of flux elements: equal to another list holding equal elements in the same
    /// order; its clone holds clones of the elements that can be cloned.
    /// </summary>
    [Serializable]
    public class ModelCollection<T> : BindingList<T>, ICloneable
    {
        public ModelCollection()
        {
        }

        public ModelCollection(IEnumerable<T> items)
        {
            // A null sequence gives an empty list.
            if (items != null)
                foreach (var item in items)
                    Add(item);
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }

        public void ForEach(Action<T> action)
        {
            foreach (var item in this)
                action(item);
        }

        /// <summary>
        /// Sorts the list in place by one property of its elements (numbers compared as numbers, other values as text; stable).
        /// </summary>
        public void Sort(string propertyName)
        {
            // GetProperty finds only public properties; an unknown name, or fewer than two items,
            // leaves the list unchanged.
            var property = typeof(T).GetProperty(propertyName);
            if (property == null || Count < 2) return;
            Func<T, object> key = item =>
            {
                object value = item == null ? null : property.GetValue(item, null);
                decimal number;
                // A value whose text parses as an invariant-culture number becomes a decimal, so
                // "9" sorts before "10"; compared as text, "10" would come first.
                return value != null && decimal.TryParse(value.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number)
                    ? (object)number : value;
            };
            // Two decimals compare numerically; any other pair compares ordinally by text, a null
            // value first. OrderBy keeps equal keys in their old order.
            var sorted = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(this, key, Comparer<object>.Create((a, b) =>
                a is decimal && b is decimal ? ((decimal)a).CompareTo((decimal)b) : string.CompareOrdinal(a == null ? null : a.ToString(), b == null ? null : b.ToString()))));
            // Muting events stops a change notice for each cleared and re-added item; the saved
            // setting is restored before the single reset.
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            ClearItems();
            foreach (var item in sorted) Add(item);
            RaiseListChangedEvents = raise;
            ResetBindings();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            var other = obj as ModelCollection<T>;
            if (other == null || other.GetType() != GetType() || other.Count != Count) return false;
            for (int i = 0; i < Count; i++)
                if (!Equals(this[i], other[i])) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return Count;
        }

        public object Clone()
        {
            // Needs a public parameterless constructor on the runtime type; elements that are not
            // ICloneable are added as they are, so reference-type elements are shared with the
            // original.
            var clone = (ModelCollection<T>)Activator.CreateInstance(GetType());
            foreach (var item in this)
            {
                var cloneable = item as ICloneable;
                clone.Add(cloneable != null ? (T)cloneable.Clone() : item);
            }
            return clone;
        }
    }
}
