using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Office
{
	/// <summary>
	/// Wraps one Word document.
	/// </summary>
	public partial class WordDocument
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

		public void Activate()
		{
			_doc.Activate();
		}

		/// <summary>The selection (the cursor) of the Word window.</summary>
		public Microsoft.Office.Interop.Word.Selection Selection
		{
			get { return _doc.Application.Selection; }
		}

		/// <summary>Looks for <paramref name="text"/> from the start of <paramref name="range"/>; when found, the range becomes the text found.</summary>
		public bool Execute(Microsoft.Office.Interop.Word.Range range, object text)
		{
			object missing = System.Reflection.Missing.Value;
			return range.Find.Execute(ref text, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
				ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>Replaces every <paramref name="find"/> of the document by <paramref name="replace"/>.</summary>
		public bool FindAndReplace(string find, string replace)
		{
			object findText = find;
			object replaceWith = replace ?? string.Empty;
			object replaceAll = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
			object missing = System.Reflection.Missing.Value;
			return _doc.Content.Find.Execute(ref findText, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
				ref missing, ref missing, ref replaceWith, ref replaceAll, ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>Detaches the document from its XML schemas.</summary>
		public void removeXMLSchemaReferences()
		{
			foreach (Microsoft.Office.Interop.Word.XMLSchemaReference reference in ToList(_doc.XMLSchemaReferences))
				reference.Delete();
		}

		/// <summary>Deletes the hidden text of the document.</summary>
		public void removeHiddenText()
		{
			Microsoft.Office.Interop.Word.Find find = _doc.Content.Find;
			find.ClearFormatting();
			find.Font.Hidden = 1;
			object findText = string.Empty;
			object replaceWith = string.Empty;
			object replaceAll = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
			object format = true;
			object missing = System.Reflection.Missing.Value;
			find.Execute(ref findText, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
				ref missing, ref format, ref replaceWith, ref replaceAll, ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>Removes the ranges that the protection left editable for everyone.</summary>
		public void DeleteEditableRanges()
		{
			object everyone = Microsoft.Office.Interop.Word.WdEditorType.wdEditorEveryone;
			_doc.DeleteAllEditableRanges(ref everyone);
		}

		/// <summary>Deletes every bookmark of the document (their text stays).</summary>
		public void removeBookmarks()
		{
			foreach (Microsoft.Office.Interop.Word.Bookmark bookmark in ToList(_doc.Bookmarks))
				bookmark.Delete();
		}

		private static System.Collections.ArrayList ToList(System.Collections.IEnumerable items)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach (object item in items)
				list.Add(item);
			return list;
		}

		/// <summary>False when the document has changes not yet saved.</summary>
		public bool Saved
		{
			get { return _doc.Saved; }
			set { _doc.Saved = value; }
		}

		// Lock files beside a deed's file, which tell the MSWAppBar add-in of the office program not
		// to run a step on it (raise its variables, initialise it, build its data map) while the
		// program works on the file.
		/// <summary>
		/// The number of paragraphs on each page of the document, in page order.
		/// </summary>
		public System.Collections.Generic.List<int> GetPagesParagraphsCount()
		{
			var pages = new System.Collections.Generic.List<int>();
			foreach (Microsoft.Office.Interop.Word.Paragraph paragraph in _doc.Paragraphs)
			{
				int page = Convert.ToInt32(paragraph.Range.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdActiveEndPageNumber));
				while (pages.Count < page)
					pages.Add(0);
				if (page > 0)
					pages[page - 1]++;
			}
			return pages;
		}

		public static void MSWAppBarLockRemontee(string document) { Verrouiller(document, ".wal"); }
		public static void MSWAppBarUnlockRemontee(string document) { Deverrouiller(document, ".wal"); }
		public static void MSWAppBarLockInitialisation(string document) { Verrouiller(document, ".wil"); }
		public static void MSWAppBarUnlockInitialisation(string document) { Deverrouiller(document, ".wil"); }
		public static void MSWAppBarLockDatamapBuilding(string document) { Verrouiller(document, ".wdm"); }
		public static void MSWAppBarUnlockDatamapBuilding(string document) { Deverrouiller(document, ".wdm"); }

		private static void Verrouiller(string document, string extension)
		{
			if (!string.IsNullOrEmpty(document))
				System.IO.File.WriteAllText(document + extension, "Verrou MSWAppBar");
		}

		private static void Deverrouiller(string document, string extension)
		{
			if (!string.IsNullOrEmpty(document) && System.IO.File.Exists(document + extension))
				System.IO.File.Delete(document + extension);
		}

		private Microsoft.Office.Interop.Word.FormField FindFormField(string name)
		{
			foreach (Microsoft.Office.Interop.Word.FormField field in _doc.FormFields)
				if (string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase))
					return field;
			return null;
		}

		/// <summary>Writes the text of the form field of that name (none: nothing is written).</summary>
		public void SetFormFieldText(string name, string text)
		{
			Microsoft.Office.Interop.Word.FormField field = FindFormField(name);
			if (field != null)
				field.Result = text;
		}

		/// <summary>Ticks or clears the check box of that name (none: nothing changes).</summary>
		public void SetFormFieldCheckBoxValue(string name, bool value)
		{
			Microsoft.Office.Interop.Word.FormField field = FindFormField(name);
			if (field != null && field.Type == Microsoft.Office.Interop.Word.WdFieldType.wdFieldFormCheckBox)
				field.CheckBox.Value = value;
		}

		/// <summary>The name the form writers (042) use for <see cref="SetFormFieldText"/>.</summary>
		public void SetFieldText(string name, string text) { SetFormFieldText(name, text); }

		/// <summary>The name the form writers (042) use for <see cref="SetFormFieldCheckBoxValue"/>.</summary>
		public void SetFieldCheck(string name, bool value) { SetFormFieldCheckBoxValue(name, value); }

		/// <summary>Makes the fields' current values their defaults, so a later protection keeps them.</summary>
		public void LoadFormFieldsDefaultValues()
		{
			foreach (Microsoft.Office.Interop.Word.FormField field in _doc.FormFields)
			{
				if (field.Type == Microsoft.Office.Interop.Word.WdFieldType.wdFieldFormCheckBox)
					field.CheckBox.Default = field.CheckBox.Value;
				else if (field.Type == Microsoft.Office.Interop.Word.WdFieldType.wdFieldFormTextInput)
					field.TextInput.Default = field.Result;
			}
		}

		/// <summary>Protects the document for form filling, without resetting its fields.</summary>
		public void ProtectWithoutFormFields()
		{
			object noReset = true;
			object missing = System.Reflection.Missing.Value;
			_doc.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdAllowOnlyFormFields, ref noReset, ref missing);
		}

		/// <summary>Saves the document under another name; false when Word refuses.</summary>
		public bool SaveDocumentAs(string file)
		{
			try
			{
				object fileName = file;
				object missing = System.Reflection.Missing.Value;
				_doc.SaveAs(ref fileName, ref missing);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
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
