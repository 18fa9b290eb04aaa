/*
 * A main application tool strip whose top-level buttons are identified by string tags. It keeps a
 * registry of open windows for each tag. Button clicks and right-clicks pass through
 * OnItemClicked, ShowContextMenu and OnContextMenuItemClicked, which either raise WAItemClicked or
 * open a context menu listing the registered windows; picking an entry raises
 * ActivateRegisteredWnd or CloseRegisteredWnd. Designer extender properties mark which buttons the
 * user may hide, and SaveState/RestoreState store the hidden buttons as a tag list through
 * UISerializer. Setup must run once after the items are added, because it is what attaches the
 * click handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.Resources;
using Ralbenex.WinNotaires.Data;
using System.ComponentModel;
using ZalsaRen.Common.Controls;

namespace Ralbenex.WinNotaires.ExtendedControls {
    /// <summary>
    /// Each extender property is stored as membership in one of the lists below, and each list
    /// holds only the items whose value differs from the default.
    /// </summary>
    [ProvideProperty("IsCustomizable", typeof(ToolStripItem))]
    [ProvideProperty("IsVisibleByDefault", typeof(ToolStripItem))]
    [ProvideProperty("AutoHide", typeof(ToolStripItem))]
    [ProvideProperty("HasOpenNewWindow", typeof(ToolStripItem))]
    public class WinnotApplicationToolStrip : ToolStrip, IExtenderProvider {

        /// <summary>
        /// The context menu always starts with these four designer items at indexes 0 to 3.
        /// ShowContextMenu deletes everything after index 3 before adding the per-window entries.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsCloseWindow;
        private System.Windows.Forms.ToolStripMenuItem tsCloseGroup;
        /// <summary>
        /// Registry of open windows. RegisterWnd keeps at most one entry per (tag, window id) pair,
        /// and entries are kept in the order they were added.
        /// </summary>
        private List<RegisteredWindow> _wnds = new List<RegisteredWindow>();
        private bool _renderInDWM = false;
        /// <summary>
        /// These lists are inverted: an item listed here is NOT customizable, so an empty list
        /// means every item is customizable. _isVisibleByDefault and _hasOpenNewWindow work the
        /// same way.
        /// </summary>
        private List<ToolStripItem> _isCustomizable = new List<ToolStripItem>();
        private List<ToolStripItem> _isVisibleByDefault = new List<ToolStripItem>();
        private List<ToolStripItem> _hasOpenNewWindow = new List<ToolStripItem>();
        /// <summary>
        /// Unlike the three lists above, membership here means AutoHide is true.
        /// </summary>
        private List<ToolStripItem> _autoHideItems = new List<ToolStripItem>();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both the strip and its context menu get their own ApplicationToolStripRenderer built
        /// with the current DWM flag. Tooltips are switched off for every item of the strip.
        /// </summary>
        public WinnotApplicationToolStrip() {
            this.InitializeComponent();
            SkinManager.Renderer = new ApplicationSkinRenderer();
            this.Renderer = new ApplicationToolStripRenderer(this, _renderInDWM);
            this.contextMenuStrip.Renderer = new ApplicationToolStripRenderer(this, _renderInDWM);
            toolStripSeparator1.Tag = "Tâches";
            toolStripSeparator1.AutoSize = false;
            toolStripSeparator1.Height = ControlTools.DpiAdjustSize(24);
            this.ShowItemToolTips = false;
        }
        /// <summary>
        /// Re-registering an existing (tag, id) pair only refreshes its title and timestamp and
        /// returns before the padding refresh. For example, registering ("A","1") twice leaves one
        /// entry with the newer date, and only a new pair triggers OnRegisteredWndChanged.
        /// </summary>
        public void RegisterWnd(string tag, string wndId, string wndTitle) {
            if (!string.IsNullOrEmpty(wndTitle))
                wndTitle = wndTitle.Trim();
            foreach (RegisteredWindow wnd in _wnds) {
                if (wnd.ButtonTagName == tag && wnd.WndCoreId == wndId) {
                    wnd.WndTitle = wndTitle;
                    wnd.RegisterDate = DateTime.Now;
                    return;
                }
            }
            _wnds.Add(new RegisteredWindow() { ButtonTagName = tag, WndCoreId = wndId, WndTitle = wndTitle, RegisterDate = DateTime.Now });
            OnRegisteredWndChanged();
        }
        /// <summary>
        /// Walks the list backwards so that RemoveAt does not shift entries still to be checked.
        /// Padding is refreshed even when nothing matched.
        /// </summary>
        public void UnregisterWnd(string tag, string wndId) {
            for (int i = _wnds.Count - 1; i >= 0; i--) {
                RegisteredWindow wnd = _wnds[i];
                if (wnd.ButtonTagName == tag && wnd.WndCoreId == wndId) {
                    _wnds.RemoveAt(i);
                    i--;
                    continue;
                }
            }
            OnRegisteredWndChanged();
        }
        public bool IsWindowTagRegistered(string tag) {
            foreach (RegisteredWindow wnd in _wnds) {
                if (wnd.ButtonTagName == tag)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// A null tag yields an empty array. The result is a new array in registration order, so
        /// callers may unregister windows while iterating it. Its elements are the registry's own
        /// RegisteredWindow objects.
        /// </summary>
        public RegisteredWindow[] GetRegisteredWnds(string tag) {
            List<RegisteredWindow> wnds = new List<RegisteredWindow>();
            if (tag != null) {
                foreach (RegisteredWindow wnd in _wnds) {
                    if (wnd.ButtonTagName == tag)
                        wnds.Add(wnd);
                }
            }
            return wnds.ToArray();
        }
        /// <summary>
        /// Picks the entry with the latest RegisterDate. The strict comparison keeps the
        /// earlier-listed entry on a tie. For example, dates 10:00, 10:05 and 10:05 return the
        /// second entry. Returns null for a null tag or when no entry matches.
        /// </summary>
        public RegisteredWindow GetLastRegisteredWnd(string tag) {
            RegisteredWindow wnd = null;
            if (tag != null) {
                foreach (RegisteredWindow crt in _wnds) {
                    if (crt.ButtonTagName == tag) {
                        if (wnd == null)
                            wnd = crt;
                        else if (wnd.RegisterDate < crt.RegisterDate)
                            wnd = crt;
                    }
                }
            }
            return wnd;
        }
        /// <summary>
        /// Widens the horizontal padding of a tagged item to 18 when more than one window is
        /// registered under its tag, and otherwise sets it to 8, keeping the top and bottom
        /// padding. Tags on top-level items must be strings, because of the cast.
        /// </summary>
        private void OnRegisteredWndChanged() {
            foreach (ToolStripItem item in Items) {
                if (item.Tag != null) {
                    Padding padding = item.Padding;
                    RegisteredWindow[] wnds = this.GetRegisteredWnds((string)item.Tag);
                    if (wnds.Length > 1) {
                        item.Padding = new Padding(18, padding.Top, 18, padding.Bottom);
                    }
                    else
                        item.Padding = new Padding(8, padding.Top, 8, padding.Bottom);
                }
            }
            this.Invalidate();
        }
        /// <summary>
        /// The layout changed in the dialog is persisted only when the dialog returns OK.
        /// </summary>
        public void Customize() {
            using (WinnotApplicationToolStripCustomizeFrm frm = new WinnotApplicationToolStripCustomizeFrm(this)) {
                if (frm.ShowDialog(this) == DialogResult.OK)
                    SaveState();
            }
        }
        /// <summary>
        /// The split button under the pointer is repainted on every move so that its hover look
        /// follows the mouse.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mea) {
            base.OnMouseMove(mea);
            ResetMouseEventArgs();
            ToolStripSplitButton button = this.GetItemAt(mea.Location) as ToolStripSplitButton;
            if (button != null)
                button.Invalidate();
        }
        /// <summary>
        /// A new renderer is built only when the value actually changes.
        /// </summary>
        [DefaultValue(false)]
        public bool RenderInDWM {
            get { return _renderInDWM; }
            set {
                if (_renderInDWM != value) {
                    _renderInDWM = value;
                    this.Renderer = new ApplicationToolStripRenderer(this, _renderInDWM);
                }
            }
        }
        /// <summary>
        /// For WAItemClicked the first argument is a button tag. For CloseRegisteredWnd and
        /// ActivateRegisteredWnd it is a window id (WndCoreId). The flag is true only when the
        /// event comes from the context menu's open-new entry.
        /// </summary>
        public delegate void WAItemClickedEventHandler(string tag, bool openNewWindow);
        public event WAItemClickedEventHandler WAItemClicked;
        public event WAItemClickedEventHandler CloseRegisteredWnd;
        public event WAItemClickedEventHandler ActivateRegisteredWnd;

        /// <summary>
        /// Clicks on a drop-down arrow or a drop-down button are ignored. When the strip's own Tag
        /// equals the button's tag and several windows are registered under it, the window list
        /// menu opens instead of raising WAItemClicked.
        /// </summary>
        private void OnItemClicked(object sender, EventArgs e) {
            ToolStripSplitButton splitBtn = sender as ToolStripSplitButton;
            if (splitBtn != null) {
                if (splitBtn.DropDownButtonPressed) return; // Don't trigger click if clicked on dropDown button part of split button
            }
            if (sender is ToolStripDropDownButton) return;
            ToolStripItem btn = sender as ToolStripItem;
            if (btn != null) {
                if (this.Tag != null && this.Tag.Equals(btn.Tag)) {
                    RegisteredWindow[] wnds = this.GetRegisteredWnds((string)btn.Tag);
                    if (wnds.Length > 1) { // si le toolstrip actif correspond au boutton on affiche le context menu
                        this.ShowContextMenu(btn, false);
                        return;
                    }
                }
                if (WAItemClicked != null)
                    WAItemClicked(((string)btn.Tag), false);
            }
            ResetMouseEventArgs();
        }
        /// <summary>
        /// Attaches OnItemClicked to leaf items, searching recursively. Menu items with children
        /// and drop-down buttons only recurse and get no handler of their own. Split buttons get a
        /// handler and their children are searched too. Each call adds another handler, so running
        /// it twice on the same items raises the events twice.
        /// </summary>
        private void SetupNotifications(ToolStripItemCollection items) {
            foreach (ToolStripItem item in items) {
                ToolStripMenuItem mnuItem = item as ToolStripMenuItem;
                if (mnuItem != null) {
                    if (mnuItem.DropDownItems != null && mnuItem.DropDownItems.Count > 0) {
                        SetupNotifications(mnuItem.DropDownItems);
                        continue;
                    }
                }

                ToolStripDropDownButton mnuButton = item as ToolStripDropDownButton;
                if (mnuButton != null) {
                    SetupNotifications(mnuButton.DropDownItems);
                    continue;
                }
                else if (item is ToolStripSeparator) {
                    continue;
                }
                item.Click += new EventHandler(OnItemClicked);

                ToolStripSplitButton splitBtn = item as ToolStripSplitButton;
                if (splitBtn != null) {
                    SetupNotifications(splitBtn.DropDownItems);
                }
            }
        }
        /// <summary>
        /// Walks the same tree as SetupNotifications and yields separators lazily, so the tree is
        /// read while the caller enumerates.
        /// </summary>
        public static IEnumerable<ToolStripSeparator> FindSeparators(ToolStripItemCollection items) {
            foreach (ToolStripItem item in items) {
                ToolStripMenuItem mnuItem = item as ToolStripMenuItem;
                if (mnuItem != null) {
                    if (mnuItem.DropDownItems != null && mnuItem.DropDownItems.Count > 0) {
                        foreach (ToolStripSeparator crt in FindSeparators(mnuItem.DropDownItems))
                            yield return crt;
                        continue;
                    }
                }

                ToolStripDropDownButton mnuButton = item as ToolStripDropDownButton;
                if (mnuButton != null) {
                    foreach (ToolStripSeparator crt in FindSeparators(mnuButton.DropDownItems))
                        yield return crt;
                    continue;
                }
                ToolStripSeparator separator = item as ToolStripSeparator;
                if (separator != null)
                    yield return separator;

                ToolStripSplitButton splitBtn = item as ToolStripSplitButton;
                if (splitBtn != null) {
                    foreach (ToolStripSeparator crt in FindSeparators(splitBtn.DropDownItems))
                        yield return crt;
                }
            }
        }
        /// <summary>
        /// Resets every top-level item's padding to 8, which overrides padding set earlier by
        /// OnRegisteredWndChanged. Run Setup before windows are registered.
        /// </summary>
        public void Setup() {
            SuspendLayout();
            SetupNotifications(this.Items);
            int size = ControlTools.DpiAdjustSize(16);
            this.ImageScalingSize = new Size(size, size);
            foreach (ToolStripItem item in this.Items) {
                item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                item.Padding = new Padding(8, 1, 8, 1);
                item.Margin = new Padding(0);
                // The fullscreen button shows only its image and keeps its existing text/image
                // relation.
                if ("mnuFullscreen".Equals(item.Tag)) {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    continue;
                }
                item.TextImageRelation = UIOptions.Skin.MainToolStripButtonTextImageRelation;
                // The application button gets a fixed, DPI-scaled width of 57 instead of auto
                // sizing.
                if ("APPBUTTON".Equals(item.Tag)) {
                    item.AutoSize = false;
                    item.Width = ControlTools.DpiAdjustSize(57);
                    continue;
                }
                else {
                    item.DisplayStyle = UIOptions.Skin.MainToolStripButtonDisplayStyle;
                    // Text and image side by side get extra vertical padding (6 instead of 1).
                    if (item.TextImageRelation == TextImageRelation.ImageBeforeText)
                        item.Padding = new Padding(8, 6, 8, 6);
                }
            }
            // Only tagged separators, at any depth, get the fixed DPI-scaled height of 24.
            foreach (ToolStripSeparator item in WinnotApplicationToolStrip.FindSeparators(this.Items)) {
                if (item.Tag != null) {
                    item.AutoSize = false;
                    item.Height = ControlTools.DpiAdjustSize(24);
                }
            }
            Invalidate();
            Refresh();
            ResumeLayout();
            // Setting Dock to None and back to its old value forces the parent to lay the strip
            // out again with the new item sizes.
            DockStyle dock = Dock;
            Dock = DockStyle.None;
            Dock = dock;
        }

        /// <summary>
        /// The open-new entry is hidden for auto-hidden items and for items with HasOpenNewWindow
        /// false. Close entries appear only for the active button (the strip's Tag), and "close
        /// all" only when at least two windows are registered. For example, with three windows the
        /// menu ends up with 4 fixed items, 1 header separator and 3 window entries.
        /// </summary>
        private void ShowContextMenu(ToolStripItem item, bool showOpenNew) {
            if (this.GetAutoHide(item))
                showOpenNew = false;
            else if (!this.GetHasOpenNewWindow(item))
                showOpenNew = false;

            toolStripSeparator1.Visible = showOpenNew;
            toolStripSeparator1.Enabled = showOpenNew;
            toolStripMenuItem1.Visible = showOpenNew;
            toolStripMenuItem1.Enabled = showOpenNew;
            bool canClose = (this.IsWindowTagRegistered((string)item.Tag) && object.Equals(this.Tag, item.Tag));
            this.tsCloseWindow.Visible = canClose;
            this.tsCloseWindow.Enabled = canClose;
            bool canCloseGrp = canClose && (this.GetRegisteredWnds((string)item.Tag).Length > 1);
            this.tsCloseGroup.Visible = canCloseGrp;
            this.tsCloseGroup.Enabled = canCloseGrp;

            // Removes the dynamic entries from the previous opening and keeps indexes 0 to 3.
            for (int i = contextMenuStrip.Items.Count - 1; i > 3; i--)
                contextMenuStrip.Items.RemoveAt(i);
            RegisteredWindow[] wnds = this.GetRegisteredWnds((string)item.Tag);
            if (wnds.Length != 0) {
                contextMenuStrip.Items.Add(new ToolStripSeparator() { Tag = "Fenêtres ouvertes", AutoSize = false, Height = 24 });
                foreach (RegisteredWindow rw in wnds)
                    contextMenuStrip.Items.Add(new ToolStripMenuItem(rw.WndTitle) { Tag = rw });
            }
            // The clicked button is remembered here because OnContextMenuItemClicked reads it back
            // to know which tag the menu belongs to.
            contextMenuStrip.Tag = item;
            contextMenuStrip.Show(Control.MousePosition);
        }
        /// <summary>
        /// Only right-clicks on direct, text-only children of this strip open the menu, and the
        /// home button is excluded.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mea) {
            base.OnMouseUp(mea);
            if (mea.Button == MouseButtons.Right) {
                ToolStripItem item = this.GetItemAt(mea.Location);
                if (item != null && item.GetCurrentParent() == this && item.DisplayStyle == ToolStripItemDisplayStyle.Text)
                    if (!"mnuAccueil".Equals(item.Tag))
                        this.ShowContextMenu(item, true);
            }
        }
        /// <summary>
        /// Dispatches on the clicked entry's Tag. Since the open-new entry has no Tag, it falls
        /// into the final branch, which raises WAItemClicked with openNewWindow set to true.
        /// </summary>
        private void OnContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            if (e.ClickedItem is ToolStripSeparator) return;
            if (e.ClickedItem != null && "CLOSEWND".Equals(e.ClickedItem.Tag)) {
                ToolStripItem button = contextMenuStrip.Tag as ToolStripItem;
                if (button != null) {
                    // "Close active" closes the most recently registered window of that button.
                    RegisteredWindow rw = this.GetLastRegisteredWnd((string)button.Tag);
                    if (rw != null && CloseRegisteredWnd != null)
                        CloseRegisteredWnd(rw.WndCoreId, false);
                }
            }
            else if (e.ClickedItem != null && "CLOSEGRP".Equals(e.ClickedItem.Tag)) {
                ToolStripItem button = contextMenuStrip.Tag as ToolStripItem;
                if (button != null && CloseRegisteredWnd != null) {
                    // Iterates over a snapshot array, so handlers that unregister windows do not
                    // disturb the loop.
                    RegisteredWindow[] rws = this.GetRegisteredWnds((string)button.Tag);
                    foreach (RegisteredWindow rw in rws)
                        CloseRegisteredWnd(rw.WndCoreId, false);
                }
            }
            else if ((e.ClickedItem != null) && (e.ClickedItem.Tag is RegisteredWindow)) {
                if (ActivateRegisteredWnd != null)
                    ActivateRegisteredWnd(((RegisteredWindow)e.ClickedItem.Tag).WndCoreId, false);
            }
            else {
                ToolStripItem item = contextMenuStrip.Tag as ToolStripItem;
                if (WAItemClicked != null && item != null)
                    WAItemClicked(((string)item.Tag), true);
            }
        }

        #region IExtenderProvider

        /// <summary>
        /// Extender properties are offered only on ToolStripItem instances.
        /// </summary>
        public bool CanExtend(object extendee) {
            return (extendee is ToolStripItem);
        }

        /// <summary>
        /// True unless the item was explicitly marked non-customizable.
        /// </summary>
        [DefaultValue(true)]
        [Localizable(true)]
        public bool GetIsCustomizable(ToolStripItem ctl) {
            return !_isCustomizable.Contains(ctl);
        }

        /// <summary>
        /// A null item is ignored. The Contains checks keep the list free of duplicates.
        /// </summary>
        public void SetIsCustomizable(ToolStripItem ctl, bool value) {
            if (ctl != null) {
                if (value) {
                    if (_isCustomizable.Contains(ctl))
                        _isCustomizable.Remove(ctl);
                }
                else {
                    if (!_isCustomizable.Contains(ctl))
                        _isCustomizable.Add(ctl);
                }
            }
        }

        [DefaultValue(true)]
        [Localizable(true)]
        public bool GetIsVisibleByDefault(ToolStripItem ctl) {
            return !_isVisibleByDefault.Contains(ctl);
        }

        /// <summary>
        /// Same inverted storage as SetIsCustomizable: only false values are recorded.
        /// </summary>
        public void SetIsVisibleByDefault(ToolStripItem ctl, bool value) {
            if (ctl != null) {
                if (value) {
                    if (_isVisibleByDefault.Contains(ctl))
                        _isVisibleByDefault.Remove(ctl);
                }
                else {
                    if (!_isVisibleByDefault.Contains(ctl))
                        _isVisibleByDefault.Add(ctl);
                }
            }
        }

        [DefaultValue(true)]
        [Localizable(true)]
        public bool GetHasOpenNewWindow(ToolStripItem ctl) {
            return !_hasOpenNewWindow.Contains(ctl);
        }

        /// <summary>
        /// Same inverted storage: only items with false are listed.
        /// </summary>
        public void SetHasOpenNewWindow(ToolStripItem ctl, bool value) {
            if (ctl != null) {
                if (value) {
                    if (_hasOpenNewWindow.Contains(ctl))
                        _hasOpenNewWindow.Remove(ctl);
                }
                else {
                    if (!_hasOpenNewWindow.Contains(ctl))
                        _hasOpenNewWindow.Add(ctl);
                }
            }
        }

        /// <summary>
        /// Searches only top-level items and returns the first tag match, or null.
        /// </summary>
        public ToolStripItem GetItemByTag(string tag) {
            foreach (ToolStripItem item in this.Items)
                if (object.Equals(tag, item.Tag)) return item;
            return null;
        }

        /// <summary>
        /// Searches only items currently marked AutoHide, including ones that are hidden.
        /// </summary>
        public ToolStripItem GetAutoHidableByTag(string tag) {
            foreach (ToolStripItem item in this._autoHideItems)
                if (object.Equals(tag, item.Tag)) return item;
            return null;
        }

        [DefaultValue(false)]
        [Localizable(true)]
        public bool GetAutoHide(ToolStripItem ctl) {
            if (!_autoHideItems.Contains(ctl)) return false;
            return true;
        }

        /// <summary>
        /// Setting true hides and disables the item except in design mode, so it stays editable in
        /// the designer. Setting false always shows and enables it.
        /// </summary>
        public void SetAutoHide(ToolStripItem ctl, bool value) {
            if (ctl != null) {
                if (value) {
                    if (!_autoHideItems.Contains(ctl))
                        _autoHideItems.Add(ctl);
                    if (!this.DesignMode) {
                        ctl.Enabled = false;
                        ctl.Visible = false;
                    }
                }
                else {
                    if (_autoHideItems.Contains(ctl))
                        _autoHideItems.Remove(ctl);
                    ctl.Enabled = true;
                    ctl.Visible = true;
                }
            }
        }

        /// <summary>
        /// Writes the tags of disabled, customizable, non-separator top-level items as a
        /// semicolon-separated list under the "HBTNS" key. For example, with A disabled, B enabled
        /// and C disabled it stores "A;C". When nothing is disabled it stores an empty string.
        /// Disabled is the marker because SetAutoHide disables the items it hides.
        /// </summary>
        public void SaveState() {
            StringBuilder result = new StringBuilder();
            foreach (ToolStripItem item in this.Items) {
                if (item.Tag == null) continue;
                if (!this.GetIsCustomizable(item)) {
                    continue;
                }
                if (item is ToolStripSeparator) {
                    continue;
                }
                if (!item.Enabled) {
                    if (result.Length > 0) result.Append(";");
                    result.Append(item.Tag);
                }
            }
            string val = result.ToString();
            UISerializer.Current.StoreData("HBTNS", val);
        }
        /// <summary>
        /// First applies each item's default visibility. If a stored list exists, it then overrides
        /// every eligible item: listed tags are hidden and auto-hidden, and all others are shown,
        /// whatever their default. For example, "A;C" hides A and C and shows B even if B's default
        /// is hidden.
        /// </summary>
        public void RestoreState() {
            foreach (ToolStripItem item in this.Items) {
                if (item.Tag == null) continue;
                if (!this.GetIsCustomizable(item)) {
                    continue;
                }
                if (item is ToolStripSeparator) {
                    continue;
                }
                bool visibleByDefault = this.GetIsVisibleByDefault(item);
                item.Visible = visibleByDefault;
                item.Enabled = visibleByDefault;
                this.SetAutoHide(item, !visibleByDefault);
            }
            string val = UISerializer.Current.ReadData("HBTNS");
            // A missing or empty stored value keeps the defaults from the first pass.
            if (String.IsNullOrEmpty(val)) return;
            // Empty segments such as the one in "A;;C" are dropped.
            List<String> lst = new List<string>(val.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (ToolStripItem item in this.Items) {
                if (item.Tag == null) continue;
                if (!this.GetIsCustomizable(item)) {
                    continue;
                }
                if (item is ToolStripSeparator) {
                    continue;
                }
                bool enableByDefault = lst.Contains((string)item.Tag);
                item.Visible = !enableByDefault;
                item.Enabled = !enableByDefault;
                this.SetAutoHide(item, enableByDefault);
            }

        }

        #endregion

        /// <summary>
        /// Disposing the container also disposes the context menu, which was created with
        /// this.components as its container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCloseWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCloseGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripMenuItem1,
            this.tsCloseWindow,
            this.tsCloseGroup});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(247, 76);
            this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuItemClicked);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(243, 6);
            this.toolStripSeparator1.Tag = "Tâches";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem1.Text = "Ouvrir la dernière fiche...";
            // 
            // tsCloseWindow
            // 
            this.tsCloseWindow.Name = "tsCloseWindow";
            this.tsCloseWindow.Size = new System.Drawing.Size(246, 22);
            this.tsCloseWindow.Tag = "CLOSEWND";
            this.tsCloseWindow.Text = "Fermer la fiche active";
            // 
            // tsCloseGroup
            // 
            this.tsCloseGroup.Name = "tsCloseGroup";
            this.tsCloseGroup.Size = new System.Drawing.Size(246, 22);
            this.tsCloseGroup.Tag = "CLOSEGRP";
            this.tsCloseGroup.Text = "Fermer toutes les fiches ouvertes";
            // 
            // WinnotApplicationToolStrip
            // 
            this.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Name = "toolStrip1";
            this.Size = new System.Drawing.Size(1010, 54);
            this.Stretch = true;
            this.Text = "toolStrip1";
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
    /// <summary>
    /// One open window registered under a button tag. The internal setters mean only this assembly
    /// can change an entry after RegisterWnd creates it.
    /// </summary>
    public class RegisteredWindow {
        public string ButtonTagName {
            get;
            internal set;
        }
        /// <summary>
        /// Together with ButtonTagName this identifies an entry. It is the value passed to
        /// CloseRegisteredWnd and ActivateRegisteredWnd.
        /// </summary>
        public string WndCoreId {
            get;
            internal set;
        }
        public string WndTitle {
            get;
            internal set;
        }
        /// <summary>
        /// Set to DateTime.Now on each registration. GetLastRegisteredWnd compares it to find the
        /// newest window.
        /// </summary>
        public DateTime RegisterDate {
            get;
            internal set;
        }
    }
}
