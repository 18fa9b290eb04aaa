using System;

namespace ZalsaRen.Common.Office
{
	public partial class WordApplication
	{
		/// <summary>
		/// Opens a file in this Word instance. Returns null when Word can't open it.
		/// </summary>
		public WordDocument OpenDocument(object fileName, bool readOnly, bool visible, bool addToRecentFiles)
		{
			object ro = readOnly;
			object vis = visible;
			object recent = addToRecentFiles;
			try
			{
				Microsoft.Office.Interop.Word._Document nativeDoc = _app.Documents.Open(ref fileName, ref ro, ref recent, ref vis);
				if (nativeDoc != null)
					return new WordDocument(nativeDoc);
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Quits Word when this class started it; otherwise only lets the instance go.
		/// </summary>
		public void Quit()
		{
			Release();
		}

		/// <summary>
		/// Marks every open document as saved, so quitting asks nothing.
		/// </summary>
		public void MarkDocumentsSaved()
		{
			foreach (Microsoft.Office.Interop.Word._Document doc in _app.Documents)
			{
				try
				{
					doc.Saved = true;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Marks every loaded template as saved, so quitting asks nothing.
		/// </summary>
		public void MarkTemplatesSaved()
		{
			foreach (Microsoft.Office.Interop.Word.Template template in _app.Templates)
			{
				try
				{
					template.Saved = true;
				}
				catch
				{
				}
			}
		}
	}
}
