/*
 * Models one row of a ListCtrl and its cells. A ListCtrlItem keeps its own text and image index
 * and mirrors both into the first entry of SubItems, which is created on first use. ChildItems
 * reads and replaces only the entries after that first one, while SubItems itself is hidden from
 * designer serialization. Index, Bounds and ImageList come from the owning ListCtrl, which is set
 * internally, and fall back to -1, Rectangle.Empty and null when the item is not attached.
 * ListCtrlSubItem is a plain serializable cell holding text and an image index.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ZalsaRen.Common.Controls {
    public class ListCtrlItem {

        int _imageIndex = -1;
        string _text = "";
        string _addOnText = "";

        BindingList<ListCtrlSubItem> subItems;

        public ListCtrlItem() { }

        /// <summary>
        /// Trace for "A": the Text setter stores "A", then reading SubItems creates the list with
        /// one subitem built from the already stored "A", and that subitem's Text is then set to
        /// "A" again.
        /// </summary>
        public ListCtrlItem(string text) {
            Text = text;
        }

        public ListCtrlItem(string text, int imageIndex) {
            Text = text;
            ImageIndex = imageIndex;
        }

        [RelatedImageList("this.ImageList")]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, " 
               + "Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", 
                typeof(UITypeEditor))]
        public int ImageIndex {
            get { return _imageIndex; }
            set {
                _imageIndex = value;
                // Keeps the first cell's image in step with the item; this creates SubItems if it
                // does not exist yet.
                SubItems[0].ImageIndex = value;
            }
        }

        [Browsable(false)]
        public ImageList ImageList {
            get {
                if (ListCtrl != null)
                    return ListCtrl.InnerImageList;
                else
                    return null;
            }
        }

        [Browsable(false)]
        public int Index {
            get {
                if (ListCtrl != null)
                    return ListCtrl.Items.IndexOf(this);
                else
                    return -1;
            }
        }

        [Browsable(false)]
        public Rectangle Bounds{
            get {
                // Empty unless the item is attached and found in the control's Items collection.
                if (ListCtrl != null && Index >= 0)
                    return ListCtrl.GetItemRect(this);
                else
                    return Rectangle.Empty;
            }
        }

       [Browsable(false)]
       public ListCtrl ListCtrl { get; internal set; }

        [DefaultValue(null)]
        [Localizable(false)]
        [Bindable(true)]
        [TypeConverter(typeof(StringConverter))]
        public object Tag { get; set; }

        [DefaultValue("")]
        [Localizable(true)]
        public string Text {
            get { return _text; }
            set{
                    // Stores the text and copies it into SubItems[0]; assigning null leaves both
                    // null rather than the "" default.
                    _text = value;
                    SubItems[0].Text = value;
                }
        }

        [DefaultValue("")]
        [Localizable(true)]
        public string AddonText {
            get { return _addOnText; }
            set{
                    _addOnText = value;
                }
        }

        [DefaultValue(null)]
        public string ToolTipText { get; set; }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<ListCtrlSubItem> SubItems {
            get {
                // The list always starts with one subitem standing for the item itself, built from
                // the current Text, so SubItems[0] exists for the Text and ImageIndex setters.
                if (subItems == null) {
                    subItems = new BindingList<ListCtrlSubItem>();
                    subItems.Add(new ListCtrlSubItem(Text));        
                }
                return subItems;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ListCtrlSubItem[] ChildItems {
            get {
                List<ListCtrlSubItem> lst = new List<ListCtrlSubItem>();
                // Skips index 0: for SubItems [A, x, y] this returns [x, y].
                for (int i = 1; i < SubItems.Count; i++)
                    lst.Add(SubItems[i]);

                return lst.ToArray();
            } 
            set {
                // Discards the current list, so the next SubItems read rebuilds entry 0 from Text
                // with image index -1 and then appends each given subitem. Setting [x, y] on an
                // item with Text "A" yields [A, x, y].
                subItems = null;
                foreach (ListCtrlSubItem si in value)
                    SubItems.Add(si);
            }
        }

    }

    [Serializable]
    public class ListCtrlSubItem {

        int _imageIndex = -1;

        public ListCtrlSubItem() {
            // Starts Text at "" to match its DefaultValue; the auto-property would otherwise be
            // null.
            Text = "";
        }

        public ListCtrlSubItem(string text) {
            Text = text;
        }

        public ListCtrlSubItem(string text, int imageIndex) {
            Text = text;
            ImageIndex = imageIndex;
        }

        [DefaultValue("")]
        [Localizable(true)]
        public virtual string Text { get; set;}

        [RelatedImageList("this.ImageList")]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, " 
               + "Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", 
                typeof(UITypeEditor))]
        public virtual int ImageIndex {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }
    }
}
