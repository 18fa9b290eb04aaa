/*
 * Carries the position, column and mouse button of a header event; all three are set once in the
 * constructor and are read-only.
 */
using System;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
	public class HeaderControlEventArgs : EventArgs
	{
		private int _index;
		private MouseButtons _button;
		private HeaderColumn _column;

		public HeaderControlEventArgs(int index, HeaderColumn column, MouseButtons button)
		{
			_column = column;
			_index = index;
			_button = button;
		}

		public HeaderColumn Column
		{
			get { return _column; }
		}

		public int Index
		{
			get { return _index; }
		}

		public MouseButtons Button
		{
			get { return _button; }
		}
	}
}
