/*
 * Implements the ListView's mouse handling and its data binding. Mouse overrides do nothing when
 * VisualizationOnly is set, and OnMouseMove uses the custom HitTest to track the item under the
 * pointer and repaint it. Setting DataSource or any binding member calls tryDataBinding. That
 * picks a CurrencyManager, rebuilds items through InitializeDataSource and AddRows, and then
 * subscribes to the manager's events. Each row becomes an item through GetItemFromRowObject, which
 * reads column values by reflection and also sets colour, icon, add-on text and group. The shared
 * _lockListChanged flag stops selection changes and manager notifications from feeding back into
 * each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Win32api;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Reflection;


namespace ZalsaRen.Common.Controls
{
	public partial class ListViewEx : System.Windows.Forms.ListView, ISkinable, IWin32Window, IComparer, ISupportInitialize
	{
		/// <summary>
		/// In a non-Details owner-drawn view, a mouse-up over an item selects that item directly
		/// and skips the base handler. A mouse-up anywhere else, or in Details view, goes to the
		/// base handler as usual.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (_visualizationOnly)
				return;

			if (View != System.Windows.Forms.View.Details && OwnerDraw)
			{
				ListViewHitTestInfo info = HitTest(e.X, e.Y);
				if (info.Item != null)
				{
					info.Item.Selected = true;
					return;
				}
			}

			base.OnMouseUp(e);
		}

		/// <summary>
		/// Hit-tests through a native message instead of the base implementation, and maps the
		/// native flags onto ListViewHitTestLocations. A point outside ClientRectangle returns an
		/// empty result at once, so no message is sent for it.
		/// </summary>
		public ListViewHitTestInfo HitTest(int x, int y)
		{

			if (!ClientRectangle.Contains(x, y))
			{ // so the following can assume 0<=point.X<=clientsize.Width
				return new ListViewHitTestInfo(null, null, ListViewHitTestLocations.None);
			}

			LVHITTESTINFO lvHitInfo = new LVHITTESTINFO();
			lvHitInfo.pt_x = x;
			lvHitInfo.pt_y = y;

			int index = -1;
			// Without a window handle no message can be sent, so index stays -1 and the result has
			// no item.
			if (IsHandleCreated)
			{
				// Details view sends a different message from the other views. Only the Details
				// branch below reads iSubItem from the filled structure.
				if (View == System.Windows.Forms.View.Details)
					index = SendMessage(Handle, 0x1039, 0, lvHitInfo);
				else
					index = SendMessage(Handle, (int)LVM_HITTEST, 0, lvHitInfo);
			}

			ListViewItem hit = (index == -1) ? null : Items[index];
			ListViewHitTestLocations loc = ListViewHitTestLocations.None;
			// When flag bit 0x0008 is set, the flags are narrowed by MASK_HITTESTFLAG and tagged
			// with AboveClientArea if no item was hit, or with StateImage if one was. Example: no
			// item and the bit set gives (MASK_HITTESTFLAG & flags) | AboveClientArea. Without the
			// bit, the raw flags are cast through unchanged.
			if ((hit == null) && ((lvHitInfo.flags & 0x0008) == 0x0008))
			{
				loc = (ListViewHitTestLocations)(((int)MASK_HITTESTFLAG & lvHitInfo.flags) | (int)ListViewHitTestLocations.AboveClientArea);
			}
			else if ((hit != null) && ((lvHitInfo.flags & 0x0008) == 0x0008))
			{
				loc = (ListViewHitTestLocations)(((int)MASK_HITTESTFLAG & lvHitInfo.flags) | (int)ListViewHitTestLocations.StateImage);
			}
			else loc = (ListViewHitTestLocations)lvHitInfo.flags;

			// A subitem is returned only in Details view, and only when iSubItem is a valid index
			// into the hit item's SubItems. Otherwise the subitem is null.
			if (View == System.Windows.Forms.View.Details && hit != null)
			{
				if (lvHitInfo.iSubItem >= 0 && lvHitInfo.iSubItem < hit.SubItems.Count)
					return new ListViewHitTestInfo(hit, hit.SubItems[lvHitInfo.iSubItem], loc);
				else
					return new ListViewHitTestInfo(hit, null, loc);
			}
			else
				return new ListViewHitTestInfo(hit, null, loc);
		}


		/// <summary>
		/// Runs base handling first, then updates trackedItemIndex for the item under the pointer
		/// and forwards the hit to TipMouseMove. Any exception from hit-testing, repainting or the
		/// tip code is swallowed, so a mouse move cannot throw.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (ClientRectangle.Contains(e.Location))
			{
				try
				{
					ListViewHitTestInfo hit = HitTest(e.X, e.Y);

					// Hot-tracking happens when a theme is active, when activation is OneClick, or
					// when the skin draws custom headers. By De Morgan's rule, the negated clause
					// is true when either of the first two holds.
					if (!(!ControlTools.IsThemeActive && Activation != ItemActivation.OneClick) || SkinRenderer.SupportsCustomListViewHeaders())
					{
						int index = -1;
						if (hit.Item != null)
							index = hit.Item.Index;

						// Only a change of the tracked item repaints anything. Both the old and
						// the new item bounds are invalidated, so the old highlight is removed and
						// the new one drawn. Each index is range-checked because the item list may
						// have shrunk since the last move.
						if (trackedItemIndex != index)
						{
							int oldTrackedIndex = trackedItemIndex;
							trackedItemIndex = index;

							if (oldTrackedIndex >= 0 && oldTrackedIndex < Items.Count)
								Invalidate(Items[oldTrackedIndex].Bounds);

							if (trackedItemIndex >= 0 && trackedItemIndex < Items.Count)
								Invalidate(Items[trackedItemIndex].Bounds);
						}
					}


					TipMouseMove(e, hit);
				}
				catch
				{ }
			}

		}

		protected override void OnMouseHover(EventArgs e)
		{
			if (_visualizationOnly)
				return;

			base.OnMouseHover(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (_visualizationOnly)
				return;

			base.OnMouseClick(e);
		}

		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			if (_visualizationOnly)
				return;

			base.OnMouseCaptureChanged(e);
		}

		/// <summary>
		/// _isMouseOver is set before the VisualizationOnly check, so hover state is recorded even
		/// when the rest of the handler is skipped.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			_isMouseOver = true;
			if (_visualizationOnly)
				return;

			base.OnMouseEnter(e);

			if (_manageBackColor)
			{
				if (SkinRenderer.SupportsTextBoxBackgroundPainting())
					this.Invalidate();
			}
			if (SkinRenderer.SupportsCustomBorders())
				SendMessage(Handle, 0x0085, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// When true, the mouse up, hover, click, capture-changed and enter handlers and
		/// OnSelectedIndexChanged return without calling their base handlers. OnMouseMove is not
		/// gated.
		/// </summary>
		[DefaultValue(false)]
		[Category("Behaviour")]
		public bool VisualizationOnly
		{
			get { return _visualizationOnly; }
			set { _visualizationOnly = value; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (_visualizationOnly)
				return;

			base.OnSelectedIndexChanged(e);

			// Moves the currency manager to the selected row, so bound controls follow the list.
			// _lockListChanged is held during the assignment so that OnListManagerPositionChanged
			// and OnListChanged ignore the notifications it raises. If SelectedObject is not in
			// the list, IndexOf yields -1.
			if (!_lockListChanged && listManager != null && SelectedIndices.Count > 0 && listManager.List != null)
			{
				_lockListChanged = true;
				listManager.Position = listManager.List.IndexOf(SelectedObject);
				_lockListChanged = false;

			}

		}


		/// <summary>
		/// Handlers return whether a row is valid and may fill the message by ref.
		/// GetItemFromRowObject uses the result for colour, icon, tooltip and IsValid.
		/// </summary>
		public event OnValidateRow ValidateRow;




		#region Data Bndinggs

		/// <summary>
		/// Commits any pending edit on the current row. Exceptions from the commit are swallowed.
		/// </summary>
		private void UpdateListManager()
		{
			try
			{
				if (listManager != null)
					listManager.EndCurrentEdit();
			}
			catch { }
		}


		/// <summary>
		/// Must stay symmetric with UnWireDataSource. A handler left attached to a replaced manager
		/// would keep calling into this control.
		/// </summary>
		private void WireDataSource()
		{
			if (listManager != null)
			{
				listManager.CurrentChanged += new EventHandler(OnListManagerCurrentChanged);
				listManager.PositionChanged += new EventHandler(OnListManagerPositionChanged);
				listManager.ItemChanged += new ItemChangedEventHandler(OnListManagerItemChanged);
				listManager.MetaDataChanged += new EventHandler(OnListManagerMetaDataChanged);
				listManager.ListChanged += new ListChangedEventHandler(OnListManagerListChanged);
			}
		}
		private void OnListManagerListChanged(object sender, ListChangedEventArgs e)
		{
			OnListChanged(sender, e);
		}

		private void UnWireDataSource()
		{
			if (listManager != null)
			{
				listManager.ListChanged -= new ListChangedEventHandler(OnListManagerListChanged);
				listManager.CurrentChanged -= new EventHandler(OnListManagerCurrentChanged);
				listManager.PositionChanged -= new EventHandler(OnListManagerPositionChanged);
				listManager.ItemChanged -= new ItemChangedEventHandler(OnListManagerItemChanged);
				listManager.MetaDataChanged -= new EventHandler(OnListManagerMetaDataChanged);
			}
		}

		private void OnListManagerMetaDataChanged(object sender, EventArgs e)
		{

		}

		private void OnListManagerItemChanged(object sender, ItemChangedEventArgs e)
		{

		}

		private void OnListManagerPositionChanged(object sender, EventArgs e)
		{
			// Outside virtual mode the item is found by its bound row, since a RowAdding cancel
			// breaks the one to one mapping of list positions onto items.
			if (!_lockListChanged && listManager.Position >= 0)
			{
				// Example: with position 3 in virtual mode, item 3 is selected directly. Outside
				// virtual mode, the item whose Tag is listManager.Current is looked up instead.
				int index = VirtualMode ? listManager.Position : IndexOfRowItem(listManager.Current);
				if (index >= 0 && index < Items.Count)
				{
					SetSelectedItem(this.Items[index]);
					EnsureVisible(index);
				}
			}
		}

		/// <summary>
		/// Linear scan comparing Tag with the row by reference (object ==) and returning the first
		/// match, or -1 if none. The cost grows with the item count on each position change.
		/// </summary>
		private int IndexOfRowItem(object row)
		{
			for (int i = 0; i < Items.Count; i++)
				if (Items[i].Tag == row)
					return i;
			return -1;
		}

		private void OnListManagerCurrentChanged(object sender, EventArgs e)
		{

		}




		/// <summary>
		/// Rebuilds the whole binding. Items and groups are cleared first, so every outcome starts
		/// from an empty list.
		/// </summary>
		protected void tryDataBinding()
		{
			Items.Clear();
			Groups.Clear();
			// A Type as data source is treated like no source: the control is unbound and left
			// empty.
			if (dataSource == null || BindingContext == null || dataSource != null && dataSource is Type)
			{
				UnWireDataSource();
				listManager = null;
				return;
			}
			// The BindingContext returns one shared manager per source and member pair. A result
			// that is not a CurrencyManager is handled as a non-list binding.
			CurrencyManager tempList = BindingContext[dataSource, bindingSourceDataMember] as CurrencyManager;


			// With no currency manager, InitializeDataSource still runs. BindedList then falls
			// back to the raw source when it is IEnumerable, but no change notifications are
			// received.
			if (tempList == null)
			{
				UnWireDataSource();
				listManager = null;

				InitializeDataSource();
			}
			else
			{
				// The old manager is unwired before being replaced. The new manager is wired only
				// after the items are built, so its events do not reach the handlers during the
				// fill.
				UnWireDataSource();
				listManager = tempList;
				InitializeDataSource();
				WireDataSource();
			}
		}

		/// <summary>
		/// Prefers the currency manager's list. Otherwise it uses the data source itself if that is
		/// enumerable, and null when neither exists.
		/// </summary>
		[Browsable(false)]
		public IEnumerable BindedList
		{
			get
			{
				if (listManager != null)
					return listManager.List;
				else if (dataSource != null && dataSource is IEnumerable)
					return dataSource as IEnumerable;
				else
					return null;
			}
		}

		/// <summary>
		/// Does nothing when BindedList is null. Otherwise it rebuilds the displayed items from the
		/// list, in virtual or normal mode.
		/// </summary>
		public void InitializeDataSource()
		{

			if (BindedList != null)
			{
				this.SuspendLayout();

				// Any stored item index and sort column would refer to the old item set, so both
				// are reset to -1.
				trackedItemIndex = -1;
				lastSortColumnIndex = -1;

				if (VirtualMode)
				{
					if (_vitualItems != null)
						_vitualItems.Clear();

					this.BeginUpdate();

					try
					{
						SelectedIndices.Clear();

						// VirtualMode is switched off and on again before the new VirtualListSize
						// is set. Exceptions in this block are swallowed, and EndUpdate still runs
						// afterwards.
						VirtualMode = false;
						VirtualMode = true;

						this.VirtualListSize = GetBindedListCount();
					}
					catch
					{

					}


					EndUpdate();
				}
				else
				{
					this.BeginUpdate();
					this.Groups.Clear();
					this.Items.Clear();
					// The time taken by AddRows is measured with TickCount and written to debug
					// output only.
					int t = System.Environment.TickCount;
					AddRows();

					t = System.Environment.TickCount - t;
					System.Diagnostics.Debug.WriteLine("ListViewEx AddRows  -> " + t.ToString() + " ms");
					EndUpdate();
				}

				this.ResumeLayout();

			}

		}

		[Category("Data")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(null)]
		[AttributeProvider(typeof(IListSource))]
		public virtual object DataSource
		{
			get
			{
				return dataSource;
			}
			// Unlike the member properties, this setter has no equality check, so assigning the
			// same source again still rebuilds everything.
			set
			{
				dataSource = value;
				tryDataBinding();
			}
		}

		public event CreateGroupEventHandler CreateGroup;

		/// <summary>
		/// When false, OnListChanged skips ItemChanged notifications. Adds, deletes, moves and
		/// resets are still handled.
		/// </summary>
		[Category("Data")]
		[DefaultValue(true)]
		public bool TrackNotifyPropertyChangedEvents
		{
			get
			{
				return _trackListChanged;
			}
			set
			{
				_trackListChanged = value;
			}
		}

		[Category("Data")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public virtual string DataMember
		{
			get
			{
				return bindingSourceDataMember;
			}
			set
			{
				if (bindingSourceDataMember != value)
				{
					bindingSourceDataMember = value;
					tryDataBinding();
				}
			}
		}

		[Category("Data")]
		[DefaultValue("")]
		[Editor(typeof(Common.Controls.Design.DataPropertyNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string IconIndexMember
		{
			get
			{
				return bindingSourceIconIndexMember;
			}
			set
			{
				if (bindingSourceIconIndexMember != value)
				{
					bindingSourceIconIndexMember = value;
					tryDataBinding();
				}
			}
		}

		[Category("Data")]
		[DefaultValue("")]
		[Editor(typeof(Common.Controls.Design.DataPropertyNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string AddonMember
		{
			get
			{
				return bindingSourceAddonMember;
			}
			set
			{
				if (bindingSourceAddonMember != value)
				{
					bindingSourceAddonMember = value;

					// Row height is recomputed only when no explicit rowHeight is set, that is
					// when rowHeight is 0 or less.
					if (!string.IsNullOrEmpty(bindingSourceAddonMember) && rowHeight <= 0)
						RecalcRowHeight();

					tryDataBinding();
				}
			}
		}

		/// <summary>
		/// Example: if DpiAdjustSize returns 28 and the adjusted text height is 15, two add-on
		/// lines give 28 + 15 * 2 = 58.
		/// </summary>
		private void RecalcRowHeight()
		{
			using (Font fnt = ControlTools.MessageFont)
			{
				Size sz = TextRenderer.MeasureText("W", fnt);

				EffectiveRowHeight = ControlTools.DpiAdjustSize(28) + ControlTools.DpiAdjustSize(sz.Height) * _addonLines;
			}
		}

		[Category("Data")]
		[DefaultValue(0)]
		public int AddonLines
		{
			get
			{
				return _addonLines;
			}
			set
			{
				if (_addonLines != value)
				{
					_addonLines = value;
					// Zero or negative line counts set EffectiveRowHeight to -1 instead of
					// computing a height.
					if (_addonLines > 0)
						RecalcRowHeight();
					else
						EffectiveRowHeight = -1;
					tryDataBinding();
				}
			}
		}

		[Category("Data")]
		[DefaultValue("")]
		[Editor(typeof(Common.Controls.Design.DataPropertyNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ItemColorMember
		{
			get
			{
				return bindingSourceItemColorMember;
			}
			set
			{
				if (bindingSourceItemColorMember != value)
				{
					bindingSourceItemColorMember = value;
					tryDataBinding();
				}
			}
		}



		[Category("Data")]
		[DefaultValue("")]
		[Editor(typeof(Common.Controls.Design.DataPropertyNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string GroupByMember
		{
			get
			{
				return bindingSourceGroupMember;
			}
			set
			{
				if (bindingSourceGroupMember != value)
				{
					bindingSourceGroupMember = value;
					tryDataBinding();
				}
			}
		}

		/// <summary>
		/// Only stores the value. It takes effect when AddRows builds its group comparer on the
		/// next rebuild.
		/// </summary>
		[Category("Data")]
		[Browsable(true)]
		[DefaultValue(typeof(SortOrder), "Ascending")]
		public SortOrder GroupSortOrder
		{
			get { return _groupSortOrder; }
			set
			{
				if (_groupSortOrder != value)
				{
					_groupSortOrder = value;
				}
			}
		}


		/// <summary>
		/// Injects (inserts,updates,replaces) a row into the table from its dataset
		/// </summary>
		protected void OnListChanged(object sender, ListChangedEventArgs args)
		{
			// Ignores notifications raised while this control itself is moving the manager, and
			// any that arrive when it is unbound. Column schema changes are ignored too.
			if (_lockListChanged)
				return;

			if (listManager == null)
				return;

			if (args.ListChangedType == ListChangedType.PropertyDescriptorAdded ||
				 args.ListChangedType == ListChangedType.PropertyDescriptorChanged ||
				 args.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
				return;



			// Reset, delete and move are not patched in place. The whole list is rebuilt, and the
			// header is repainted.
			if (args.ListChangedType == ListChangedType.Reset ||
				 args.ListChangedType == ListChangedType.ItemDeleted ||
				 args.ListChangedType == ListChangedType.ItemMoved)
			{
				InitializeDataSource();
				if (_header != null)
					_header.Invalidate();
			}

			if (args.ListChangedType == ListChangedType.ItemAdded)
			{
				// The new row is read at NewIndex but its item is appended at the end of Items,
				// not inserted at that position.
				object o = listManager.List[args.NewIndex];

				SortedDictionary<string, ListViewGroup> d = new SortedDictionary<string, ListViewGroup>();
				ListViewItemEx item = GetItemFromRowObject(o, ref d);

				ListViewItem it = Items.Add(item);
				it.ToolTipText = item.ToolTipText;
				it.Tag = o;

				// Groups are looked up in this.Groups first, so d holds only groups created for
				// this row. Each one is added if the control does not have it yet.
				if (d.Count > 0)
				{
					foreach (KeyValuePair<string, ListViewGroup> kp in d)
					{
						if (!Groups.Contains(kp.Value))
							Groups.Add(kp.Value);
					}
				}
			}


			// The matching item is found by reference comparison of Tag. A new item is built and
			// its Text, ImageIndex and ForeColor are copied over.
			if (_trackListChanged == true && args.ListChangedType == ListChangedType.ItemChanged)
			{
				SortedDictionary<string, ListViewGroup> d = new SortedDictionary<string, ListViewGroup>();
				object o = listManager.List[args.NewIndex];
				for (int i = 0; i < Items.Count; i++)
				{
					ListViewItem item = Items[i];
					if (item.Tag == o)
					{
						ListViewItemEx nitem = GetItemFromRowObject(o, ref d);


						Items[i].Text = nitem.Text;
						Items[i].ImageIndex = nitem.ImageIndex;
						Items[i].ForeColor = nitem.ForeColor;

						// Only subitems that already exist are refreshed. Group membership and
						// subitem count are left as they were, and the group dictionary d is
						// discarded.
						for (int j = 0; j < Items[i].SubItems.Count; j++)
						{
							ListViewItem.ListViewSubItem sit = Items[i].SubItems[j];

							if (j < nitem.SubItems.Count)
								sit.Text = nitem.SubItems[j].Text;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Builds one item from a row object. It reads each column's value, formats it, then
		/// applies validation, colour, icon, add-on text and grouping. ItemDispInfo is raised for
		/// every item built, string rows included.
		/// </summary>
		private ListViewItemEx GetItemFromRowObject(object row, ref SortedDictionary<string, ListViewGroup> groups)
		{
			ListViewItemEx itemx = new ListViewItemEx();

			// specific for colsselector dialog
			if (row is string)
			{
				// A string row becomes a plain one-text item. Validation, colour, icon and
				// grouping are skipped for it.
				itemx.Text = (string)row;
				itemx.Tag = row;
			}
			else
			{
				for (int i = 0; i < Columns.Count; i++)
				{
					ColumnHeader col = Columns[i];
					ColumnHeaderEx colEx = col as ColumnHeaderEx;

					// A ColumnHeaderEx supplies its BindingMember. A plain column supplies its Tag
					// when the Tag is a string. Columns with neither are skipped and add no
					// subitem.
					string membername = null;

					// priority on change
					if (colEx != null)
						membername = colEx.BindingMember;
					else if (col.Tag is string)
						membername = (string)col.Tag;

					if (!string.IsNullOrEmpty(membername))
					{
						object value = null;

						try
						{
							// A member named "this" leaves value null, so the column text becomes
							// an empty string.
							if (membername != "this")
							{
								if (colEx != null)
								{
									value = colEx.GetValue(row);
								}
								else
								{
									BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.GetProperty | BindingFlags.GetField;
									value = row.GetType().InvokeMember(membername, flags, null, row, null);
								}
							}

							if (value == null)
								value = "";


							string frmt = "";
							if (colEx != null)
								frmt = colEx.Format;

							// With a Format, DateTime values use it directly and other
							// IConvertible values go through decimal. Without a Format, the enum,
							// bool, date and thousands rules below apply instead.
							if (!string.IsNullOrEmpty(frmt))
							{
								if (value is System.DateTime)
								{
									value = ((System.DateTime)value).ToString(frmt);
								}
								else if (value is IConvertible)
								{
									// Any convertible value with a format is converted to decimal
									// first. Values that are not numeric keep their own text.
									try
									{
										// Example: the string "12.5" with a numeric format such as
										// "N2" becomes 12.5 rendered by that format. A bool
										// becomes 1 or 0 before formatting.
										value = ((IConvertible)value).ToDecimal(System.Globalization.CultureInfo.CurrentCulture.NumberFormat).ToString(frmt);
									}
									catch (FormatException)
									{
									}
								}
							}
							else
							{
								// An enum shows its DescriptionAttribute text when it has one, and
								// its name otherwise. It is a string after this step, so the
								// checks below do not see it.
								if (value is System.Enum)
								{
									if (colEx != null)
										value = colEx.GetEnumDescription(value);
									else
									{
										FieldInfo fi = value.GetType().GetField(value.ToString());
										if (fi != null)
										{
											DescriptionAttribute[] attributes =
												 (DescriptionAttribute[])fi.GetCustomAttributes(
													  typeof(DescriptionAttribute), false);
											value = (attributes.Length > 0) ?
												 attributes[0].Description : value.ToString();
										}
									}
								}

								// Bools display as "Oui" or "Non", and a DateTime.MinValue date
								// displays as empty text.
								if (value is bool)
								{
									if ((bool)value == true)
										value = "Oui";
									else
										value = "Non";
								}

								if (value is DateTime)
								{
									DateTime d = (DateTime)value;
									if (d == DateTime.MinValue)
										value = string.Empty;
									else
										value = d.ToShortDateString();
								}

								// Only right-aligned columns holding a decimal get NumEdit's
								// thousands grouping.
								if (col.TextAlign == HorizontalAlignment.Right)
								{
									if (value is decimal)
									{
										decimal x = (decimal)value;
										value = NumEdit.FormateChaineMilliers(x.ToString());
									}
								}
							}

							// Column 0 replaces the first subitem and sets the item Text. Later
							// values are appended, so subitem positions follow the order of bound
							// columns.
							if (i == 0)
							{
								itemx.SubItems[0] = new ListViewItemEx.ListViewSubItemEx(itemx, value.ToString());
								itemx.Text = value.ToString();

							}
							else
								itemx.SubItems.Add(new ListViewItemEx.ListViewSubItemEx(value.ToString()));

						}
						catch (MissingMethodException)
						{
							string message = String.Format("Cannot invoke '{0}' on a {1}", membername, row.GetType());
							// When a member cannot be invoked, an empty subitem is appended for
							// columns after the first, keeping later columns in place. Column 0
							// keeps the default text.
							if (i > 0)
								itemx.SubItems.Add(new ListViewItemEx.ListViewSubItemEx(""));
						}
					}
				}

				string message2 = "";
				bool isValidRow = true;
				bool eventHandled = false; ;

				if (ValidateRow != null)
				{
					eventHandled = true;
					isValidRow = ValidateRow(row, ref message2);
				}

				// Without an ItemColorMember, an invalid row from ValidateRow turns red. With a
				// colour member, that member decides instead: a Color value is applied as is, and
				// a false bool turns the row red.
				if (eventHandled && string.IsNullOrEmpty(bindingSourceItemColorMember))
				{
					if (!isValidRow)
						itemx.Color = System.Drawing.Color.Red;
				}
				else if (bindingSourceItemColorMember.Length > 0)
				{
					object value = GetMember(bindingSourceItemColorMember, row);

					if (value != null && value is System.Drawing.Color)
						itemx.Color = (System.Drawing.Color)value;

					if (value != null && value is bool)
					{
						bool bvalue = (bool)value;
						if (bvalue == false)
							itemx.Color = System.Drawing.Color.Red;
					}
				}

				// Icons follow the same priority as colour. Without an IconIndexMember, the
				// validation result picks image 62 for valid rows and 61 for invalid ones.
				if (eventHandled && string.IsNullOrEmpty(bindingSourceIconIndexMember))
				{
					if (isValidRow)
						itemx.ImageIndex = 62;
					else
						itemx.ImageIndex = 61;
				}
				else if (bindingSourceIconIndexMember.Length > 0)
				{
					object value = GetMember(bindingSourceIconIndexMember, row);

					if (value != null)
					{

						if (value is System.Enum)
						{

							System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
							if (fi != null)
							{
								bool found = false;
								System.Attribute[] attributes = (System.Attribute[])fi.GetCustomAttributes(
									  typeof(System.Attribute), false);
								if (attributes != null)
								{
									foreach (System.Attribute attr in attributes)
									{
										// Attributes are matched by type name, so any attribute
										// type called IconIndexAttribute counts. Its IconIndex is
										// read by reflection, and only an int result is used.
										System.Type t = attr.TypeId as System.Type;
										if (t != null)
										{
											if (t.Name == "IconIndexAttribute")
											{
												try
												{
													BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.GetProperty | BindingFlags.GetField;
													object o = t.InvokeMember("IconIndex", flags, null, attr, null);

													if (o is int)
													{
														value = (int)o;
														found = true;
													}
												}
												catch
												{
												}
											}
										}
									}
								}
								// With no readable icon attribute, the enum value is unboxed to
								// int and used as the image index.
								if (!found)
									value = (int)value;
							}
							else
								value = (int)value;


						}

						if (value is int)
							itemx.ImageIndex = (int)value;
						else
						{
							if (value is bool)
							{
								bool bvalue = (bool)value;
								if (bvalue == true)
									itemx.ImageIndex = 62;
								else
									itemx.ImageIndex = 61;
							}
						}
					}
				}

				if (!string.IsNullOrEmpty(bindingSourceAddonMember))
				{
					object value = GetMember(bindingSourceAddonMember, row);
					if (value != null && value is string)
						itemx.AddOnText = (string)value;
				}

				if (groups != null)
				{
					// Group keys come from the group member's value. A string is used as is, a
					// DateTime is mapped to a period order key, and an enum to its description or
					// name. Other types leave the item without a group.
					if (bindingSourceGroupMember.Length > 0)
					{
						object value = GetMember(bindingSourceGroupMember, row);

						if (value != null)
						{
							if (value is string)
							{
								ListViewGroup lg = null;

								// Lookup order is the local dictionary, then the control's
								// existing Groups, and only then a new group. This reuses one
								// group for each key within a build and across incremental adds.
								groups.TryGetValue((string)value, out lg);

								if (lg == null)
								{
									lg = this.Groups[(string)value];
									if (lg == null)
									{
										string gname = (string)value;

										// The CreateGroup header is requested only when a
										// ColumnHeaderEx is bound to the group member. Otherwise
										// the raw value is the header.
										if (CreateGroup != null)
										{
											ColumnHeaderEx colG = null;
											// Plain ColumnHeader columns are skipped here.
											foreach (ColumnHeader ch in this.Columns)
											{
												ColumnHeaderEx col = ch as ColumnHeaderEx;
												if (col != null && col.BindingMember == bindingSourceGroupMember)
												{
													colG = col;
													break;
												}
											}

											if (colG != null)
												gname = CreateGroup(itemx, colG);
										}

										lg = new ListViewGroup((string)value, gname);
										groups.Add((string)value, lg);
									}

								}

								if (lg != null)
									lg.Items.Add(itemx);
							}
							else if (value is DateTime)
							{

								string order = string.Empty;
								// Example: a date 10 days ago gives the key "4" and the header
								// "Moins de 15 jours". Dates of one period share a group keyed by
								// its order.
								value = GetDatePeriod((DateTime)value, ref order);

								ListViewGroup lg = null;
								groups.TryGetValue(order, out lg);


								if (lg == null)
								{
									lg = this.Groups[order];
									if (lg == null)
									{
										string gname = (string)value;



										if (CreateGroup != null)
										{


											ColumnHeaderEx colG = null;
											foreach (ColumnHeader ch in this.Columns)
											{
												ColumnHeaderEx col = ch as ColumnHeaderEx;
												if (col != null && col.BindingMember == bindingSourceGroupMember)
												{
													colG = col;
													break;
												}
											}

											if (colG != null)
												gname = CreateGroup(itemx, colG);
										}

										lg = new ListViewGroup(order, gname);
										groups.Add(order, lg);
									}
								}

								if (lg != null)
									lg.Items.Add(itemx);





							}



							else if (value is System.Enum)
							{
								System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
								if (fi != null)
								{
									DescriptionAttribute[] attributes =
										 (DescriptionAttribute[])fi.GetCustomAttributes(
											  typeof(DescriptionAttribute), false);
									value = (attributes.Length > 0) ?
										 attributes[0].Description : value.ToString();
								}

								string membername = value.ToString();

								ListViewGroup lg = null;

								groups.TryGetValue(membername, out lg);

								if (lg == null)
								{
									lg = this.Groups[membername];
									if (lg == null)
									{
										lg = new ListViewGroup(membername, membername);
										groups.Add(membername, lg);
									}

								}

								if (lg != null)
									lg.Items.Add(itemx);
							}
						}
					}
				}

				// The ValidateRow message becomes the tooltip only for invalid rows. AddRows and
				// OnListChanged copy it onto the added item.
				if (isValidRow == false)
				{
					if (!string.IsNullOrEmpty(message2))
						itemx.ToolTipText = message2;
				}

				itemx.IsValid = isValidRow;
				itemx.Tag = row;
			}
			if (ItemDispInfo != null)
				ItemDispInfo(this, itemx);

			return itemx;
		}

		/// <summary>
		/// Maps a date to a period label and writes its order key into order. For
		/// DateTime.MinValue, order is left as passed in and the label is "Période Inconnue".
		/// </summary>
		private String GetDatePeriod(DateTime date, ref string order)
		{
			string ret = "Période Inconnue";

			if (date != DateTime.MinValue)
			{
				DateTime now = DateTime.Now;
				DateTime yesterday = now - new TimeSpan(1, 0, 0, 0);
				DateTime da = date;
				// Today and yesterday compare calendar dates. The later bands compare elapsed
				// time, including time of day. A future date that is not today falls into the
				// first band, since its difference is negative.
				if (now.Year == da.Year && now.Month == da.Month && now.Day == da.Day)
				{
					ret = "Aujourd'hui";
					order = "1";
				}
				else if (yesterday.Year == da.Year && yesterday.Month == da.Month && yesterday.Day == da.Day)
				{
					ret = "Hier";
					order = "2";
				}
				else if (now - da < new TimeSpan(8, 0, 0, 0))
				{
					ret = "Moins d'une semaine";
					order = "3";
				}
				else if (now - da < new TimeSpan(15, 0, 0, 0))
				{
					ret = "Moins de 15 jours";
					order = "4";
				}
				else if (now - da < new TimeSpan(31, 0, 0, 0))
				{
					ret = "Moins d'un mois";
					order = "5";
				}
				else if (now - da < new TimeSpan(90, 0, 0, 0))
				{
					ret = "Moins de 3 mois";
					order = "6";
				}
				else if (now - da < new TimeSpan(180, 0, 0, 0))
				{
					ret = "Moins de 6 mois";
					order = "7";
				}
				else if (now - da < new TimeSpan(365, 0, 0, 0))
				{
					ret = "Moins d'un an";
					order = "8";
				}
				else if (now - da > new TimeSpan(365, 0, 0, 0))
				{
					ret = "Plus d'un an";
					order = "9";
				}
				else
					order = "10";
			}

			// When the date is exactly 365 days old, neither of the last two tests holds. The
			// order is then "10" and the label stays "Période Inconnue".
			return ret;

		}

		#endregion



		public event RowAddingEventHandler RowAdding;

		public event ItemCallbackEventHandler ItemDispInfo;

		/// <summary>
		/// Lets derived and same-assembly code raise ItemDispInfo for an item built elsewhere.
		/// </summary>
		protected internal void OnGetItemDispInfo(ListViewItemEx item)
		{
			if (ItemDispInfo != null)
				ItemDispInfo(this, item);
		}

		public event SubItemCallbackEventHandler SubItemDispInfo;

		/// <summary>
		/// Builds items for every row that RowAdding does not cancel. It then adds the collected
		/// groups to the control and updates the error border from the combined validity of the
		/// rows.
		/// </summary>
		private void AddRows()
		{
			if (BindedList == null)
				return;

			// Groups are collected in a dictionary sorted by the comparer for GroupSortOrder. They
			// are added to the control in that key order, which sets their display order.
			SortedDictionary<string, ListViewGroup> groups = new SortedDictionary<string, ListViewGroup>(new StringComparer(GroupSortOrder));
			bool isValidRows = true;
			foreach (object row in BindedList)
			{

				bool bCancel = false;
				// A cancelled row gets no item. From then on, list positions no longer equal item
				// indices, which is why IndexOfRowItem exists.
				if (RowAdding != null)
					RowAdding(row, ref bCancel);

				if (!bCancel)
				{
					ListViewItemEx item = GetItemFromRowObject(row, ref groups);

					// isValidRows stays true only while every added item is valid. One invalid row
					// makes it false for the whole list.
					isValidRows &= item.IsValid;

					ListViewItem it = Items.Add(item);
					it.ToolTipText = item.ToolTipText;
					it.Tag = row;
				}
			}

			if (groups.Count > 0)
			{
				foreach (KeyValuePair<string, ListViewGroup> kp in groups)
				{
					// The item count is appended to each group header only when
					// _showGroupItemCount is set and the Aero theme is active. Example: "Hier"
					// with 3 items becomes "Hier (3)".
					if (_showGroupItemCount && ControlTools.IsAeroThemeActive) 
						kp.Value.Header += " (" + kp.Value.Items.Count.ToString() + ")";
					this.Groups.Add(kp.Value);
				}
			}

			// The border flag is touched only when a ValidateRow handler exists. Otherwise it
			// keeps its current value.
			if (ValidateRow != null)
				DrawRedBorderError = !isValidRows;
		}


		/// <summary>
		/// Reads a member by reflection, including static and non-public members. When the type
		/// shows no member with that name, interfaces are searched, and the first interface with
		/// exactly one matching member is used. A MissingMethodException yields null.
		/// </summary>
		private object GetMember(string membername, object source)
		{
			object ret = null;
			try
			{
				BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.GetField;
				MemberInfo[] mi = source.GetType().GetMember(membername, flags);
				if (mi.Length == 0)
				{
					Type[] interfaces = source.GetType().GetInterfaces();
					foreach (Type t in interfaces)
					{
						mi = t.GetMember(membername, flags);
						if (mi.Length == 1)
						{
							ret = t.InvokeMember(membername, flags, null, source, null);
							break;
						}
					}
				}
				else
					ret = source.GetType().InvokeMember(membername, flags, null, source, null);
			}
			catch (MissingMethodException)
			{
				string message = String.Format("Cannot invoke '{0}' on a {1}", bindingSourceIconIndexMember, source.GetType());
			}
			return ret;
		}

		[Browsable(false)]
		public ImageList SmallImageList
		{
			get { return this._smallImageList; }
			// Applies the new list to the native control when a handle exists. The control is then
			// resized by one pixel and back with redraw off, and the icons are rearranged.
			// Failures in this block are swallowed.
			set
			{
				if (this._smallImageList != value)
				{
					this._smallImageList = value;



					if (IsHandleCreated)
					{
						try
						{
							Win32api.NativeMethods.SendMessage(Handle, 0x1003, 1, (int)(_smallImageList == null ? IntPtr.Zero : _smallImageList.Handle));
							Win32api.NativeMethods.SetRedraw(Handle, false);
							Width += 1;
							Width -= 1;
							Win32api.NativeMethods.SetRedraw(Handle, true);
							UpdateListViewItemsLocations();
							this.Invalidate();
						}
						catch
						{ }
					}


				}
			}
		}

		/// <summary>
		/// Acts only in non-virtual LargeIcon or SmallIcon view with AutoArrange on and a handle
		/// created. EndUpdate is in the finally block, so the update lock is released even when the
		/// message throws.
		/// </summary>
		internal void UpdateListViewItemsLocations()
		{
			if (!VirtualMode && IsHandleCreated && AutoArrange && (View == View.LargeIcon || View == View.SmallIcon))
			{
				try
				{
					this.BeginUpdate();
					Win32api.NativeMethods.SendMessage(Handle, 0x102A, -1, 0);
				}
				finally
				{
					EndUpdate();
				}
			}
		}
		/// <summary>
		/// The getter returns true in every case and the setter discards its value, so full-row
		/// selection cannot be turned off through this property.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(true)]
		public bool FullRowSelect
		{
			get { return true; }
			set { }
		}


	}
}
