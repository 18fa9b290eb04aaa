using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections;
using System.Drawing;
using System.Text;
using ZalsaRen.Common.Controls.Win32api;
using System.Reflection;

namespace ZalsaRen.Common.Controls
{
    [ToolboxBitmap(typeof(ComboBox))]
    public class CheckComboBox : ComboBoxEx
    {
        #region Win32 Calls
        [DllImport("user32")]
        public static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref COMBOBOXINFO info);

        // Subclasser class.
        public class ListBoxSubclass : NativeWindow
        {
            // Definitions.
            public delegate void SubClassWndProcEventHandler(ref System.Windows.Forms.Message m);
            /// <summary>
            /// List box messages sent to the native drop-down list window.
            /// </summary>
            public const int LB_GETTOPINDEX		= 0x018e;
            public const int LB_GETITEMHEIGHT	= 0x01a1;
            public const int LB_GETITEMRECT	= 0x0198;
            private const int WM_LBUTTONDBLCLK = 0x0203;

            // constructor for the class instance.
            public ListBoxSubclass( IntPtr Handle, CheckComboBox parent ) 
            {
                // Subclasses the native drop-down list so clicks can toggle checks before the list
                // selects an item. The handle must be released before the window goes away
                // (OnHandleDestroyed, Dispose).
                this.AssignHandle (Handle);
                _comboBox = parent;
            }
            private CheckComboBox _comboBox = null;


            /// <summary>
            /// Force the list box to redraw
            /// </summary>
            private void Invalidate()
            {
                NativeMethods.InvalidateRect (this.Handle, 0, false);
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                if (_comboBox != null)
                {
                    // The user has double clicked inside our subclassed window.
                    if (m.Msg == ListBoxSubclass.WM_LBUTTONDBLCLK)
                    {
                        // just return to prevent the control from receiving
                        // this message at all.
                        m.Result = new IntPtr(1);
                        return;										
                    }

                    // The user has clicked inside our subclassed window so lets get some details.
                    if (m.Msg == (int) Win32api.Constants.WM_LBUTTONDOWN)
                    {
                        // Get the highlighted row using the users mouse click to guide us.
                        // Convert the low and high words into an X and Y for us to work with.
                        System.Drawing.Point MouseClickLocation;
                        // LParam carries client coordinates: x in the low word, y in the high
                        // word.
                        MouseClickLocation = new System.Drawing.Point(this.LoWord((int)m.LParam),this.HiWord((int)m.LParam));

                        // Now get the client area of the listbox because we want them to be able to 
                        // click anywhere in the returned row.  Not just on the item label.
                        RECT ClientRect;
                        ClientRect = new RECT();

                        NativeMethods.GetClientRect (this.Handle, ref ClientRect);
                        
                        // Now we convert the Rectangle to a .Net rectangle object so that we can easily
                        // interrogate its contents.
                        System.Drawing.Rectangle lbClientRectangle = new Rectangle(ClientRect.left,ClientRect.top,ClientRect.right - ClientRect.left,ClientRect.bottom - ClientRect.top);

                        // Use the .Net rectangle to tell if we have an intersect event between the
                        // users mouse click and the listbox client area.
                        if (lbClientRectangle.Contains(MouseClickLocation))
                        {
                            // So now we have established that the users mouse click was somewhere inside the
                            // listbox client area.  It's now time to find out which actual listboxitem the user
                            // clicked upon.
							
                            // The formula for this is simple.  Find the mouse click Y location "within" the listbox client
                            // area.  Then divide this figure by the value returned from calling the windows api 
                            // SendMessageINT using the LB_GETITEMHEIGHT parameter.

                            // Get the listbox item height.
                            int ItemHeight = NativeMethods.SendMessage (this.Handle, ListBoxSubclass.LB_GETITEMHEIGHT, 0, 0);

                            // Get the first visible listbox item index.
                            int ListBoxTop = NativeMethods.SendMessage (this.Handle, ListBoxSubclass.LB_GETTOPINDEX, 0, 0);
                            
                            // Assumes every row has the same height, which OwnerDrawFixed
                            // guarantees. With item height 16, top index 5 and y = 40: 5 + 40 / 16
                            // = 7.
                            int ItemPressed = ListBoxTop + (MouseClickLocation.Y / ItemHeight);

                            // OK now that we know the item index the user actually clicked upon we want to know
                            // if they actually do clicked on the item or somewhere else.
                            //
                            // So lets find out the rectangle being used by the returned listbox item.
                            RECT ListBoxItemRect;
                            ListBoxItemRect = new RECT();

                            // Confirms the click lies inside the computed row. The RECT starts
                            // zeroed, and an empty rectangle never contains the point, so a click
                            // below the last item toggles nothing.
                            NativeMethods.SendMessage (this.Handle, ListBoxSubclass.LB_GETITEMRECT, ItemPressed, ref ListBoxItemRect);

                            Rectangle lbClicked = new Rectangle(ListBoxItemRect.left, ListBoxItemRect.top, ListBoxItemRect.right - ListBoxItemRect.left, ListBoxItemRect.bottom -  ListBoxItemRect.top);

                            // Great we now have the rectangle now we use another .Net rectangle
                            // built around the listboxitem to work out if the users mouse 
                            // click is really on the list item or not.
                            if (lbClicked.Contains(MouseClickLocation))
                            {
                                // SetCheck raises ItemCheckChanged. Returning without calling base
                                // keeps the list's selection from moving.
                                _comboBox.SetCheck (ItemPressed, !_comboBox.GetCheck(ItemPressed));

                                // force a redraw
                                this.Invalidate();

                                // return to prevent the control from receiving
                                // this message at all.  We don't want to select
                                // and item in the list.
                                m.Result = new IntPtr(1);
                                return;
                            }
                        }
                    }
                }
                // Every message not consumed above reaches the list box unchanged.
                base.WndProc(ref m);
            }

            #region Handy Little Functions For Extracting The HiWord And LoWord From A Number
            public int HiWord(int Number)
            {
                // Masked to 16 bits, so results are 0..65535 and negative coordinates are not
                // sign-extended. For 0x00280010: LoWord = 16, HiWord = 40.
                return ((Number >> 16) & 0xffff);
            }
            public int LoWord(int Number)
            {
                return (Number & 0xffff);
            }

            public int MakeLong(int LoWord, int HiWord)
            {
                return ((int)(((LoWord) & 0xffff )| (((int)HiWord) << 16))); 
            }

            public IntPtr MakeLParam(int LoWord, int HiWord)
            {
                return new IntPtr(((int)(((LoWord) & 0xffff )| (((int)HiWord) << 16))));
            }				
            #endregion
        }

        /// <summary>
        /// Field order and sizes must mirror the Win32 COMBOBOXINFO for marshaling. cbSize has to
        /// be filled in before the call.
        /// </summary>
        public struct COMBOBOXINFO
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public IntPtr stateButton;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }
        #endregion

        #region Member fields
        /// <summary>
        /// Holds values resolved through ValueMember, not list indices. Items with equal values
        /// therefore share one check state.
        /// </summary>
        private IList _checkedItems = new ArrayList();
        ListBoxSubclass _listBox = null;
        #endregion

        #region Construction/Destruction
        public CheckComboBox ()
        {
            // force the values
            base.DrawMode = DrawMode.OwnerDrawFixed;
            // DropDownList removes the edit box, so the closed area is owner-drawn and can show
            // the checked entries as text.
            base.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Does nothing, because check combo boxes can only be DropDownList
        /// style.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(ComboBoxStyle), "DropDownList")]
        public new ComboBoxStyle DropDownStyle
        {
            // Always reports the forced style; assignments are ignored, and only the constructor
            // sets the base property.
            get { return ComboBoxStyle.DropDownList; }
            set { }
        }
        /// <summary>
        /// Does nothing, because check combo boxes can only be owner
        /// draw fixed style.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(DrawMode), "OwnerDrawFixed")]
        public new DrawMode DrawMode
        {
            // Always reports OwnerDrawFixed, which the fixed-height hit test in ListBoxSubclass
            // depends on; assignments are ignored.
            get { return DrawMode.OwnerDrawFixed; }
            set {  }
        }
        /// <summary>
        /// List of all checked items
        /// </summary>
        [Browsable(false)]
        public IList CheckedItems
        {
            get { return _checkedItems; }
            set 
            { 
                // Replaces the list by reference and repaints but raises no ItemCheckChanged.
                // Edits made to the returned list do not repaint.
                _checkedItems = value;
                this.Invalidate();
            }
        }
        private bool ShouldSerializeCheckedItems()
        {
            // Checked values are never written into designer code.
            return false;
        }        
        #endregion Properties

        #region Methods
        private bool GetComboBoxInfo(ComboBox cbo, out COMBOBOXINFO cbi)
        {
            cbi = new COMBOBOXINFO();
            cbi.cbSize = Marshal.SizeOf(cbi);
            if (GetComboBoxInfo(cbo.Handle, ref cbi) == false)
                return false;
            
            return true;
        }
        #endregion

        #region Events

        /// <summary>
        /// This event is raised when an item is checked/unchecked.
        /// </summary>
        [Category("Behavior")]
        public event ItemCheckEventHandler ItemCheckChanged;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // One subclass per handle. OnHandleDestroyed clears it, so a recreated handle
            // subclasses the new list window. If GetComboBoxInfo fails, clicks do not toggle
            // checks.
            if (_listBox == null)
            {
                COMBOBOXINFO cbi;
                if (GetComboBoxInfo (this, out cbi))
                    _listBox = new ListBoxSubclass (cbi.hwndList, this);
            }
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Remove the listbox subclasser
            if (_listBox != null)
            {
                _listBox.ReleaseHandle();
                _listBox = null;
            }
            base.OnHandleDestroyed (e);
        }
        protected override void Dispose(bool disposing)
        {
            // Remove the listbox subclasser
            if (_listBox != null)
            {
                _listBox.ReleaseHandle();
                _listBox = null;
            }
            base.Dispose (disposing);
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem (e);
            Color color = SystemColors.WindowText;
            Rectangle rectangle = e.Bounds;
            // A real row in the drop-down gets a check box. The closed edit area, or index -1,
            // shows the joined text instead.
            if (e.Index >= 0 && (e.State & DrawItemState.ComboBoxEdit) == 0)
            {
                if ((e.State & DrawItemState.Selected) != 0)
                    ControlTools.DrawListItemBackground(e.Graphics, e.Bounds, false, true, 
                        false, this.Focused, true, true, null);
                else
                    e.Graphics.FillRectangle (SystemBrushes.Window, e.Bounds);
                Point glyphLoc = e.Bounds.Location;
                glyphLoc.Offset (2, 2);
                if (this.GetCheck(e.Index))
                    CheckBoxRenderer.DrawCheckBox (e.Graphics, 
                        glyphLoc, CheckBoxState.CheckedNormal);
                else
                    CheckBoxRenderer.DrawCheckBox (e.Graphics, 
                        glyphLoc, CheckBoxState.UncheckedNormal);
                // Text starts 20 px in, clearing the glyph drawn at a 2 px offset.
                rectangle.X += 20;
                rectangle.Width -= 20;
                TextRenderer.DrawText (e.Graphics, Convert.ToString(this.GetDisplayValue(e.Index)),
                    this.Font, rectangle, color,
                    TextFormatFlags.NoPrefix | 
                    TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
            }
            else
            {
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    color = SystemColors.HighlightText;
                }
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);

                StringBuilder sb = new StringBuilder();
                // Follows Items order, not the order of checking. With items A, B, C where C then
                // A were checked, the text is "A, C".
                for (int n = 0;n<this.Items.Count;n++)
                {
                    object val = this.GetValue(n);
                    if (_checkedItems.Contains(val))
                    {
                        if (sb.Length > 0)
                            sb.Append(", ");
                        sb.Append(Convert.ToString(this.GetDisplayValue(n)));
                    }
                }
                TextRenderer.DrawText (e.Graphics, sb.ToString(),
                    this.Font, rectangle, color,
                    TextFormatFlags.NoPrefix | 
                    TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Does nothing and raises no event if the item is already in the requested state. Event
        /// arguments are (index, new state, old state).
        /// </summary>
        private void SetCheck (int index, bool check)
        {
            object val = this.GetValue (index);
            if (check) // going to be checked
            {
                if (!_checkedItems.Contains (val)) // add it
                {
                    _checkedItems.Add (val);
                    this.Invalidate();
                    if (ItemCheckChanged != null)
                        ItemCheckChanged (this, new ItemCheckEventArgs (
                            index, CheckState.Checked, CheckState.Unchecked));
                }
            }
            else // being unchecked
            {
                if (_checkedItems.Contains (val))
                {
                    _checkedItems.Remove (val);
                    this.Invalidate();
                    if (ItemCheckChanged != null)
                        ItemCheckChanged (this, new ItemCheckEventArgs (
                            index, CheckState.Unchecked, CheckState.Checked));
                }
            }
		}
		private bool GetCheck (int index)
		{
            object val = this.GetValue(index);
            return _checkedItems.Contains (val);
		}
        private object GetValue (int index)
        {
            if (index < 0 || index >= this.Items.Count)
                return null;
            object val = this.Items[index];
            // ValueMember is read by reflection as a public property. If no property has that
            // name, the item itself is the value. Out-of-range indexes give null.
            if (val != null && !String.IsNullOrEmpty (this.ValueMember))
            {
                PropertyInfo pi = val.GetType().GetProperty (this.ValueMember);
                if (pi != null)
                    val = pi.GetValue (val, null);
            }
            return val;
        }
        private object GetDisplayValue (int index)
        {
            if (index < 0 || index >= this.Items.Count)
                return "";
            object val = this.Items[index];
            if (val != null && !String.IsNullOrEmpty (this.DisplayMember))
            {
                PropertyInfo pi = val.GetType().GetProperty (this.DisplayMember);
                if (pi != null)
                    val = pi.GetValue (val, null);
            }
            return val;
        }
		#endregion
    }
}
