/*
 * Describes one column of a HeaderControl. Its text, width, alignment, image index and sort marker
 * are held in fields. Once the owning header has a native handle, each setter also pushes the
 * value to that header, using the column's position in the owner's Columns list. The header
 * reference is assigned from outside this class, so a column with no owner keeps its values
 * locally and reports Index -1. A data-binding part reads a named member from a row object by
 * reflection, caching the getter it finds, and maps enum values to their Description attribute
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ZalsaRen.Common.Controls
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class HeaderColumn : Component
	{
		#region Internal Variables
		/// <summary>
		/// Maps enum values to description text; it is built on the first GetEnumDescription call
		/// and then reused.
		/// </summary>
		Dictionary<object, string> _bindedEnumCache;

		/// <summary>
		/// The owning control, null until the column is attached; every setter checks it before
		/// touching the native header.
		/// </summary>
		internal HeaderControl header = null;

		private HeaderSortMarker _sortMarker = HeaderSortMarker.None;
		internal string innerText = "HeaderColumn";
		private HeaderColumnSizingMode _sizingMode = HeaderColumnSizingMode.Proportional;
		
		internal double Proportion = -1.0;
		internal int innerWidth = 100;
		internal HorizontalAlignment innerAlignement = HorizontalAlignment.Left;
		internal int imageIndex = -1;
		#endregion
		#region Binding Variables
		private string _bindingMember = "";
		private MethodInfo _bindingMethod = null;
		#endregion
		#region Constructor / Destructor
		public HeaderColumn() 
		{
			// At construction header is still null, so this only sets the field.
			SortMarker = HeaderSortMarker.None;
		}
		#endregion
		#region Properties

		[Browsable(false)]
		[DefaultValue(HeaderSortMarker.None)]
		public HeaderSortMarker SortMarker 
		{
			get { return _sortMarker; } 
			// Only the owning assembly can change the marker; the new value goes to the header at
			// the column's current Index.
			internal set {
				_sortMarker = value;
				if (header != null && header.IsHandleCreated)
					header.SetItemSortMarker(Index, _sortMarker);
			}
		}

		public override string ToString()
		{
			// For Text "Name" and Width 120 this gives "Name (120)"; reading Width may query the
			// native header.
			return Text + " (" + Width + ")";
		}

		#region Presentation

		[DefaultValue("HeaderColumn")]
		[Category("Appearance")]
		public string Text 
		{
			get { return this.innerText; }
			set { 
				innerText = value;
				if (header != null && header.IsHandleCreated)
					header.SetItemText(Index, innerText);
			}
		}

		#region Behavior
		[Category("Behavior")]
		[DefaultValue(HeaderColumnSizingMode.Proportional)]
		public HeaderColumnSizingMode SizingMode
		{
			get { return _sizingMode; }
			set { _sizingMode = value; }
		}
		#endregion
		
		#region Appearance

		/// <summary>
		/// Gets or sets the width of the column.
		/// </summary>
		[DefaultValue(100)]
		[Category("Appearance")]
		public int Width 
		{
			get {
                // With a handle, the live width is read back into innerWidth, so later reads keep
                // the header's last width even after the handle is gone.
                if (header != null && header.IsHandleCreated)
					innerWidth = header.GetItemWidth(Index);
				return innerWidth;
			}
			set {
				// Without a created handle the value stays only in innerWidth.
				innerWidth = value;
				if (header != null && header.IsHandleCreated)
					header.SetItemWidth(Index, innerWidth);
			}
		}

		[Category("Appearance")]
		[DefaultValue(HorizontalAlignment.Left)]
		public HorizontalAlignment Alignement
		{
			get { return innerAlignement; }
			set { 
				innerAlignement = value;
				if (header != null && header.IsHandleCreated)
					header.SetItemAlignment(Index, innerAlignement);
			}
		}

		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter))]
		[Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
		[DefaultValue(-1)]
		[RelatedImageList("Owner.ImageList")]
		public int ImageIndex 
		{
			get { return imageIndex; }
			set { 
				imageIndex = value;
				if (header != null && header.IsHandleCreated)
					header.SetItemImage(Index, imageIndex);
			}
		}

		#endregion Appearance

		#endregion Presentation

		#region Implementation
		/// <summary>
		/// Gets the index of the column. If any error occured at detecting the index, -1 is returned.
		/// </summary>
		[Browsable(false)]
		public int Index
		{
			get {
				// A detached column has no position; otherwise the position is its place in the
				// owner's Columns list.
				if (header == null)
					return -1;
				else 
					return header.Columns.IndexOf(this);
			}			
		}

		/// <summary>
		/// Gets the real index of the column. If any error occured at detecting the index, <see cref="Index"/> is returned.
		/// </summary>
		[Browsable(false)]
		public int DisplayIndex
		{
			get {
				// The native header's order is used only for an attached column with a created
				// handle; otherwise the list position is returned.
				if (Index >= 0 && header != null && header.IsHandleCreated)
					return header.GetItemOrder(Index);
				return Index;
			}			
		}
		#endregion

		#region Owner CanHide
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public HeaderControl Owner
		{
			get { return header; }
		}
		#endregion
		#region Binding Methods
		[Category("Data")]
		[DefaultValue("")]
		[Browsable(true)]
		public string BindingMember
		{
			get { return _bindingMember; }
			set { 
				// Assigning the same name does nothing; if the text is still "ColumnHeader", it is
				// replaced by the member name.
				if (_bindingMember != value) {
					if (Text=="ColumnHeader")
						Text = value;
					_bindingMember = value;

				}
			}
		}
		
		[Browsable(false)]
		public bool IsBindingEnabled
		{
			// Binding is on only for a non-null, non-empty member name.
			get { return _bindingMember != null && _bindingMember.Length > 0; }
		}

		/// <summary>
		/// Looks up a public or non-public instance property named BindingMember on the row. Its
		/// getter is cached and reused for every later row. If no property is found, each call
		/// instead tries a property, field or method of that name through InvokeMember, and a
		/// MissingMethodException leaves the result null. A null BindingMember returns null.
		/// </summary>
		public object GetBindingValue(object row) {
			object result = null;

			if (_bindingMember != null) {
				string bind = _bindingMember;
				object obj = row;

				if (_bindingMethod == null) {
					PropertyInfo pi = row.GetType().GetProperty(_bindingMember,
						BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
					if (pi != null)
						_bindingMethod = pi.GetGetMethod();
				}

				if (_bindingMethod == null) {
					try {
						result = obj.GetType().InvokeMember(bind, 
							BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.InvokeMethod,
							null, obj, null);
					}
					catch (MissingMethodException) {
						string.Format("Cannot invoke '{0}' on a {1}", bind, obj.GetType());
					}
				}
				else
					result = _bindingMethod.Invoke(row, null);
			}

			return result;
		}
		/// <summary>
		/// Takes only the static fields, which are the enum members, that carry a
		/// DescriptionAttribute, keyed by the member's value. An enum member Red described as
		/// "Bright red" gives the entry Red → "Bright red". Two described members sharing one value
		/// would make Add throw.
		/// </summary>
		private static Dictionary<object, string> GetEnumDescriptionList(Type enumType) {
			Dictionary<object, string> result = new Dictionary<object, string>();
			FieldInfo[] fi = enumType.GetFields();

			foreach (FieldInfo f in fi) {
				if (f.IsStatic) {
					object[] desc = f.GetCustomAttributes(typeof(DescriptionAttribute), true);
					if (desc.Length > 0 ) {
						// The field is static, so the target argument is ignored and the boxed
						// enum value is returned.
						object obj = f.GetValue(enumType);
						string descriptionText = ((DescriptionAttribute)desc[0]).Description;
						result.Add(obj, descriptionText);
					}
				}
			}

			return result;
		}

		public string GetEnumDescription(object source) {
			// The cache is built from the type of the first value passed and reused afterwards;
			// values not found in it fall back to ToString().
			if (_bindedEnumCache == null)
				_bindedEnumCache = GetEnumDescriptionList(source.GetType());
			if (_bindedEnumCache != null && _bindedEnumCache.ContainsKey(source))
				return _bindedEnumCache[source];
			else 
				return source.ToString();
		}	
		#endregion Binding Methods
		#endregion
	}
}
