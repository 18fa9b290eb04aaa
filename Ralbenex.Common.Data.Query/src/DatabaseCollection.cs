using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// A bindable list of the items that a criteria selects. Items removed from a loaded list are
    /// kept apart and deleted on Save; CancelEdit puts back the list as it was loaded or saved.
    /// </summary>
    public class DatabaseCollection<T> : BindingList<T>, ISavableObject, ICollection<T>
        where T : DatabaseItem
    {
        /// <summary>
        /// The items as of the last load, save or ApplyEdit.
        /// </summary>
        protected List<T> _originalCollection = new List<T>();
        private List<T> _removed = new List<T>();
        private DatabaseCriteria _criteria;
        private bool _isDirty = false;

        public DatabaseCollection()
        {
        }

        public DatabaseCriteria Criteria
        {
            get { return _criteria; }
        }

        private static T CreateItem()
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        #region loading

        /// <summary>
        /// Replaces the content with the items the criteria selects. OnObjectCreated may swap each
        /// item, BuildLinkedObject reads its joined record from the same row and OnAddingItem may
        /// refuse it.
        /// </summary>
        public bool Open(DatabaseCriteria criteria)
        {
            _criteria = criteria ?? DatabaseCriteria.Default;
            T prototype = CreateItem();
            prototype.Criteria = _criteria;
            IDatabaseCollectionExtender extender = this as IDatabaseCollectionExtender;
            string join = extender != null ? extender.DBJoin(_criteria) : null;
            DatabaseItem linked = extender != null ? extender.CreateEmptyJoinedItem() : null;
            if (linked != null && linked.Connection == null)
                linked.Connection = prototype.Connection;

            List<T> loaded = new List<T>();
            bool done = prototype.Execute(command =>
            {
                command.CommandText = prototype.BuildSelect(_criteria, join, linked, false, command);
                SQLQueryLogger.WriteLine(command.CommandText);
                using (IDataReader rd = command.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        T item = CreateItem();
                        item.Criteria = _criteria;
                        if (item.Connection == null)
                            item.Connection = prototype.Connection;
                        item.Read(rd);
                        OnObjectCreated(ref item);
                        if (item == null)
                            continue;
                        BuildLinkedObject(item, rd);
                        if (OnAddingItem(item))
                            loaded.Add(item);
                    }
                }
            });
            if (!done)
                return false;

            Items.Clear();
            foreach (T item in loaded)
                Items.Add(item);
            _removed.Clear();
            IsFetchIncomplete = _criteria.MaximumFetchRows > 0 && loaded.Count >= _criteria.MaximumFetchRows;
            OnApplyEdit();
            ResetBindings();
            return true;
        }

        /// <summary>
        /// True when the last Open stopped at the criteria's MaximumFetchRows, so more rows may match.
        /// </summary>
        public bool IsFetchIncomplete { get; protected set; }

        /// <summary>
        /// Number of rows that the criteria selects, without loading them.
        /// </summary>
        public int SelectCount(DatabaseCriteria criteria)
        {
            criteria = criteria ?? DatabaseCriteria.Default;
            T prototype = CreateItem();
            prototype.Criteria = criteria;
            IDatabaseCollectionExtender extender = this as IDatabaseCollectionExtender;
            string join = extender != null ? extender.DBJoin(criteria) : null;
            int count = 0;
            prototype.Execute(command =>
            {
                command.CommandText = prototype.BuildSelect(criteria, join, null, true, command);
                SQLQueryLogger.WriteLine(command.CommandText);
                count = Convert.ToInt32(command.ExecuteScalar());
            });
            return count;
        }

        protected virtual bool OnAddingItem(T obj)
        {
            return true;
        }

        protected virtual void OnObjectCreated(ref T source)
        {
        }

        protected internal virtual void BuildLinkedObject(T source, IDataReader rd)
        {
        }

        #endregion

        #region edition

        public virtual new void Add(T item)
        {
            base.Add(item);
        }

        /// <summary>
        /// An item added through IList&lt;T&gt; or ICollection&lt;T&gt; goes through Add too, so a
        /// linked list makes its link.
        /// </summary>
        void ICollection<T>.Add(T item)
        {
            Add(item);
        }

        public virtual new bool Remove(T item)
        {
            if (InternalRemove(item))
            {
                MarkDirty();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the item out of the list; a saved item is kept to be deleted on Save.
        /// </summary>
        protected bool InternalRemove(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
                return false;
            RemoveItem(index);
            return true;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _removed.Remove(item);
            if (item != null)
                item.IsMarkedForDeletion = false;
            MarkDirty();
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            if (item != null && !item.IsNew() && !_removed.Contains(item))
            {
                item.IsMarkedForDeletion = true;
                _removed.Add(item);
            }
            MarkDirty();
        }

        protected override void ClearItems()
        {
            foreach (T item in Items)
            {
                if (item != null && !item.IsNew() && !_removed.Contains(item))
                {
                    item.IsMarkedForDeletion = true;
                    _removed.Add(item);
                }
            }
            base.ClearItems();
            MarkDirty();
        }

        public void MarkDirty()
        {
            _isDirty = true;
        }

        /// <summary>
        /// Takes the list as it stands as the loaded one, without saving.
        /// </summary>
        public void MarkClean()
        {
            OnApplyEdit();
        }

        public virtual bool IsDirty()
        {
            if (_isDirty || _removed.Count > 0)
                return true;
            foreach (T item in Items)
                if (item != null && item.IsDirty())
                    return true;
            return false;
        }

        /// <summary>
        /// Deletes the removed items, saves the dirty ones, then takes the list as saved.
        /// </summary>
        public virtual bool Save()
        {
            foreach (T item in _removed.ToArray())
            {
                if (!item.Delete())
                    return false;
                _removed.Remove(item);
            }
            foreach (T item in Items)
            {
                if (item != null && item.IsDirty() && !item.Save())
                    return false;
            }
            OnApplyEdit();
            return true;
        }

        /// <summary>
        /// Deletes every item of the list from the database.
        /// </summary>
        public virtual bool Delete()
        {
            ClearItems();
            return Save();
        }

        public void ApplyEdit()
        {
            OnApplyEdit();
        }

        public void CancelEdit()
        {
            OnCancel();
        }

        protected virtual void OnApplyEdit()
        {
            _originalCollection = new List<T>(Items);
            foreach (T item in Items)
                if (item != null)
                    item.ApplyEdit();
            _isDirty = false;
        }

        protected virtual void OnCancel()
        {
            Items.Clear();
            foreach (T item in _originalCollection)
            {
                item.CancelEdit();
                Items.Add(item);
            }
            foreach (T item in _removed)
                item.IsMarkedForDeletion = false;
            _removed.Clear();
            _isDirty = false;
            ResetBindings();
        }

        #endregion

        #region helpers

        /// <summary>
        /// Sorts the list in place on the value the selector gives for each item.
        /// </summary>
        public void Sort(Function<T, object> selector, ListSortDirection direction)
        {
            List<T> list = new List<T>(Items);
            Comparison<T> comparison = (a, b) => System.Collections.Comparer.Default.Compare(selector(a), selector(b));
            list.Sort(direction == ListSortDirection.Ascending ? comparison : (a, b) => comparison(b, a));
            Items.Clear();
            foreach (T item in list)
                Items.Add(item);
            ResetBindings();
        }

        /// <summary>
        /// Sorts the list in place; the first comparer that tells two items apart decides.
        /// </summary>
        public void Sort(params IComparer<T>[] comparers)
        {
            List<T> list = new List<T>(Items);
            list.Sort((a, b) =>
            {
                foreach (IComparer<T> c in comparers)
                {
                    int r = c.Compare(a, b);
                    if (r != 0)
                        return r;
                }
                return 0;
            });
            Items.Clear();
            foreach (T item in list)
                Items.Add(item);
            ResetBindings();
        }

        /// <summary>
        /// A table with one column for each public readable property of a simple type.
        /// </summary>
        public DataTable ToDataTable()
        {
            DataTable table = new DataTable(typeof(T).Name);
            List<PropertyInfo> properties = new List<PropertyInfo>();
            foreach (PropertyInfo pi in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                if (pi.CanRead && pi.GetIndexParameters().Length == 0 && (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)))
                {
                    properties.Add(pi);
                    table.Columns.Add(pi.Name, type);
                }
            }
            foreach (T item in Items)
            {
                DataRow row = table.NewRow();
                foreach (PropertyInfo pi in properties)
                    row[pi.Name] = pi.GetValue(item, null) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        #endregion
    }
}
