/*
 * Supplies the nested types that ListViewEx uses for sorting, grouping, column binding and custom
 * drawing, plus two event-argument classes and a concrete column header type. ColumnComparer
 * orders items by one column, reading either a bound row object through ColumnHeaderEx.GetValue or
 * the visible sub-item text. Nulls are placed first and the sign of the result is flipped for
 * descending order. ListViewGroupComparer and StringComparer apply the same descending flip to
 * groups and plain strings. ColumnHeaderEx resolves a named member on a row object by reflection,
 * caches the resolved getter, and maps enum values to their Description text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Runtime;
using System.Media;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using ZalsaRen.Common.Controls.Design;
using Action = System.Action;
using ZalsaRen.Common.Tools;
using ZalsaRen.Common.Win32;
#pragma warning disable 0108

namespace ZalsaRen.Common.Controls
{
    public partial class ListViewEx : ListView, ISkinable, IComparer, ISupportInitialize
    {
        #region Enum

        /// <summary>
        /// Only FullWord is referenced in the code shown here, as the default AutoGroupMode of
        /// ColumnHeaderEx.
        /// </summary>
        public enum ColumnHeaderGroupingMode
        {
            NoGrouping,
            AllowOnlySort,
            FullWord,
            FirstLetter,
            FullWordDescending, ByDelegate
        }

        public enum ColumnHeaderSizingMode
        {
            Proportional,
            Fixed
        }

        #endregion Enum

        #region Comparer

        internal partial class ColumnComparer : IComparer, System.Collections.Generic.IComparer<ListViewItem>
        {
            /// <summary>
            /// Returns a negative value when x sorts first, zero when the two are equal, and a
            /// positive value otherwise, for the column and sortOrder held by this comparer.
            /// </summary>
            public int Compare(ListViewItem x, ListViewItem y)
            {
                // With SortOrder.None every pair compares equal, so a sort keeps no particular
                // order.
                if (sortOrder == SortOrder.None)
                {
                    return 0;
                }

                int result = 0; // returned result
                // The item Text is the starting value for both sides, and it stays in use for
                // column 0 or when a sub-item is missing.
                object valueX = x.Text; // text of current item
                object valueY = y.Text; // text of comparing item

                // Binded 상태의 경우,
                if (column.IsBindingEnabled)
                {
                    // A bound column reads both values from the row objects stored in Tag; if
                    // either Tag is null, both sides keep their item Text.
                    if (x.Tag != null && y.Tag != null)
                    {
                        valueX = column.GetValue(x.Tag);
                        valueY = column.GetValue(y.Tag);
                    }
                }
                else
                {
                    // Binded 가 아닌 일반 Item의 경우,
                    // 그룹핑 Item의 정렬은 하지 않는다. -> Group에서 처리
                    if (x is ListViewItemEx && y is ListViewItemEx)
                    {
                        // An item that has a _parent is never reordered here: any pair involving
                        // one compares equal, and its placement is left to group handling.
                        if ((x as ListViewItemEx)._parent != null || (y as ListViewItemEx)._parent != null)
                        {
                            return 0;
                        }

                        if ((x as ListViewItemEx)._parent == y)
                        {
                            return 0;
                        }

                        if ((y as ListViewItemEx)._parent == x)
                        {
                            return 0;
                        }
                    }

                    // Sub-item 0 is the item text itself, so only later columns read SubItems. For
                    // example, with column.Index 2, an item with only two sub-items keeps its Text
                    // as the value.
                    if (column.Index > 0)
                    {
                        if (x.SubItems.Count > column.Index)
                        {
                            valueX = x.SubItems[column.Index].Text;
                        }

                        if (y.SubItems.Count > column.Index)
                        {
                            valueY = y.SubItems[column.Index].Text;
                        }
                    }
                }

                // DBNull.Value, as found in data rows, is handled the same way as a real null.
                bool isNullX = valueX == null || valueX == DBNull.Value;
                bool isNullY = valueY == null || valueY == DBNull.Value;

                // NULL Check
                if (isNullX || isNullY)
                {
                    if (isNullX && isNullY)
                    {
                        result = 0;
                    }
                    else
                    {
                        // A null value sorts before any non-null value. For example, x null and y
                        // "A" gives -1, and descending order then turns this into 1.
                        result = isNullX ? -1 : 1;
                    }
                }
                else
                {
                    result = CompareValues(valueX, valueY);
                }

                // The flip is applied after the null handling, so in descending order nulls end up
                // last.
                if (sortOrder == SortOrder.Descending)
                {
                    result = 0 - result;
                }

                return result;
            }

            /// <summary>
            /// Strings are compared case-insensitively, so "abc" and "ABC" give 0. Any other
            /// IComparable decides the order itself, and values that are not comparable count as
            /// equal.
            /// </summary>
            public int CompareValues(object x, object y)
            {
                if (x is string)
                {
                    // The cast assumes y is also a string whenever x is.
                    return string.Compare((string)x, (string)y, true);
                }

                IComparable comparer = x as IComparable;
                if (comparer != null)
                {
                    return comparer.CompareTo(y);
                }

                return 0;
            }
        }

        /// <summary>
        /// Orders groups by their Tag when it is comparable, and otherwise by their header text.
        /// </summary>
        internal class ListViewGroupComparer : System.Collections.Generic.IComparer<ListViewGroup>
        {
            SortOrder sortOrder;

            public ListViewGroupComparer(SortOrder order)
            {
                this.sortOrder = order;
            }

            public int Compare(ListViewGroup x, ListViewGroup y)
            {
                int result;

                IComparable comparer = x.Tag as IComparable;
                // x.Tag is used only when it implements IComparable and y.Tag is not DBNull, so
                // whether CompareTo is called depends on both groups.
                if (comparer != null && y.Tag != DBNull.Value)
                {
                    result = comparer.CompareTo(y.Tag);
                }
                else
                {
                    // The header fallback ignores case, so the groups "a" and "A" compare equal.
                    result = string.Compare(x.Header, y.Header, true);
                }

                if (sortOrder == SortOrder.Descending)
                {
                    result = 0 - result;
                }

                return result;
            }
        }

        /// <summary>
        /// Compares with culture-sensitive, case-sensitive string.Compare and reverses the result
        /// for descending order.
        /// </summary>
        internal class StringComparer : System.Collections.Generic.IComparer<string>
        {
            SortOrder sortOrder;

            public StringComparer(SortOrder order)
            {
                this.sortOrder = order;
            }

            /// <summary>
            /// Because the method is an explicit interface implementation, it can only be called
            /// through an IComparer&lt;string&gt; reference, for example when passed to a sort.
            /// </summary>
            int System.Collections.Generic.IComparer<string>.Compare(string x, string y)
            {
                int result = string.Compare(x, y);

                if (sortOrder == SortOrder.Descending)
                {
                    result = 0 - result;
                }

                return result;
            }
        }

        #endregion Comparer

        #region Delegates

        private delegate void DisposeInvoker(bool disposing);

        public delegate void DrawListViewGroupEventHandler(object sender, DrawListViewGroupEventArgs e);

        public delegate void ItemCallbackEventHandler(object sender, ListViewItemEx item);

        /// <summary>
        /// The validator returns a pass or fail result and can write its messages back through the
        /// ref errorList.
        /// </summary>
        public delegate bool OnValidateRow(object row, ref string errorList);

        /// <summary>
        /// Setting Cancel to true through the ref parameter lets a handler stop the row from being
        /// added.
        /// </summary>
        public delegate void RowAddingEventHandler(object row, ref bool Cancel);

        public delegate void SelectedIndexChangingEventHandler(object sender, SelectedIndexChangingEventArgs e);

        public delegate void SubItemCallbackEventHandler(object sender, ListViewEx.SubItemEventArgs e);

        #endregion Delegates

        #region EmbeddedControl

        /// <summary>
        /// Ties a hosted control to a cell by column and row, together with its dock style and its
        /// ListViewItem.
        /// </summary>
        private struct EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
            public DockStyle Dock;
            public ListViewItem Item;
        }

        #endregion EmbeddedControl

        #region ColumnHeaderEx
        public delegate string CreateGroupEventHandler(ListViewItem lvi, ColumnHeader column);

        /// <summary>
        /// A column header that adds a display Format, grouping and sizing modes, and optional
        /// binding to a member of each row object.
        /// </summary>
        public class ColumnHeaderEx : ColumnHeader, IEditableFormat
        {
            /// <summary>
            /// Built lazily from the first value passed to GetEnumDescription and reused for every
            /// later call.
            /// </summary>
            Dictionary<object, string> _bindedEnumCache;

            /// <summary>
            /// Starts at -1 and is assigned only from inside this assembly.
            /// </summary>
            internal double Proportion = -1;
            private string _format = "";
            private ColumnHeaderGroupingMode _autoGroupMode = ColumnHeaderGroupingMode.FullWord;
            private ColumnHeaderSizingMode _sizingMode = ColumnHeaderSizingMode.Proportional;

            // --------------------------------------------------------------------------
            // Own Property
            // --------------------------------------------------------------------------

            private string _bindingMember = "";
            /// <summary>
            /// Cached getter of the bound property; it is reused only while its declaring type
            /// matches the runtime type of the row.
            /// </summary>
            private MethodInfo _bindingMethod = null;

            // --------------------------------------------------------------------------
            // Contructor

            public ColumnHeaderEx()
            {
            }

            // --------------------------------------------------------------------------
            // Own Property

            [Category("Data"),
            DefaultValue(""),
            EditorBrowsable(EditorBrowsableState.Advanced),
            Editor(typeof(FormatStringEditor), typeof(UITypeEditor))]
            public string Format
            {
                get
                {
                    return _format;
                }
                set
                {
                    _format = value;
                }
            }

            [Category("Behavior"),
            DefaultValue(ColumnHeaderGroupingMode.FullWord)]
            public ColumnHeaderGroupingMode AutoGroupMode
            {
                get
                {
                    return _autoGroupMode;
                }
                set
                {
                    _autoGroupMode = value;
                }
            }

            [Category("Behavior"),
            DefaultValue(ColumnHeaderSizingMode.Proportional)]
            public ColumnHeaderSizingMode SizingMode
            {
                get
                {
                    return _sizingMode;
                }
                set
                {
                    _sizingMode = value;
                }
            }

            // --------------------------------------------------------------------------

            [Editor(typeof(DataPropertyNameEditor), typeof(UITypeEditor))]
            [Category("Data"), Browsable(true), DefaultValue("")]
            public string BindingMember
            {
                get
                {
                    return _bindingMember;
                }
                set
                {
                    if (_bindingMember != value)
                    {
                        // While the header still shows the text "ColumnHeader", the member name
                        // becomes its caption; a caption set by hand is left alone.
                        if (this.Text == "ColumnHeader")
                            this.Text = value;

                        _bindingMember = value;
                    }
                }
            }
            /// <summary>
            /// True only for a non-null, non-empty member name. ColumnComparer checks this to
            /// choose between bound values and sub-item text.
            /// </summary>
            public bool IsBindingEnabled
            {
                get
                {
                    return (_bindingMember != null) && _bindingMember.Length > 0;
                }
            }

            // --------------------------------------------------------------------------

            public object GetValue(object row)
            {
                // Remains null when the member cannot be found or invoked, so callers get null
                // instead of an exception in that case.
                object value = null;

                if (_bindingMember != null)
                {
                    string propertyName = _bindingMember;

                    object subject = row;

                    // The cache is refreshed whenever the row type changes. A getter taken from a
                    // different type cannot be invoked on this row.
                    if (_bindingMethod == null || (_bindingMethod != null && _bindingMethod.DeclaringType != row.GetType()))
                    {
                        PropertyInfo pInfo = row.GetType().GetProperty(_bindingMember, BindingFlags.Public |
                                                                                           BindingFlags.NonPublic |
                                                                                           BindingFlags.Instance |
                                                                                           BindingFlags.GetProperty);

                        // GetGetMethod() without arguments returns only a public getter, so a
                        // non-public property leaves _bindingMethod null and falls through to the
                        // InvokeMember path below.
                        if (pInfo != null)
                            _bindingMethod = pInfo.GetGetMethod();
                        else
                            _bindingMethod = null;
                    }

                    // The slower reflection path can reach fields, non-public properties, methods
                    // and explicitly implemented interface members.
                    if (_bindingMethod == null)
                    {
                        try
                        {
                            BindingFlags flags = BindingFlags.Public |
                                                 BindingFlags.NonPublic |
                                                 BindingFlags.GetField |
                                                 BindingFlags.GetProperty |
                                                 BindingFlags.InvokeMethod |
                                                 BindingFlags.Instance;

                            // The flags cover fields, properties and parameterless methods under
                            // the same name.
                            MemberInfo[] members = subject.GetType().GetMember(propertyName, flags);

                            if (members.Length == 0)
                            {
                                // A member that is implemented explicitly does not appear on the
                                // class, so each interface is searched in turn.
                                Type[] interfaces = subject.GetType().GetInterfaces();

                                foreach (Type t in interfaces)
                                {
                                    members = t.GetMember(propertyName, flags);

                                    // Only an interface that declares exactly one member with the
                                    // name is used, and the first such interface wins.
                                    if (members.Length == 1)
                                    {
                                        value = t.InvokeMember(propertyName, flags, null, subject, null);
                                        break;
                                    }
                                }
                            }
                            else
                                value = subject.GetType().InvokeMember(propertyName, flags, null, subject, null);
                        }
                        catch (MissingMethodException)
                        {
                            string s = string.Format("Cannot invoke '{0}' on a {1}", propertyName, subject.GetType());
                        }
                    }
                    else
                        value = _bindingMethod.Invoke(row, null);
                }

                // This is the value used for the bound-column sorting in ColumnComparer.
                return value;
            }

            // --------------------------------------------------------------------------

            private static Dictionary<Object, string> GetEnumDescriptionList(Type enumType)
            {
                // Maps each enum value that has a DescriptionAttribute to its description text;
                // members without one are left out.
                Dictionary<Object, string> result = new Dictionary<Object, string>();

                FieldInfo[] items = enumType.GetFields();
                foreach (FieldInfo fieldInfo in items)
                {
                    // The members of an enum are its static fields; the instance field that holds
                    // the underlying value is skipped.
                    if (fieldInfo.IsStatic)
                    {
                        object[] attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);

                        if (attrs.Length > 0)
                        {
                            // For a static field the argument to GetValue is ignored, and the key
                            // is the boxed enum value.
                            object key = fieldInfo.GetValue(enumType);

                            DescriptionAttribute first = (DescriptionAttribute)attrs[0];
                            string value = first.Description;

                            // Two described members that share one value would make Add throw on
                            // the repeated key.
                            result.Add(key, value);
                        }
                    }
                }

                return result;
            }

            /// <summary>
            /// Returns the Description text of an enum value, or its ToString() result when the
            /// value has none.
            /// </summary>
            public string GetEnumDescription(object source)
            {
                // The cache is built from the type of the first value passed in, and later calls
                // reuse that same map.
                if (_bindedEnumCache == null)
                {
                    _bindedEnumCache = GetEnumDescriptionList(source.GetType());
                }

                // Boxed enum keys match only when both their type and their value are equal, so a
                // value of another enum type misses here.
                if (_bindedEnumCache != null && _bindedEnumCache.ContainsKey(source))
                {
                    return _bindedEnumCache[source];
                }

                // For example, a value with no DescriptionAttribute returns its member name
                // through ToString().
                return source.ToString();
            }
        }

        #endregion ColumnHeaderEx

        #region ColumnHeaderExCollectionEditor

        /// <summary>
        /// Makes the designer's collection editor create ListViewExColumnHeader entries when
        /// columns are added.
        /// </summary>
        internal class ColumnHeaderExCollectionEditor : CollectionEditor
        {
            public ColumnHeaderExCollectionEditor(Type t) : base(t)
            {
            }

            /// <summary>
            /// The designer creates new entries of the concrete ListViewExColumnHeader subclass,
            /// not the nested ColumnHeaderEx type.
            /// </summary>
            protected override Type CreateCollectionItemType()
            {
                return typeof(ListViewExColumnHeader);
            }
        }

        #endregion ColumnHeaderExCollectionEditor
    }

    /// <summary>
    /// Carries the graphics surface, bounds, group and state flags for drawing one group header.
    /// Everything except Handled is fixed when the object is constructed.
    /// </summary>
    public class DrawListViewGroupEventArgs : EventArgs
    {
        private Graphics _Graphics;
        private Rectangle _Bounds;
        private ListViewGroup _Group;

        private bool _IsGroupCollapsible;
        private bool _IsGroupCollapsed;
        private bool _IsGroupSelected;
        private bool _IsGroupActive;
        private bool _IsGroupHighlight;

        /// <summary>
        /// Handled is the only value a handler can change after construction.
        /// </summary>
        private bool _Handled;

        public DrawListViewGroupEventArgs(Graphics graphics, ListViewGroup group, Rectangle bounds,
            bool isCollapsible, bool isCollapsed, bool isSelected, bool isActive, bool isHighlight)
        {
            Graphics = graphics;
            Bounds = bounds;
            Group = group;

            IsGroupCollapsible = isCollapsible;
            IsGroupCollapsed = isCollapsed;
            IsGroupSelected = isSelected;
            IsGroupActive = isActive;
            IsGroupHighlight = isHighlight;

            // A new instance always starts as not handled.
            Handled = false;
        }

        public Graphics Graphics
        {
            get { return _Graphics; }
            private set
            {
                _Graphics = value;
            }
        }

        public Rectangle Bounds
        {
            get { return _Bounds; }
            private set
            {
                _Bounds = value;
            }
        }

        public ListViewGroup Group
        {
            get
            {
                return _Group;
            }
            private set
            {
                _Group = value;
            }
        }

        public bool IsGroupCollapsible
        {
            get { return _IsGroupCollapsible; }
            private set
            {
                _IsGroupCollapsible = value;
            }
        }

        public bool IsGroupCollapsed
        {
            get { return _IsGroupCollapsed; }
            private set
            {
                _IsGroupCollapsed = value;
            }
        }

        public bool IsGroupSelected
        {
            get { return _IsGroupSelected; }
            private set
            {
                _IsGroupSelected = value;
            }
        }

        public bool IsGroupActive
        {
            get { return _IsGroupActive; }
            private set
            {
                _IsGroupActive = value;
            }
        }

        public bool IsGroupHighlight
        {
            get { return _IsGroupHighlight; }
            private set
            {
                _IsGroupHighlight = value;
            }
        }

        public bool Handled
        {
            get
            {
                return _Handled;
            }
            set
            {
                _Handled = value;
            }
        }

    }

    /// <summary>
    /// Describes a pending selection change of one row. It inherits Cancel, so a handler can stop
    /// the change.
    /// </summary>
    public class SelectedIndexChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public int Index { get; private set; }

        /// <summary>
        /// NewValue is the requested state and CurrentValue is the state the row has now.
        /// </summary>
        public bool NewValue { get; private set; }
        public bool CurrentValue { get; private set; }

        public object Value { get; private set; }

        public SelectedIndexChangingEventArgs(int index, object value, bool newValue, bool currentValue)
        {
            Index = index;

            Value = value;
            NewValue = newValue;
            CurrentValue = currentValue;
        }

        /// <summary>
        /// For example, index 3 changing from unselected to selected prints "Index=3,
        /// NewValue=True, CurrentValue=False".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Index={0}, NewValue={1}, CurrentValue={2}", Index, NewValue, CurrentValue);
        }
    }

    /// <summary>
    /// An empty public subclass, so the collection editor has a top-level type to create.
    /// </summary>
    public class ListViewExColumnHeader : ListViewEx.ColumnHeaderEx
    {
    }

}
