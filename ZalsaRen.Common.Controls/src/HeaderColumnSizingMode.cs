using Microsoft.Win32;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Specifies the size distribution for a HeaderControl
	/// </summary>
	public enum HeaderColumnSizingMode 
	{

		/// <summary>
		/// Specifies fixed-size Column resizing: column sizes are retained in pixels
		/// regardless of the parent form size.
		/// </summary>
		Fixed= 1,
		/// <summary>
		/// Specifies proportional Column resizing. This is the defailt
		/// </summary>
		Proportional = 0
	}

}
