namespace Ralbenex.Common.Controls.UI
{
	/// <summary>
	/// States of a document during loading.
	/// </summary>
	public enum ReadyState : int
	{
		Uninitialized		= 0x0000,
		Loading				= 0x0001,
		Loaded				= 0x0002,
		Interactive			= 0x0003,
		Complete			= 0x0004,
	}

	public enum SelectionType : int
	{
		Text = 0, 
		Control = 1,
		None =2
	}
	/// <summary>
	/// Editable HTML Font size.
	/// </summary>
	public enum FontSize : int
	{
		/// <summary>
		/// One is 0, so each value is one below the size it names: Seven is 6 and NA is 7.
		/// </summary>
		One		= 0,
		Two,
		Three,
		Four,
		Five,
		Six,
		Seven,
		NA
	}
}

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// State of a control.
	/// </summary>
	public enum ControlState : int
	{
		Normal,
		Hot,
		FocusedOrSelected,
		Disabled
	}
}
