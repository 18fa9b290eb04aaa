/*
 * Hosts a set of NavigationControl pages inside a user control. A NavigationBar on the left lists
 * the registered pages, an optional tab strip at the top mirrors them, and the chosen page's
 * control fills panel1. AddPage registers a control type as a BrowsableItem, which creates and
 * caches one instance of that type on first use. Page clicks, tab clicks and NavigateTo all lead
 * to the private NavigateTo(item, storeHistory), which records history, swaps the hosted control
 * through SetNavigationControl and refreshes the back and forward buttons. History is a
 * newest-first list with a cursor, and GoBack, GoForward and the back button's context menu move
 * through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Document;
using ZalsaRen.Common.Controls.Welcome;
using System.Drawing.Design;

namespace ZalsaRen.Common.Controls.Navigation
{
    public class Navigator : UserControl
    {
        private NavigationTabs navigationTabs1;
        private System.Windows.Forms.Panel panel2;
        private SplitterEx splitter1;
        private IconButton uiNext;
        private IconButton uiPrev;
        private ContextMenuStrip contextMenuStrip1;
        private NavigationBar uiBrowser;
        private ToolStripIconMenuItem toolStripIconMenuItem1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components;
     
        #region BrowsableItem Class

        /// <summary>
        /// Pairs a NavigationControl type with the icon index and description read from its
        /// attributes, and owns the single instance of that type used for the page.
        /// </summary>
        private class BrowsableItem
        {
            private Type _ControlType;
            private string _Description;
            private int _IconIndex;
            private NavigationControl _instance;

            public override string ToString()
            {
                return ControlType.Name;
            }

            public BrowsableItem(Type type)
            {
                // Rejects any type that is not NavigationControl or a subclass, so AddPage and
                // NavigateTo(Type) throw before anything is registered or shown.
                if (!typeof(NavigationControl).IsAssignableFrom(type)) throw new NotSupportedException("Type incompatible");

                ControlType = type;
                // Stays -1 unless an IconIndexAttribute sits on the type itself; passing false to
                // GetCustomAttributes skips base classes.
                IconIndex = -1; //default value                  
                IconIndexAttribute[] a = (IconIndexAttribute[])ControlType.GetCustomAttributes(typeof(IconIndexAttribute), false);
                if (a.Length > 0) IconIndex = a[0].IconIndex;

                // Description stays null without a DescriptionAttribute on the type itself; it
                // becomes the page, tab, header and history menu text.
                DescriptionAttribute[] b = (DescriptionAttribute[])ControlType.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (b.Length > 0) Description = b[0].Description;
            }
            public Type ControlType
            {
                get { return _ControlType; }
                private set { _ControlType = value; }
            }
            public string Description
            {
                get { return _Description; } 
                private set { _Description = value; }
            }
            public int IconIndex
            {
                get { return _IconIndex; }
                private set { _IconIndex = value; }
            }

            /// <summary>
            /// Creates the control on first request and returns the same object afterwards, so a
            /// page keeps its state across navigations; the true argument allows a non-public
            /// parameterless constructor.
            /// </summary>
            public NavigationControl GetControlInstance()
            {
                if (_instance == null)
                    _instance = Activator.CreateInstance(ControlType, true) as NavigationControl;

                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// The control currently in panel1; null until the first navigation, and compared by
        /// reference to skip navigating to the page already shown.
        /// </summary>
        private NavigationControl _activeControl = null;

        #region Constructor

        public Navigator()
        {
            // Double-buffered user painting with a redraw on resize; the control is also a
            // selectable container.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// True shows the top tab strip and hides the page list in the NavigationBar; false does
        /// the reverse.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowTabs
        {
            get { return navigationTabs1.Visible; }
            set { uiBrowser.ShowPages = !value;
                  navigationTabs1.Visible = value;
            }
        }

        /// <summary>
        /// Registers a page type in both the NavigationBar and the tab strip, with the
        /// BrowsableItem as Tag so that clicks map back to it. The same type may be added twice,
        /// and FindItem then always returns the first entry.
        /// </summary>
        public void AddPage(Type type)
        {
            // create the browsable item entry.
            BrowsableItem item = new BrowsableItem(type);

            // add it to our list of items.
            _items.Add(item);

            // create a TabStrip for it
            TabStripPage tabStripPage = new TabStripPage();
            tabStripPage.ImageIndex = item.IconIndex;
            tabStripPage.Text = item.Description;
            tabStripPage.Tag = item;
            uiBrowser.Pages.Add(tabStripPage);

            // create a header tab if the object specifies it.          
            NavigationTab tab = new NavigationTab();
            tab.IconIndex = item.IconIndex;

            tab.Text = item.Description;
            tab.Tag = item;
            // Once the tab is added, the first registered page is navigated to at once, so the
            // control shows a page without a separate call.
            navigationTabs1.Tabs.Add(tab);
            
            // select the first one
            if (uiBrowser.Pages.Count == 1) NavigateTo(item);
        }

        private List<BrowsableItem> _items = new List<BrowsableItem>();

        /// <summary>
        /// A negative index means no page is selected, for example after NavigateTo(Type) shows an
        /// unregistered type, so nothing is navigated.
        /// </summary>
        private void OnActivePageIndexChanged(object sender, EventArgs e)
        {
            if (uiBrowser.ActivePageIndex >= 0)
            {
                BrowsableItem item = uiBrowser.Pages[uiBrowser.ActivePageIndex].Tag as BrowsableItem;
                if (item != null) NavigateTo(item);
            }
        }

        /// <summary>
        /// Newest first: index 0 is the most recently stored page, and _historyPosition is the
        /// index of the page now shown. GoBack moves the cursor toward older entries and GoForward
        /// moves it back toward 0.
        /// </summary>
        private List<BrowsableItem> _activePageHistory = new List<BrowsableItem>();
        private int _historyPosition = 0;

        private BrowsableItem FindItem(Type type)
        {
            foreach (BrowsableItem item in _items)
                if (item.ControlType == type)
                    return item;

            // Item hasn't been added
            return null;
        }

        /// <summary>
        /// Returns false without navigating when no page holds the item. If setting ActivePageIndex
        /// already navigated through OnActivePageIndexChanged, the second NavigateTo finds the
        /// control already active and does nothing.
        /// </summary>
        private bool SetSelectedItem(BrowsableItem item)
        {
            for (int i = 0; i < uiBrowser.Pages.Count; i++)
            {
                if (uiBrowser.Pages[i].Tag == item)
                {
                    uiBrowser.ActivePageIndex = i;
                    NavigateTo(item);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A registered type selects its page. An unregistered type gets a new BrowsableItem on
        /// each call, so each such call creates a new control instance, and the page list is
        /// deselected.
        /// </summary>
        public NavigationControl NavigateTo(Type type)
        {
            BrowsableItem item = FindItem(type);

            if (item == null)
            {
                // just create the object manually
                item = new BrowsableItem(type);
                uiBrowser.ActivePageIndex = -1;
                NavigateTo(item);
            }
            else SetSelectedItem(item);

            return item.GetControlInstance();
        }

        /// <summary>
        /// The forward button is hidden as well as disabled when there is nothing ahead; the back
        /// button is only disabled.
        /// </summary>
        private void CheckButtons()
        {
            uiNext.Enabled = CanGoForward;
            uiNext.Visible = CanGoForward;
            uiPrev.Enabled = CanGoBack;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanGoBack
        {
            // True when an older entry lies beyond the cursor; with three entries and the cursor
            // at 1, one more step back reaches index 2.
            get { return _activePageHistory.Count > 0 && _historyPosition + 1 < _activePageHistory.Count; }
        }

        public void GoBack()
        {
            if (CanGoBack)
            {
                ++_historyPosition;
                NavigateTo(_activePageHistory[_historyPosition], false);
            }
        }

        /// <summary>
        /// Forward is possible whenever the cursor has moved off the newest entry at index 0.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanGoForward
        {
            get { return _historyPosition > 0; 
                }
        }

        public void GoForward()
        {
            if (CanGoForward)
            {
                --_historyPosition;
                NavigateTo(_activePageHistory[_historyPosition], false);
            }
        }

        private NavigationControl NavigateTo(BrowsableItem item)
        {
            return NavigateTo(item, true);
        }

        /// <summary>
        /// When the item's control is already shown, nothing changes, including the history. With
        /// storeHistory, the entries newer than the cursor are dropped before the item is stored as
        /// the newest.
        /// </summary>
        private NavigationControl NavigateTo(BrowsableItem item, bool storeHistory)
        {
            NavigationControl nc = item.GetControlInstance();

            if (nc != _activeControl)
            {
                navigationTabs1.ActiveObjectTag = item;

                if (storeHistory)
                {
                    // With history [C, B, A] and the cursor on B at 1, C is removed and the cursor
                    // reaches 0, leaving [B, A] before the new item goes in front.
                    while (_historyPosition > 0 && _activePageHistory.Count > 0)
                    {
                        _activePageHistory.RemoveAt(0);
                        --_historyPosition;
                    }
                    _historyPosition = 0;

                    _activePageHistory.Insert(0, item);
                    // Caps the history at nine entries by discarding the oldest.
                    while (_activePageHistory.Count >= 10)
                        _activePageHistory.RemoveAt(_activePageHistory.Count - 1);

                    // The menu is rebuilt only on stored navigations. Back, forward and menu jumps
                    // leave the list unchanged, so the index tags on the menu items stay valid.
                    RebuildContextMenu();
                }

                uiBrowser.HeaderText = item.Description;
                SetNavigationControl(nc);
                CheckButtons();
            }

            return nc;
        }

        /// <summary>
        /// Lists the history from the cursor to the oldest entry, tagging each menu item with its
        /// history index. It is called right after storing, when the cursor is 0, so it lists the
        /// whole history.
        /// </summary>
        private void RebuildContextMenu()
        {
            contextMenuStrip1.Items.Clear();
            for (int i = _historyPosition; i < _activePageHistory.Count; i++)
            {
                ToolStripIconMenuItem tsi = new ToolStripIconMenuItem();
                tsi.Text = _activePageHistory[i].Description;
                tsi.ImageIndex = _activePageHistory[i].IconIndex;
                tsi.Tag = i;
                tsi.Click += new EventHandler(tsi_Click);
                contextMenuStrip1.Items.Add(tsi);
            }
        }

        private void tsi_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = sender as ToolStripItem;
            if ((tsi != null)&&(tsi.Tag != null))
            {
                // Jumps straight to the chosen entry without storing history, so the entries in
                // front of it can still be reached with GoForward.
                int pos = (int)tsi.Tag;

                _historyPosition = pos;
                NavigateTo(_activePageHistory[_historyPosition], false);
            }
               
        }

        /// <summary>
        /// Ignores null and the control already shown. The new control is added before the old one
        /// is removed. The old control is only detached and unsubscribed, not disposed, since its
        /// BrowsableItem still holds it.
        /// </summary>
        private void SetNavigationControl(NavigationControl value)
        {   
            if (_activeControl != value && value != null)
            {
                using (new WaitCursor())
                {
                    using (new FlickerFree(this))
                    {
                        SuspendLayout();
                        NavigationControl oldControl = _activeControl;
                        // Unsubscribing keeps a cached control that is no longer shown from
                        // raising this control's NotifyUrl.
                        if (oldControl != null) oldControl.NotifyUrl -= OnNotifyUrl;
                        _activeControl = value;
                        _activeControl.Visible = false;
                        _activeControl.Dock = DockStyle.Fill;
                        panel1.Controls.Add(_activeControl);
                        _activeControl.Visible = true;
                        _activeControl.NotifyUrl += OnNotifyUrl;

                        if (oldControl != null) panel1.Controls.Remove(oldControl);

                        // Loads the NavigationBar with the new control's Commands.
                        uiBrowser.LoadControl(_activeControl.Commands);
                        ResumeLayout();
                    }
                }
            }     
        }

        /// <summary>
        /// Relays NotifyUrl from whichever NavigationControl is currently shown.
        /// </summary>
        public event WelcomeScreenBase.NotifyUrlHandler NotifyUrl;

        private void OnNotifyUrl(string url)
        {
            if (NotifyUrl != null) NotifyUrl(url);
        }

        /// <summary>
        /// Disposing the designer container also disposes contextMenuStrip1, which was created with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitter1 = new ZalsaRen.Common.Controls.SplitterEx();
            this.uiBrowser = new ZalsaRen.Common.Controls.Navigation.NavigationBar();
            this.navigationTabs1 = new ZalsaRen.Common.Controls.Navigation.NavigationTabs();
            this.uiNext = new ZalsaRen.Common.Controls.IconButton();
            this.uiPrev = new ZalsaRen.Common.Controls.IconButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripIconMenuItem1 = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            this.panel2.SuspendLayout();
            this.navigationTabs1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(206, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(437, 444);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.uiBrowser);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 33);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(646, 450);
            this.panel2.TabIndex = 11;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Transparent;
            this.splitter1.Location = new System.Drawing.Point(203, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 444);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // uiBrowser
            // 
            this.uiBrowser.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiBrowser.HeaderText = "Navigation";
            this.uiBrowser.Location = new System.Drawing.Point(3, 3);
            this.uiBrowser.Name = "uiBrowser";
            this.uiBrowser.Size = new System.Drawing.Size(200, 444);
            this.uiBrowser.TabIndex = 1;
            this.uiBrowser.ActivePageIndexChanged += new System.EventHandler(this.OnActivePageIndexChanged);
            // 
            // navigationTabs1
            // 
            this.navigationTabs1.BottomRightOffset = 10;
            this.navigationTabs1.Controls.Add(this.uiNext);
            this.navigationTabs1.Controls.Add(this.uiPrev);
            this.navigationTabs1.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigationTabs1.Location = new System.Drawing.Point(0, 0);
            this.navigationTabs1.Name = "navigationTabs1";
            this.navigationTabs1.Padding = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.navigationTabs1.Size = new System.Drawing.Size(646, 33);
            this.navigationTabs1.TabIndex = 10;
            this.navigationTabs1.TabsHeight = 27;
            this.navigationTabs1.TabSpacing = 4;
            this.navigationTabs1.Visible = false;
            this.navigationTabs1.ActiveTabChanged += new System.EventHandler(this.navigationTabs1_ActiveTabChanged);
            // 
            // uiNext
            // 
            this.uiNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNext.DrawMode = ZalsaRen.Common.Controls.IconButton.IconButtonDrawMode.Toolbar;
            this.uiNext.ImageIndex = 17;
            this.uiNext.Location = new System.Drawing.Point(619, 5);
            this.uiNext.Name = "uiNext";
            this.uiNext.Size = new System.Drawing.Size(25, 24);
            this.uiNext.TabIndex = 9;
            this.uiNext.Click += new System.EventHandler(this.uiNext_Click);
            // 
            // uiPrev
            // 
            this.uiPrev.ContextMenuStrip = this.contextMenuStrip1;
            this.uiPrev.DrawMode = ZalsaRen.Common.Controls.IconButton.IconButtonDrawMode.Toolbar;
            this.uiPrev.ImageIndex = 16;
            this.uiPrev.Location = new System.Drawing.Point(2, 5);
            this.uiPrev.Name = "uiPrev";
            this.uiPrev.Size = new System.Drawing.Size(39, 24);
            this.uiPrev.TabIndex = 8;
            this.uiPrev.Click += new System.EventHandler(this.uiPrev_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripIconMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(204, 26);
            // 
            // toolStripIconMenuItem1
            // 
            this.toolStripIconMenuItem1.Name = "toolStripIconMenuItem1";
            this.toolStripIconMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.toolStripIconMenuItem1.Text = "toolStripIconMenuItem1";
            // 
            // Navigator
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.navigationTabs1);
            this.Name = "Navigator";
            this.Size = new System.Drawing.Size(646, 483);
            this.panel2.ResumeLayout(false);
            this.navigationTabs1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Tab clicks go through NavigateTo(Type), which finds the first registered item of that
        /// type and also selects its page.
        /// </summary>
        private void navigationTabs1_ActiveTabChanged(object sender, EventArgs e)
        {
            if (navigationTabs1.ActiveObjectTag is BrowsableItem)
                NavigateTo(((BrowsableItem)navigationTabs1.ActiveObjectTag).ControlType);
        }

        /// <summary>
        /// The back button also carries contextMenuStrip1, the history list built by
        /// RebuildContextMenu.
        /// </summary>
        private void uiPrev_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        private void uiNext_Click(object sender, EventArgs e)
        {
            GoForward();
        }
    }
}
