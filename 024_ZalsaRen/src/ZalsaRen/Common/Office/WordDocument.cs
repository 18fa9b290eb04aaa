using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Office
{
	/// <summary>
	/// Wraps one Word document.
	/// </summary>
	public class WordDocument
	{
		private Microsoft.Office.Interop.Word._Document _doc;

		public WordDocument(Microsoft.Office.Interop.Word._Document doc)
		{
			_doc = doc;
		}

		public Microsoft.Office.Interop.Word._Document NativeDoc
		{
			get { return _doc; }
		}

		public WordFormFields FormFields
		{
			get { return new WordFormFields(_doc.FormFields); }
		}

		public Microsoft.Office.Interop.Word.InlineShapes InlineShapes
		{
			get { return _doc.InlineShapes; }
		}

		/// <summary>
		/// The value of a document variable, or null when the document has none of that name.
		/// </summary>
		public string GetVariable(string name)
		{
			try
			{
				foreach (Microsoft.Office.Interop.Word.Variable variable in _doc.Variables)
				{
					if (string.Equals(variable.Name, name, StringComparison.OrdinalIgnoreCase))
						return variable.Value;
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Removes the document's protection (one without a password).
		/// </summary>
		public void Unprotect()
		{
			object missing = System.Reflection.Missing.Value;
			_doc.Unprotect(ref missing);
		}

		public void Save()
		{
			_doc.Save();
		}

		/// <summary>
		/// Closes the document without saving it and releases it.
		/// </summary>
		public void Close()
		{
			if (_doc == null)
				return;
			object saveChanges = false;
			object missing = System.Reflection.Missing.Value;
			try
			{
				_doc.Close(ref saveChanges, ref missing, ref missing);
			}
			catch
			{
			}
			finally
			{
				try
				{
					if (Marshal.IsComObject(_doc))
						Marshal.ReleaseComObject(_doc);
				}
				catch
				{
				}
				_doc = null;
			}
		}
	}
}
