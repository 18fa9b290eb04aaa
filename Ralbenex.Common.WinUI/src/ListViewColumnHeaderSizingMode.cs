namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Defines the behaviour of column headers when the StretchListViewColumns
	/// property is set to true.
	/// </summary>
	public enum ListViewColumnHeaderSizingMode
	{
		/// <summary>
		/// All columns are resized proportionally to the new listview width, starting 
		/// with the right-most column header.
		/// </summary>
		Proportional,

		/// <summary>
		/// Only the right-most column header changes to consume the additional space.
		/// Use this mode when you have important textual contents in the other columns
		/// that must not be changed (like a "title" column, for example).
		/// </summary>
		Fixed
	}
}
