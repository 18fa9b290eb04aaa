/*
 * Extends a list view item with extra state for custom drawing and for a tree-like hierarchy:
 * colour, draw modes, add-on text, validity and image-shadowing flags, plus indent level, parent
 * link and expanded flag. Children go into a lazily created collection whose Add links each child
 * to its parent and sets its indent one deeper. IsLastSibling uses that parent link to compare the
 * item with the last of its siblings. Clone carries the colour, draw modes, add-on text and indent
 * level over to the base clone.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
    public class ListViewItemEx : ListViewItem
    {



        #region PUBLIC CLASS

        /// <summary>
        /// Sub item that stores an image index next to its text; the index is only held here and
        /// defaults to -1 unless a constructor or the property sets it.
        /// </summary>
        public class ListViewSubItemEx : ListViewItem.ListViewSubItem
        {
            private int _imageIndex = -1;

            public ListViewSubItemEx()
            { }

            public ListViewSubItemEx(string text)
            {
                this.Text = text;
            }

            public ListViewSubItemEx(string text, int imageIndex)
            {
                this.Text = text;
                this._imageIndex = imageIndex;
            }

            /// <summary>
            /// Passes the owning item to the base sub item, unlike the public constructors, which
            /// leave the owner unset.
            /// </summary>
            internal ListViewSubItemEx(ListViewItem owner, string text)
                :
                base(owner, text)
            { }


            [DefaultValue(-1)]
            public int ImageIndex
            {
                set
                {
                    this._imageIndex = value;
                }
                get
                {
                    return this._imageIndex;
                }
            }

        }


        /// <summary>
        /// Add here hides List.Add rather than overriding it, so only calls made through this type
        /// set parent and indent; Insert, AddRange or a call through a List&lt;ListViewItemEx&gt;
        /// reference store the item unchanged.
        /// </summary>
        public class ChildListViewItemCollection : List<ListViewItemEx>
        {

            ListViewItemEx _parent;

            public ChildListViewItemCollection(ListViewItemEx parent)
            {
                this._parent = parent;
            }


            public void Add(ListViewItemEx item)
            {
                // Indent is fixed when the item is added: a root at level 0 gives its child level
                // 1 and a grandchild level 2; later changes to the parent's level do not reach
                // children already added.
                item._indentlevel = this._parent._indentlevel + 1;
                item._parent = this._parent;
                base.Add(item);
            }

            public void Add(string text)
            {
                ListViewItemEx item = new ListViewItemEx(text);
                this.Add(item);
            }


            public void Add(string text, int imageIndex)
            {
                ListViewItemEx item = new ListViewItemEx(text, imageIndex);
                this.Add(item);
            }
        }



        #endregion


        #region OVERRIDE

        public override object Clone()
        {
            // Only the fields below are copied by this method; the parent link, child collection,
            // expanded flag, validity, the force flag and image shadowing are not set here.
            ListViewItemEx clone = base.Clone() as ListViewItemEx;

            clone._color = this._color;
            clone._drawMode = this._drawMode;
            clone.addontext = this.addontext;
            clone._indentlevel = this._indentlevel;
            clone._indexDrawMode = this._indexDrawMode;
            return clone;
        }


        #endregion

        #region INTERNALS

        /// <summary>
        /// Nesting depth for drawing, 0 for an item added directly rather than through a parent's
        /// ChildItems.
        /// </summary>
        internal int _indentlevel = 0;
        internal ListViewItemEx _parent;
        internal bool _expanded = false;
        internal ChildListViewItemCollection _childs;

        #endregion
        #region PRIVATE FIELD

        private ListViewItemExDrawMode _drawMode = ListViewItemExDrawMode.Normal;
        private int _indexDrawMode = 0;
        private bool _forceSubItemColorAndFont = false;

        #endregion
        #region PRIVATES

        private Color _color = Color.Black;


        private bool isValid = true;
        private string addontext = string.Empty;
        bool enableImageShadowing = true;

        #endregion
        #region GENERATE

        public ListViewItemEx() : base() { }

        public ListViewItemEx(ListViewItem.ListViewSubItem[] subItems,
            int imageindex) : base(subItems, imageindex) { }

        public ListViewItemEx(string text) : base(text) { }

        public ListViewItemEx(string text, int imageIndex) : base(text, imageIndex) { }

        #endregion

        #region OWN

        public bool IsExpanded()
        {
            return _expanded;
        }

        internal bool IsLastSibling()
        {
            // A child is last when it is the final entry in its parent's collection.
            if (_parent != null && _parent._childs != null && _parent._childs.Count > 0)
                return _parent._childs[_parent._childs.Count - 1] == this;
            // An item without a parent is compared with the last item in the owning ListView; a
            // detached item, or a parent with an empty collection, yields false.
            if (_parent == null && this.ListView != null && this.ListView.Items != null && this.ListView.Items.Count > 0)
                return this.ListView.Items[this.ListView.Items.Count - 1] == this;
            return false;
        }

        public ChildListViewItemCollection ChildItems
        {
            get
            {
                // Created on first access, so _childs stays null for items whose ChildItems was
                // never read, which IsLastSibling checks before use.
                if (_childs == null)
                    _childs = new ChildListViewItemCollection(this);
                return _childs;
            }
        }

        public void SetItemError(string errorList)
        {
            this.ImageIndex = 61;

            // Red makes IsColored report true for this item.
            this.Color = Color.Red;
            this.ToolTipText = errorList;
        }
        #endregion

        #region PROPERTY

        [DefaultValue(ListViewItemExDrawMode.Normal)]
        public ListViewItemExDrawMode DrawMode
        {
            get { return _drawMode; }
            set
            {
                _drawMode = value;
            }
        }

        [Browsable(false)]
        internal int IndexDrawMode
        {
            get { return _indexDrawMode; }
            set
            {
                _indexDrawMode = value;
            }
        }

        public bool ForceSubItemColorAndFont
        {
            get { return _forceSubItemColorAndFont; }
            set
            {
                _forceSubItemColorAndFont = value;
            }
        }

        [DefaultValue(typeof(Color), "Black")]
        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
            }
        }

        public bool IsColored
        {
            // True for any colour other than Black, e.g. Red after SetItemError; Black is also the
            // field's initial value.
            get { return _color != Color.Black; }
        }

        [Browsable(false)]
        [DefaultValue(true)]
        public bool IsValid
        {
            get { return isValid; }
            set
            {
                isValid = value;
            }
        }

        [DefaultValue("")]
        public string AddOnText
        {
            get
            {
                return addontext;
            }
            set
            {
                addontext = value;
            }
        }

        [DefaultValue(true)]
        public bool EnableImageShadowing
        {
            get { return enableImageShadowing; }
            set
            {
                enableImageShadowing = value;
            }
        }
        #endregion
    }
}
