using System;
using Microsoft.Win32;
using System.Windows.Forms; 

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Delegate for a HeaderControlEventHandler
	/// </summary>

	public delegate void HeaderControlEventHandler(object sender, HeaderControlEventArgs ea);
}
