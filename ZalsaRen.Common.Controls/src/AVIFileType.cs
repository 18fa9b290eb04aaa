using System.Windows.Forms;
using System.ComponentModel.Design;
using Microsoft.Win32;


namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Common misc AVI Files
	/// </summary>
	public enum AVIFileType : int
	{
		/// <summary>
		/// A physical file on a disk (or URL)
		/// </summary>
		ExternalFile = 0,
		
		
		/// <summary>
		/// Values are explicit, so member order does not matter; Search4File is 151 though listed
		/// after 152.
		/// </summary>
		Search4Folder	= 150,
		Search4Computer = 152,
		Search4File		= 151,
		SearchWeb		= 166,
		CopySettings	= 165,
		CopyFile		= 161,
		DeleteFile		= 164,
		MoveFile		= 160,
		
		Delete2RecycleBin	= 162,
		CleanRecycleBin		= 163,
		
	}
}
