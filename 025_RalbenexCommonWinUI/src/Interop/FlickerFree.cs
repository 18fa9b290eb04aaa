using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// A scope in which the open forms don't lay out: their layout is suspended on creation and resumed, once,
	/// on Dispose.
	/// </summary>
	internal sealed class FlickerFree : IDisposable
	{
		private readonly List<Form> _forms = new List<Form>();

		public FlickerFree()
		{
			foreach (Form f in Application.OpenForms)
			{
				f.SuspendLayout();
				_forms.Add(f);
			}
		}

		public void Dispose()
		{
			foreach (Form f in _forms)
				if (!f.IsDisposed) f.ResumeLayout(true);
			_forms.Clear();
		}
	}
}
