using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;


namespace ZalsaRen.Common.Controls {
	/// <summary>
	/// Error Category For Log Operation
	/// </summary>
	public enum ErrorCategory : int {
		/// <summary>
		/// no error and not used 
		/// </summary>
		None = 0,
		/// <summary>
		/// Use as an error
		/// </summary>
		Error,
		/// <summary>
		/// Use as a Warning
		/// </summary>
		Warning,
		/// <summary>
		/// For Information
		/// </summary>
		Information
	}


}
