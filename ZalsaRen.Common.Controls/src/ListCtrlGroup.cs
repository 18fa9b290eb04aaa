using System;
using System.ComponentModel;
using System.Collections;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Represents a group of <see cref="ListCtrlItem"/>s within a
    /// <see cref="ListCtrl"/>.
    /// </summary>
    [DefaultProperty("Header")]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public sealed class ListCtrlGroup {
        private string header;
        private ListCtrl.ListCtrlItems items;
        private ListCtrl listCtrl;
        private object userData;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListCtrl ListCtrl {
            get { return listCtrl; }
            // Changing the owner also moves the group's Items to the same control. Nothing happens
            // when the value is unchanged.
            internal set {
                if (listCtrl != value) {
                    listCtrl = value;
                    Items.ListCtrl = value;
                }
            }
        }

        public ListCtrlGroup() { }

        public ListCtrlGroup(string header){
            this.header = header;
        }

        public override string ToString() {
            return Header;
        }

        [Browsable(false)]
        public ListCtrl.ListCtrlItems Items {
            get {
                // Created with the current owner, which may be null. The ListCtrl setter updates
                // it on attach.
                if (items == null)
                    items = new ListCtrl.ListCtrlItems(ListCtrl);
                return items;
            }
        }


        [Category("Appearance")]
        public string Header {
            // Never returns null. A group with no header shows and prints as an empty string.
            get { if(header != null) return header; else return ""; }

            set {
                if (header != value) {
                    header = value;

                    // Repaints only when attached. A detached group just stores the new header.
                    if (listCtrl != null)
                        listCtrl.Invalidate();
                }
            }
        }

        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(null)]
        [Category("Data")]
        [Localizable(false)]
        [Bindable(true)]
        public object Tag {
            get { return userData; }
            set { userData = value; }
        }
    }

    /// <summary>
    /// Represents the collection of all groups in a
    /// <see cref="ListCtrl"/>.
    /// </summary>
    [ListBindable(false)]
    public class ListCtrlGroupCollection 
            : IList {
        /// <summary>
        /// Backing list created lazily by the List property. It is ordered by insertion position.
        /// </summary>
        ArrayList _list;
        ListCtrl _listCtrl;

        internal ListCtrlGroupCollection(ListCtrl listView) {
            _listCtrl = listView;
        }

        /// <summary>
        /// Adds a new group to the <see cref="ListCtrlGroupCollection"/> and
        /// returns its index.
        /// </summary>
        /// <param name="group">The value of the group to be added to the
        /// <see cref="ListCtrlGroup"/>. If the group already exists in the
        /// collection, it is not added again and this method returns -1.</param>
        /// <returns>The index of the new group in this <see cref="ListCtrlGroupCollection"/>.
        /// </returns>
        public int Add(ListCtrlGroup group) {
            // ListCtrlGroup does not override Equals, so this is a reference check. The same
            // instance is never stored twice.
            if (Contains(group))
                return -1;

            // Runs before the group is attached or stored, so a group holding items from another
            // ListCtrl is rejected unchanged, with an ArgumentException.
            CheckListCtrlItems(group);

            // The owner is set before the group becomes visible in the list, so its Items are
            // already attached when it is painted.
            group.ListCtrl = _listCtrl;

            int i = List.Add(group);
            // No repaint before the window exists. The first paint will show the groups anyway.
            if (_listCtrl.IsHandleCreated)
                _listCtrl.Invalidate();
            return i;
        }

        /// <summary>
        /// Adds the elements of a <see cref="ListCtrlGroup"/> array to the
        /// end of the <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        /// <param name="groups">The array of <see cref="ListCtrlGroup"/>s to
        /// add.</param>
        public void AddRange(ListCtrlGroup[] groups) {
            // Duplicates are skipped without notice. If one group throws, the groups before it
            // stay added.
            for(int i = 0; i < groups.Length; i++){
                Add(groups[i]);
            }
        }			
        /// <summary>
        /// Adds the elements of a <see cref="ListCtrlGroupCollection"/> to the
        /// end of the <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        /// <param name="groups">The <see cref="ListCtrlGroupCollection"/> to
        /// add.
        /// </param>
        public void AddRange(ListCtrlGroupCollection groups) {
            // Passing this collection to itself adds nothing, because every group is already
            // contained.
            for(int i = 0; i < groups.Count; i++){
                Add(groups[i]);
            }
        }

        private void CheckListCtrlItems(ListCtrlGroup group) {
            for (int i = 0; i < group.Items.Count; i++) {
                ListCtrlItem item = group.Items[i];
                if (item.ListCtrl != null && item.ListCtrl != _listCtrl)
                    throw new ArgumentException("OnlyOneControl");
            }
        }

        /// <summary>
        /// Removes all groups in the <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        public void Clear() {
            List.Clear();
            _listCtrl.Invalidate();
        }

        /// <summary>
        /// Determines if the <see cref="ListCtrlGroupCollection"/> contains the
        /// specified <see cref="ListCtrlGroup"/>.
        /// </summary>
        /// <param name="value">The <see cref="ListCtrlGroup"/> to search for.
        /// </param>
        /// <returns>
        /// <b>true</b> if the <see cref="ListCtrlGroup"/> is contained in the
        /// collection, otherwise <b>false</b>.
        /// </returns>
        public bool Contains(ListCtrlGroup value) {
            return List.Contains(value);
        }

        /// <summary>
        /// Copies the <see cref="ListCtrlGroupCollection"/> to an <see cref="Array"/>,
        /// starting at a particular <see cref="Array"/> index.
        /// </summary>
        /// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of
        /// the elements copied from the <see cref="ListCtrlGroupCollection"/>.</param>
        /// <param name="index">The zero-based index in <i>array</i> at which copying begins.
        /// </param>
        public void CopyTo(Array array, int index) {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the
        /// <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        /// <returns>An <see cref="IEnumerator"/> for the
        /// <see cref="ListCtrlGroupCollection"/>.
        /// </returns>
        public IEnumerator GetEnumerator() {
            return List.GetEnumerator();
        }

        /// <summary>
        /// Retrieves the index of a specified <see cref="ListCtrlGroup"/>
        /// object in the collection.
        /// </summary>
        /// <param name="value">The <see cref="ListCtrlGroup"/> whose indexis
        /// being retrieved.</param>
        /// <returns>
        /// A zero-based integer index value that represents the position which
        /// the <see cref="ListCtrlGroup"/> occupies in the
        /// <see cref="ListCtrlGroupCollection"/>, or -1 if the
        /// <i>value</i> is not found in the collection.
        /// </returns>
        public int IndexOf(ListCtrlGroup value) {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Inserts a new <see cref="ListCtrlGroup"/> object at the specified
        /// index in the <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        /// <param name="index">The zero-based index at which <i>value</i> 
        /// is inserted.</param>
        /// <param name="group">The <see cref="ListCtrlGroup"/> to insert into the
        /// collection.</param>
        public void Insert(int index, ListCtrlGroup group) {
            // A group already present is ignored without notice, and no index is returned to tell
            // the caller.
            if (!Contains(group)) {
                group.ListCtrl = _listCtrl;

                List.Insert(index, group);
                if (_listCtrl.IsHandleCreated)
                    _listCtrl.Invalidate();
            }
        }

        /// <summary>
        /// Removes a <see cref="ListCtrlGroup"/> from the
        /// <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        /// <param name="group">The <see cref="ListCtrlGroup"/> object to remove from the
        /// <see cref="ListCtrlGroupCollection"/>.</param>
        public void Remove(ListCtrlGroup group) {
            // Clearing the owner also detaches the group's Items collection.
            group.ListCtrl = null;

            List.Remove(group);
            if (_listCtrl.IsHandleCreated)
                _listCtrl.Invalidate();
        }

        /// <summary>
        /// Removes the <see cref="ListCtrlGroup"/> at the specified index from
        /// the <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        /// <param name="index">The zero-based index of the
        /// <see cref="ListCtrlGroup"/> object to remove.
        /// </param>
        public void RemoveAt(int index) {
            // An out-of-range index throws from the list indexer before anything is detached.
            this.Remove(this[index]);
        }

        int IList.Add(object value) {
            // Non-group values are rejected with an exception here, while Insert and Remove below
            // silently ignore them.
            if (!(value is ListCtrlGroup))
                throw new ArgumentException("value");

            return Add((ListCtrlGroup)value);
        }

        bool IList.Contains(object value) {
            return (value is ListCtrlGroup) && Contains((ListCtrlGroup)value);
        }

        int IList.IndexOf(object value) {
            if (value is ListCtrlGroup)
                return IndexOf((ListCtrlGroup)value);

            return -1;
        }

        void IList.Insert(int index, object value) {
            if (value is ListCtrlGroup)
                Insert(index, (ListCtrlGroup)value);
        }

        void IList.Remove(object value) {
            if (value is ListCtrlGroup)
                Remove((ListCtrlGroup)value);
        }

                /// <summary>
        /// Gets the number of group in the <see cref="ListCtrlGroupCollection"/>.
        /// </summary>
        public int Count {
            get { return List.Count; }
        }

        /// <summary>
        /// Gets or sets the <see cref="ListCtrlGroup"/> at the specified index.
        /// </summary>
        public ListCtrlGroup this[int index] {
            get { return (ListCtrlGroup)List[index]; }
            set {
                // A group already anywhere in the collection is ignored, even at the same index,
                // so no group appears twice.
                if (!List.Contains(value)) {
                    List[index] = value;
                }
            }
        }

        ArrayList List {
            get {
                if (_list == null)
                    _list = new ArrayList();

                return _list;
            }
        }

        /* IList interface */

        bool ICollection.IsSynchronized {
            get { return true; }
        }

        object ICollection.SyncRoot {
            get { return this; }
        }

        bool IList.IsFixedSize {
            get { return false; }
        }

        bool IList.IsReadOnly {
            get { return false; } 
        }

        object IList.this[int index] {
            get { return this[index]; }
            set {
                // Non-group values are ignored rather than rejected.
                if (value is ListCtrlGroup) {
                    this[index] = (ListCtrlGroup)value;
                }
            }
        }
    }
}
