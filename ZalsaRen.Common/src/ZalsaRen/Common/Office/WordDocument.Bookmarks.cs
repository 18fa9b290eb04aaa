// Written for 048's deed updater (XmlDataMapDocUpdater): the view, the bookmarks by index (1-based, as Word counts them) or
// name, and releasing the COM document.
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;

namespace ZalsaRen.Common.Office
{
	public partial class WordDocument
	{
		public WdViewType ViewType
		{
			get { return _doc.ActiveWindow.View.Type; }
			set { _doc.ActiveWindow.View.Type = value; }
		}

		public int GetBookmarkCount()
		{
			return _doc.Bookmarks.Count;
		}

		/// <summary>The bookmark at this index, or null.</summary>
		public Bookmark GetBookmark(int index)
		{
			if (index < 1 || index > _doc.Bookmarks.Count)
				return null;
			object i = index;
			return _doc.Bookmarks.Item(ref i);
		}

		/// <summary>The bookmark of this name, or null.</summary>
		public Bookmark GetBookmark(string name)
		{
			if (string.IsNullOrEmpty(name) || !_doc.Bookmarks.Exists(name))
				return null;
			object n = name;
			return _doc.Bookmarks.Item(ref n);
		}

		public string GetBookmarkName(int index)
		{
			Bookmark bookmark = GetBookmark(index);
			return bookmark == null ? null : bookmark.Name;
		}

		/// <summary>Lets go of the COM document (nothing to do for a managed one).</summary>
		public void Release()
		{
			if (_doc != null && Marshal.IsComObject(_doc))
				Marshal.ReleaseComObject(_doc);
			_doc = null;
		}
	}
}
