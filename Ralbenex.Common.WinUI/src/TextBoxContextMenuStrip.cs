/*
 * Provides a context menu tied to one TextBox, plus an expandable set of colors for styling
 * context menus. Each item calls the matching TextBox method. Every time the menu becomes visible,
 * it re-enables items from the box's undo, selection, clipboard and text state. Items placed in
 * CustomContextMenuContent are merged in at the top on the next showing, and then the property is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
	#region TextBoxContextMenuStrip

	internal class TextBoxContextMenuStrip : RalbenexContextMenuStrip
	{
		/// <summary>
		/// This is the box every command acts on. It may be null, in which case showing the menu
		/// leaves item states untouched and every click does nothing.
		/// </summary>
		private TextBox _textBox;
		private System.Windows.Forms.ToolStripMenuItem uiUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem uiCopy;
		private System.Windows.Forms.ToolStripMenuItem uiPaste;
		private System.Windows.Forms.ToolStripMenuItem uiDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem uiSelectAll;
		private System.Windows.Forms.ToolStripMenuItem uiCut;

		/// <summary>
		/// The handlers are attached after InitializeComponent because the item fields are created
		/// there and are null before it runs.
		/// </summary>
		public TextBoxContextMenuStrip(TextBox parent)
		{
			this._textBox = parent;

			this.InitializeComponent();

			this.uiUndo.Click += new EventHandler(OnUndo);
			this.uiCopy.Click += new EventHandler(OnCopy);
			this.uiCut.Click += new EventHandler(OnCut);
			this.uiPaste.Click += new EventHandler(OnPaste);
			this.uiDelete.Click += new EventHandler(OnDelete);
			this.uiSelectAll.Click += new EventHandler(OnSelectAll);
		}

		/// <summary>
		/// The menu consumes this on its next showing and resets it to null. Merged items stay in
		/// this menu afterwards, so setting it again adds a further separator and set of items.
		/// </summary>
		public ContextMenuStrip CustomContextMenuContent { get; set; }

		private void InitializeComponent()
		{
			this.uiUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.uiCut = new System.Windows.Forms.ToolStripMenuItem();
			this.uiCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.uiPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.uiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.uiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.SuspendLayout();
			// 
			// uiUndo
			// 
			this.uiUndo.Image = global::Ralbenex.Common.WinUI.Properties.Resources.undo16x16;
			this.uiUndo.Name = "uiUndo";
			this.uiUndo.Size = new System.Drawing.Size(164, 22);
			this.uiUndo.Text = "Annuler";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
			// 
			// uiCut
			// 
			this.uiCut.Image = global::Ralbenex.Common.WinUI.Properties.Resources.CutHS;
			this.uiCut.Name = "uiCut";
			this.uiCut.Size = new System.Drawing.Size(164, 22);
			this.uiCut.Text = "Couper";
			// 
			// uiCopy
			// 
			this.uiCopy.Image = global::Ralbenex.Common.WinUI.Properties.Resources.CopyHS;
			this.uiCopy.Name = "uiCopy";
			this.uiCopy.Size = new System.Drawing.Size(164, 22);
			this.uiCopy.Text = "Copier";
			// 
			// uiPaste
			// 
			this.uiPaste.Image = global::Ralbenex.Common.WinUI.Properties.Resources.PasteHS;
			this.uiPaste.Name = "uiPaste";
			this.uiPaste.Size = new System.Drawing.Size(164, 22);
			this.uiPaste.Text = "Coller";
			// 
			// uiDelete
			// 
			this.uiDelete.Name = "uiDelete";
			this.uiDelete.Size = new System.Drawing.Size(164, 22);
			this.uiDelete.Text = "Supprimer";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
			// 
			// uiSelectAll
			// 
			this.uiSelectAll.Name = "uiSelectAll";
			this.uiSelectAll.Size = new System.Drawing.Size(164, 22);
			this.uiSelectAll.Text = "Sélectionner tout";
			// 
			// TextBoxContextMenuStrip
			// 
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uiUndo,
            this.toolStripSeparator1,
            this.uiCut,
            this.uiCopy,
            this.uiPaste,
            this.uiDelete,
            this.toolStripSeparator2,
            this.uiSelectAll});
			this.Size = new System.Drawing.Size(165, 148);
			this.ResumeLayout(false);

		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// This runs only when the menu turns visible, not when it hides. State is recomputed
			// on each showing because undo history, selection, clipboard and text can all change
			// between showings.
			if (this._textBox != null && this.Visible)
			{
				this._textBox.Focus();
				this.uiUndo.Enabled = this._textBox.CanUndo;
				// Copy, Cut and Delete need a non-empty selection. For example, with "abc" in the
				// box and nothing selected, SelectionLength is 0 and all three items are disabled.
				this.uiCopy.Enabled = this._textBox.SelectionLength > 0;
				this.uiCut.Enabled = this._textBox.SelectionLength > 0;
				this.uiDelete.Enabled = this._textBox.SelectionLength > 0;
				// Paste is enabled only when the clipboard holds text, so an image on the
				// clipboard leaves it disabled.
				this.uiPaste.Enabled = Clipboard.ContainsText(TextDataFormat.Text);
				this.uiSelectAll.Enabled = this._textBox.Text.Length > 0;

				if (this.CustomContextMenuContent != null && this.CustomContextMenuContent.Items.Count > 0)
				{
					// The separator goes in at index 0 first. Each custom item is then inserted at
					// index 0 from last to first, which pushes the separator down and keeps the
					// custom order. For example, custom items A, B, C end up as A, B, C,
					// separator, Undo.
					this.Items.Insert(0, new ToolStripSeparator());

					for (int i = this.CustomContextMenuContent.Items.Count - 1; i >= 0; i--)
					{
						this.Items.Insert(0, this.CustomContextMenuContent.Items[i]);
					}

					// Clearing the property makes the merge happen once. Without it, every later
					// showing would insert another separator.
					this.CustomContextMenuContent = null;
				}
			}
		}

		private void OnUndo(object sender, EventArgs e)
		{
			if (this._textBox != null)
			{
				this._textBox.Undo();
			}
		}

		private void OnCopy(object sender, EventArgs e)
		{
			if (this._textBox != null)
			{
				this._textBox.Copy();
			}
		}

		private void OnCut(object sender, EventArgs e)
		{
			if (this._textBox != null)
			{
				this._textBox.Cut();
			}
		}

		private void OnDelete(object sender, EventArgs e)
		{
			if (this._textBox != null)
			{
				// Setting the selection to an empty string removes the selected text without
				// touching the clipboard, unlike Cut.
				this._textBox.SelectedText = "";
			}
		}

		private void OnPaste(object sender, EventArgs e)
		{
			if (this._textBox != null)
			{
				this._textBox.Paste();
			}
		}

		private void OnSelectAll(object sender, EventArgs e)
		{
			if (this._textBox != null)
			{
				this._textBox.SelectAll();
			}
		}

	}

	#endregion

	#region RalbenexContextMenuStripStyle

	/// <summary>
	/// Holds the thirteen colors used to style a context menu. ExpandableObjectConverter lets it
	/// open as a nested group of properties in the property grid.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RalbenexContextMenuStripStyle
	{
		#region

		/// <summary>
		/// Each field's initial value must match the DefaultValue attribute on its property. If
		/// they differ, the designer treats the starting color as changed and serialises it, and
		/// Reset in the property grid gives a different color.
		/// </summary>
		private Color _toolStripBorderColor = Color.FromArgb(243, 137, 25);
		private Color _separatorDarkColor = Color.FromArgb(243, 137, 25);
		private Color _separatorLigthColor = Color.White;
		private Color _menuItemSelectedColor = Color.FromArgb(250, 205, 159);
		private Color _menuBorderColor = Color.FromArgb(243, 137, 25);
		private Color _menuItemBorderColor = Color.FromArgb(243, 137, 25);
		private Color _imageMarginGradientBeginColor = Color.White;
		private Color _imageMarginGradientMiddleColor = Color.FromArgb(250, 205, 159);
		private Color _imageMarginGradientEndColor = Color.FromArgb(243, 137, 25);
		private Color _toolStripGradientBeginColor = Color.White;
		private Color _toolStripGradientMiddleColor = Color.White;
		private Color _toolStripGradientEndColor = Color.White;
		private Color _toolStripDropDownBackgroundColor = Color.White;

		#endregion

		#region Properties

		/// <summary>
		/// The Color type converter parses the attribute string, so "243, 137, 25" is read as red
		/// 243, green 137, blue 25, matching the field's initial value.
		/// </summary>
		[DefaultValue(typeof(Color), "243, 137, 25")]
		public Color ToolStripBorderColor
		{
			get { return _toolStripBorderColor; }
			set { _toolStripBorderColor = value; }
		}

		[DefaultValue(typeof(Color), "243, 137, 25")]
		public Color SeparatorDarkColor
		{
			get { return _separatorDarkColor; }
			set { _separatorDarkColor = value; }
		}

		[DefaultValue(typeof(Color), "White")]
		public Color SeparatorLigthColor
		{
			get { return _separatorLigthColor; }
			set { _separatorLigthColor = value; }
		}

		[DefaultValue(typeof(Color), "250, 205, 159")]
		public Color MenuItemSelectedColor
		{
			get { return _menuItemSelectedColor; }
			set { _menuItemSelectedColor = value; }
		}

		[DefaultValue(typeof(Color), "243, 137, 25")]
		public Color MenuBorderColor
		{
			get { return _menuBorderColor; }
			set { _menuBorderColor = value; }
		}

		[DefaultValue(typeof(Color), "243, 137, 25")]
		public Color MenuItemBorderColor
		{
			get { return _menuItemBorderColor; }
			set { _menuItemBorderColor = value; }
		}

		[DefaultValue(typeof(Color), "White")]
		public Color ImageMarginGradientBeginColor
		{
			get { return _imageMarginGradientBeginColor; }
			set { _imageMarginGradientBeginColor = value; }
		}

		[DefaultValue(typeof(Color), "250, 205, 159")]
		public Color ImageMarginGradientMiddleColor
		{
			get { return _imageMarginGradientMiddleColor; }
			set { _imageMarginGradientMiddleColor = value; }
		}

		[DefaultValue(typeof(Color), "243, 137, 25")]
		public Color ImageMarginGradientEndColor
		{
			get { return _imageMarginGradientEndColor; }
			set { _imageMarginGradientEndColor = value; }
		}

		[DefaultValue(typeof(Color), "White")]
		public Color ToolStripGradientBeginColor
		{
			get { return _toolStripGradientBeginColor; }
			set { _toolStripGradientBeginColor = value; }
		}

		[DefaultValue(typeof(Color), "White")]
		public Color ToolStripGradientMiddleColor
		{
			get { return _toolStripGradientMiddleColor; }
			set { _toolStripGradientMiddleColor = value; }
		}

		[DefaultValue(typeof(Color), "White")]
		public Color ToolStripGradientEndColor
		{
			get { return _toolStripGradientEndColor; }
			set { _toolStripGradientEndColor = value; }
		}

		[DefaultValue(typeof(Color), "White")]
		public Color ToolStripDropDownBackgroundColor
		{
			get { return _toolStripDropDownBackgroundColor; }
			set { _toolStripDropDownBackgroundColor = value; }
		}

		#endregion
	}

	#endregion
}
