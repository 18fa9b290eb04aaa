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
