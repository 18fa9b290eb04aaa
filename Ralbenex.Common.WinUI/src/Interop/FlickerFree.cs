using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// A scope in which the open forms (or the one form given) don't lay out: their layout is suspended on
	/// creation and resumed, once, on Dispose.
	/// </summary>
	public sealed class FlickerFree : IDisposable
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

		public FlickerFree(Form form)
		{
			if (form == null) return;
			form.SuspendLayout();
			_forms.Add(form);
		}

		public void Dispose()
		{
			foreach (Form f in _forms)
				if (!f.IsDisposed) f.ResumeLayout(true);
			_forms.Clear();
		}
	}
}
