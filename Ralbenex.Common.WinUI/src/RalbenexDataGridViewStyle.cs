using System;
using System.ComponentModel;
using Janus.Data;

namespace Ralbenex.Common.WinUI
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RalbenexDataGridViewStyle
	{
		#region Variables
		/// <summary>
		/// Shared default for every RalbenexDataGridView: auto-size is off and 3 pixels are added.
		/// </summary>
		private Boolean _verticalAutoSize = false;
		private Int32 _verticalAutoSizeOffset = 3;
		#endregion

		#region Propriétés
		[DefaultValue(false)]
		public Boolean VerticalAutoSize
		{
			get { return _verticalAutoSize; }
			set { _verticalAutoSize = value; }
		}
		[DefaultValue(3)]
		public Int32 VerticalAutoSizeOffset
		{
			get { return _verticalAutoSizeOffset; }
			set { _verticalAutoSizeOffset = value; }
		}
		#endregion
	}
}
