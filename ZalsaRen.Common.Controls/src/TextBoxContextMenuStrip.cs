/*
 * Builds a context menu of edit commands for a text box reached through a TextBoxWrapper, and
 * forwards each menu click to the matching wrapper call. Each time the menu becomes visible, it
 * moves focus to the text box. It then enables only the commands that fit the current undo state,
 * selection, clipboard and text. The first time CustomContextMenuContent holds items, it moves
 * them to the top of the menu. The skin renderer is resolved in order: an explicitly set renderer,
 * then the enclosing form's renderer, then the global SkinManager renderer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Win32api;
using System.Security.Permissions;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Contextual Menu for TextBox allowing :
    /// <list>
    ///     <item>Undo</item>
    ///     <item>Cut</item>
    ///     <item>Copy</item>
    ///     <item>Paste</item>
    ///     <item>Delete</item>
    ///     <item>Select All</item>
    /// </list>
    /// </summary>
    internal class TextBoxContextMenuStrip : ContextMenuStrip, ISkinable, IWin32Window
    {
        #region Data Members

        private SystemSkinRenderer _renderer;
        /// <summary>
        /// Every command acts on this wrapper. Each handler checks it for null, so a menu built
        /// with a null wrapper still shows but does nothing.
        /// </summary>
        private TextBoxWrapper _textBox;
        private ToolStripIconMenuItem uiUndo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripIconMenuItem uiCopy;
        private ToolStripIconMenuItem uiPaste;
        private ToolStripIconMenuItem uiDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripIconMenuItem uiSelectAll;
        private IContainer components;
        private ToolStripIconMenuItem uiCut;
        #endregion

        #region Public Properties

        /// <summary>
        /// Get/Set the Class Name
        /// </summary>
        [DefaultValue("")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                // The menu is invalidated only on a real change, so assigning the same class again
                // causes no repaint.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }
        string _cssClass = string.Empty;

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                // With no explicit renderer, the fallback is looked up on every read. A renderer
                // found later on an enclosing form therefore takes effect without any
                // reassignment.
                if (_renderer == null)
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    if (renderer != null)
                        return renderer;
                    else
                        return SkinManager.Renderer;
                }
                else
                    return _renderer;
            }
            set
            {
                if (_renderer != value)
                {
                    _renderer = value;
                    Invalidate();
                }
            }
        }

        private bool ShouldSerializeSkinRenderer()
        {
            // The designer serializes the renderer only when it was set explicitly and is not the
            // same object the enclosing form supplies.
            return _renderer != null && !object.ReferenceEquals(_renderer, WinnotForm.FindControlRenderer(this));
        }

        private void ResetSkinRenderer()
        {
            // Null clears the explicit renderer, so the getter falls back to the form's renderer
            // or the global one.
            SkinRenderer = null;
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// TexBoxContextMenu constructor
        /// </summary>
        /// <param name="parent"></param>
        public TextBoxContextMenuStrip(TextBoxWrapper parent)
        {
            _textBox = parent;
            // The items must exist before the Click handlers below can be attached to them.
            InitializeComponent();

            uiUndo.Click += OnUndo;
            uiCopy.Click += OnCopy;
            uiCut.Click += OnCut;
            uiPaste.Click += OnPaste;
            uiDelete.Click += OnDelete;
            uiSelectAll.Click += OnSelectAll;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// permet d'ajouter des entrées supplémentaires en début de menu contextuel.
        /// </summary>
        public ContextMenuStrip CustomContextMenuContent
        {
            // This is read only when the menu next becomes visible with items in it, and is then
            // reset to null. Assigning it again adds a new batch above the earlier one.
            get;set;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            uiUndo = new ToolStripIconMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            uiCut = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            uiCopy = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            uiPaste = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            uiDelete = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            uiSelectAll = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            this.SuspendLayout();
            // 
            // uiUndo
            // 
            uiUndo.ImageIndex = 24;
            uiUndo.Name = "uiUndo";
            uiUndo.Size = new System.Drawing.Size(164, 22);
            uiUndo.Text = "Annuler";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // uiCut
            // 
            uiCut.ImageIndex = 21;
            uiCut.Name = "uiCut";
            uiCut.Size = new System.Drawing.Size(164, 22);
            uiCut.Text = "Couper";
             // 
            // uiCopy
            // 
            uiCopy.ImageIndex = 22;
            uiCopy.Name = "uiCopy";
            uiCopy.Size = new System.Drawing.Size(164, 22);
            uiCopy.Text = "Copier";
            // 
            // uiPaste
            // 
            uiPaste.ImageIndex = 23;
            uiPaste.Name = "uiPaste";
            uiPaste.Size = new System.Drawing.Size(164, 22);
            uiPaste.Text = "Coller";
            // 
            // uiDelete
            // 
            uiDelete.Name = "uiDelete";
            uiDelete.Size = new System.Drawing.Size(164, 22);
            uiDelete.Text = "Supprimer";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // uiSelectAll
            // 
            uiSelectAll.Name = "uiSelectAll";
            uiSelectAll.Size = new System.Drawing.Size(164, 22);
            uiSelectAll.Text = "Sélectionner tout";
            // 
            // TextBoxContextMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            uiUndo,
            toolStripSeparator1,
            uiCut,
            uiCopy,
            uiPaste,
            uiDelete,
            toolStripSeparator2,
            uiSelectAll});
            this.Size = new System.Drawing.Size(165, 148);
            this.ResumeLayout(false);

        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Event occuring when ContextMenu becomes visible.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Visibility changes also fire on hide, so the state is refreshed only while the menu
            // is showing.
            if (_textBox != null && Visible)
            {
                // Focus is moved to the text box before its undo, selection and text state are
                // read.
                _textBox.Focus();
                uiUndo.Enabled = _textBox.CanUndo;
                // Copy, cut and delete need a non-empty selection. A caret with nothing selected
                // gives length 0 and disables all three.
                uiCopy.Enabled = _textBox.SelectionLength > 0;
                uiCut.Enabled = _textBox.SelectionLength > 0;
                uiDelete.Enabled = _textBox.SelectionLength > 0;
                uiPaste.Enabled = Clipboard.ContainsText(TextDataFormat.Text);
                // With no handle the wrapper's Text is empty, so select all is disabled.
                uiSelectAll.Enabled = _textBox.Text.Length > 0;
                //Ajouter les entrées personnalisées au sommet de la liste.
                if (CustomContextMenuContent != null)
                {
                    if (CustomContextMenuContent.Items.Count > 0)
                    {
                        // The separator is inserted at index 0 first, so the custom items inserted
                        // after it end up above it.
                        this.Items.Insert(0,new System.Windows.Forms.ToolStripSeparator());
                        // Walking backwards and inserting each item at 0 keeps the source order.
                        // For source items A, B, the loop inserts B and then A, which gives A, B,
                        // separator.
                        for (int i = CustomContextMenuContent.Items.Count - 1; i >= 0; i--)
                        {
                            this.Items.Insert(0,CustomContextMenuContent.Items[i]);
                        }
                        //ne pas ajouter deux fois les mêmes éléments....
                        CustomContextMenuContent = null;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        private void OnUndo(object sender, EventArgs e)
        {
            if (_textBox != null)
                _textBox.Undo();
        }

        private void OnCopy(object sender, EventArgs e)
        {
            if (_textBox != null)
                _textBox.Copy();
        }

        private void OnCut(object sender, EventArgs e)
        {
            if (_textBox != null)
                _textBox.Cut();
        }

        private void OnDelete(object sender, EventArgs e)
        {
            // This goes through the SelectedText setter, which replaces the selection with an
            // empty string and empties the undo buffer. A delete made from this menu therefore
            // cannot be undone.
            if (_textBox != null)
                _textBox.SelectedText = "";
        }

        private void OnPaste(object sender, EventArgs e)
        {
            if (_textBox != null)
                _textBox.Paste();
        }

        private void OnSelectAll(object sender, EventArgs e)
        {
            if (_textBox != null)
                _textBox.SelectAll();
        }
        #endregion

    }
}
