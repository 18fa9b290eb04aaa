/*
 * Wraps a Word automation instance and records whether this wrapper started it. The instance comes
 * either from a running Word process or from a new one. GetApplication and CreateNewApplication
 * are the public ways to build a wrapper. The instance members forward window, visibility and
 * document calls to the native object, and many of them swallow COM failures. In Release, the
 * created flag decides whether Word is quit once open documents and templates are marked saved;
 * Release then drops the COM reference and clears it, so nothing that touches the native
 * application should be called afterwards.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ZalsaRen.Common.Office
{
	public partial class WordApplication
	{
		/// <summary>
		/// True only when this wrapper started the Word instance; Release quits Word only in that
		/// case, and Quit(bool) can overwrite it.
		/// </summary>
		private bool _createdApplication = false;
		private Microsoft.Office.Interop.Word._Application _app = null;

        [DebuggerStepThrough]
		public static WordApplication GetApplication()
		{
			// This local flag is separate from the field: it stays true unless an already running
			// instance is obtained, and it is passed to the constructor.
			bool _createdApplication = true; // default       
			Microsoft.Office.Interop.Word._Application res = null;
			// Attaching is tried only when a WINWORD process exists; otherwise a new instance is
			// created directly.
			if(Process.GetProcessesByName("WINWORD").Length > 0)
			{
				try
				{
					res = (Microsoft.Office.Interop.Word.Application)Marshal.GetActiveObject("Word.Application");
					if(res != null)
						_createdApplication = false;
				}
				catch(COMException e)
				{
					// Only this one COM error code is tolerated, and it leads on to creating a new
					// instance; any other COMException is rethrown, while non-COM exceptions are
					// swallowed.
					if(e.ErrorCode != -2147221021)
						throw;
				}
				catch
				{
				}
			}
			if(res == null)
			{
				try
				{
                    // This is the fallback when no running instance was obtained; a failure here
                    // leaves res null, so the method returns null instead of throwing.
                    res = new Microsoft.Office.Interop.Word.ApplicationClass();
				}
				catch
				{
				}

			}

			if(res != null)
				return new WordApplication(res, _createdApplication);
			else
				return null;
		}

		/// <summary>
		/// Always starts a new instance marked as created, and returns null if startup fails for
		/// any reason.
		/// </summary>
		public static WordApplication CreateNewApplication()
		{
            Microsoft.Office.Interop.Word._Application app;
			WordApplication desc;
			try
			{
                app = new Microsoft.Office.Interop.Word.ApplicationClass();
				desc = new WordApplication(app, true);
			}
			catch
			{
				return null;
			}
			return desc;
		}

		public string Version { get { return _app.Version; } }
		public string Build { get { return _app.Build; } }

		public bool Visible
		{
			get { return _app.Visible; }
			// Showing or hiding the window also turns screen redraw on or off in the same call.
			set { _app.Visible = value; _app.ScreenUpdating = value; }
		}
		public bool ScreenUpdating
		{
			get { return _app.ScreenUpdating; }
			set
			{
				try
				{
					_app.ScreenUpdating = value;
				}
				catch
				{
				}
			}
		}

		public void Maximize()
		{
			try
			{
				_app.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateMaximize;
			}
			catch
			{
			}
		}

		public void Minimize()
		{
			try
			{
				// The state is read first so that an already minimized window is not set again;
				// failures are ignored.
				if(_app.WindowState != Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateMinimize)
					_app.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateMinimize;
			}
			catch
			{
			}
		}

		public void Activate()
		{
			try
			{
				_app.Activate();
			}
			catch
			{
			}
		}

		public Microsoft.Office.Interop.Word._Application NativeApp 
		{
			get { return _app; }
		}

		/// <summary>
		/// Protected, so callers go through the static factories, which supply the created flag.
		/// </summary>
		protected WordApplication(Microsoft.Office.Interop.Word._Application app, bool createdApplication)
		{
			_app = app;
			_createdApplication = createdApplication;
		}

		public bool IsApplicationCreated()
		{
			return _createdApplication;
		}

		/// <summary>
		/// Overwrites the created flag before delegating, so the caller decides whether this
		/// wrapper counts as owning the instance.
		/// </summary>
		public void Quit(bool isCreatedWord)
		{
			_createdApplication = isCreatedWord;
			Quit();
		}

		public void Release()
		{
			bool isQuit = false;

			if(_app != null)
			{
				try
				{
					MarkTemplatesSaved();
					MarkDocumentsSaved();
					// Word is quit only when no documents remain open and this wrapper started it,
					// so a session the user already had running is left alone; passing Missing for
					// all three arguments uses Word's defaults.
					if(_app.Documents.Count == 0 && _createdApplication)
					{
						try
						{
							object nothing = System.Reflection.Missing.Value;
							_app.Quit(ref nothing, ref nothing, ref nothing);
							isQuit = true;
						}
						catch
						{
						}
					}
				}
				catch(Exception)
				{
					
				}
				finally
				{
					// Runs even when marking or quitting fails, so the COM reference is released
					// and the field cleared whenever _app was set.
					try
					{ 
						Marshal.ReleaseComObject(_app); 
						_app = null; 
					}
					catch(Exception)
					{
					}
					// Skipped when Quit was not called or threw, in which case Word keeps running.
					if(isQuit)
					{
						// Raclage des ref COM
						System.GC.Collect();
						System.GC.WaitForPendingFinalizers();
					}
				}
			}
		}

		public WordDocument OpenDocument(object fileName)
		{
			return OpenDocument(fileName, false);
		}

		public WordDocument GetActiveDocument()
		{
			WordDocument doc = null;
			// Returns null without reading ActiveDocument when nothing is open; an exception while
			// reading it also yields null.
			if (_app.Documents.Count > 0)
			{
				try
				{
					Microsoft.Office.Interop.Word._Document nativeDoc = _app.ActiveDocument;
					if (nativeDoc != null)
						doc = new WordDocument(nativeDoc);
				}
				catch (Exception)
				{
					
				}
				return doc;
			}
			else
			{
				return null;
			}
		}

		public WordDocument OpenDocument(object fileName, bool ReadOnly)
		{
			// Delegates to the four-argument overload with the last two flags fixed at true and
			// false.
			return OpenDocument(fileName, ReadOnly, true, false);
		}

		public WordDocument CreateDocument()
		{
			return this.CreateDocument(true);
		}

		public WordDocument CreateDocument(bool visible)
		{
			System.Diagnostics.Debug.Assert(_app != null);
			object missingval = System.Reflection.Missing.Value;
			object fnoll = false;
			object zero = 0;
			object vis = visible;
			try
			{
				// Arguments follow Documents.Add(Template, NewTemplate, DocumentType, Visible):
				// default template, not a new template, document type 0 for a blank document, and
				// the requested visibility.
				Microsoft.Office.Interop.Word._Document nativeDoc = _app.Documents.Add(ref missingval, ref fnoll, ref zero, ref vis);
				if (nativeDoc != null)
				{
					nativeDoc.Activate();
                    try
                    {
                        // Sets the starting font for the selection in the newly activated
                        // document; if this fails, the document is still returned.
                        _app.Selection.Font.Name = "Arial";
                        _app.Selection.Font.Size = 12;
                    }
                    catch
                    {
                        
                    }
					return new WordDocument(nativeDoc);
				}
			}
			catch
			{
			}
			// Reached when Add returns null or throws.
			return null;
		}

		/// <summary>
		/// Unlike CreateDocument, this uses pathDoc as the template, returns the native document
		/// without a wrapper and lets COM exceptions reach the caller.
		/// </summary>
		public Microsoft.Office.Interop.Word.Document AddDocument(Object pathDoc)
		{
			Object missingValue = System.Type.Missing;
			return _app.Documents.Add(ref pathDoc, ref missingValue, ref missingValue, ref missingValue);
		}

	}
}
