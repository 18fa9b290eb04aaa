/*
 * Copies data from an acte's Word document into a second Word document, then saves that document
 * back to its own path as Word 2003 XML. UpdateDocument creates an instance holding the acte
 * number, and Init loads the acte, extracts its document and opens both files in one Word
 * application. From the acte it reads the XMLDataMap variable and the bookmark names starting with
 * "RMTç". It then fills the target's form fields from the data map, keyed by each field's status
 * text, and pastes each matching acte bookmark's content over the target's bookmarks. Nested
 * try/finally blocks close and release both documents, release Word and unlock both paths even
 * when a step throws.
 */
using ZalsaRen.Common.Office;
using ZalsaRen.WinNotaires.Business;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    public class XmlDataMapDocUpdater
    {
		#region Istrumenting .NET code to check performance
        /// <summary>
        /// Measures elapsed milliseconds from construction to Dispose and writes them after the
        /// label to the debug output, so it is meant to wrap a block in using.
        /// </summary>
        public class DebugTimer : IDisposable
        {
            private int _ticks;
            private string _text;
            public DebugTimer(string text)
            {
                _text = text;
                _ticks = Environment.TickCount;
            }
            public void Dispose()
            {
                // For example, starting at tick 1000 and disposing at 1250 writes "label 250 ms.".
                _ticks = Environment.TickCount - _ticks;
                System.Diagnostics.Debug.WriteLine(_text + " " + _ticks.ToString() + " ms.");
            }
        }
		#endregion
		private decimal _actnum;
		/// <summary>
		/// Returns the named attribute's value, or an empty string when no attribute has that name.
		/// </summary>
		private static string GetXmlAttributeValue(XmlAttributeCollection attributes, string name)
		{
			XmlNode attr = attributes.GetNamedItem(name);
			if (attr != null)
				return attr.Value;
			return "";
		}
		/// <summary>
		/// Returns false without starting Word when the path is null or empty; otherwise returns
		/// Init's result.
		/// </summary>
		public static bool UpdateDocument( string documenttoupdate, decimal actnum )
		{
			if( String.IsNullOrEmpty( documenttoupdate ) )
				return false;
			XmlDataMapDocUpdater updater = new XmlDataMapDocUpdater( actnum );
			return updater.Init( documenttoupdate );
		}
		private XmlDataMapDocUpdater( decimal actnum )
		{
			_actnum = actnum;
		}
		/// <summary>
		/// Returns false when no acte exists for _actnum, when its extracted document path is null
		/// or empty, or when the target document never reaches the save step.
		/// </summary>
		private bool Init( string documenttoupdate )
		{
			bool ret = false;
			int ticks = Environment.TickCount;
			Acte acte = ZalsaRen.WinNotaires.Business.Acte.GetActe( _actnum );
			if( acte != null )
			{
				string actedocument = acte.ExtractDocument();
				if( !String.IsNullOrEmpty( actedocument ) )
				{
					// Both paths are locked before Word opens them, and the finally at the end of
					// this block unlocks them whatever happens inside.
					WordDocument.MSWAppBarLockInitialisation( documenttoupdate );
					WordDocument.MSWAppBarLockInitialisation( actedocument );
					try
					{
					// Filled from the acte document and used later as the list of prefixes that
					// target bookmarks are matched against.
					List<string> bookmarks = new List<string>(); 
					string xmldatamap;
					WordApplication app = WordApplication.GetApplication();
					if( app != null )
					{
						try
						{
						app.Minimize();
						WordDocument acteDoc = app.OpenDocument( actedocument, true, false, false );
						if( acteDoc != null )
						{
							try
							{
							// Screen updating stays off for all the work below and is switched
							// back on in the acte's finally block.
							app.ScreenUpdating = false;
							acteDoc.ViewType = WdViewType.wdNormalView;
							using( new DebugTimer( "Parsing acte" ) )
							{
								// An empty data map only skips the form-field step; bookmarks are
								// still copied.
								xmldatamap = acteDoc.GetVariable( "XMLDataMap" );
								// Word bookmark indexes start at 1, so the loop runs from 1 to the
								// count inclusive.
								for( int i = 1; i <= acteDoc.GetBookmarkCount(); i++ )
								{
									string name = acteDoc.GetBookmarkName( i );
									if( !String.IsNullOrEmpty( name ) )
									{
										// An index of 0 means the name starts with the prefix:
										// "RMTçNom" is kept and "XRMTç" is not.
										if( name.IndexOf( "RMTç" ) == 0 )
											bookmarks.Add( name );
									}
								}
							}
							// The target is opened only when the acte holds at least one such
							// bookmark; otherwise nothing is saved and the method returns false.
							if( bookmarks.Count > 0 )
							{
								app.Minimize();
                        
								WordDocument pubDoc = app.OpenDocument( documenttoupdate );
								if( pubDoc != null )
								{
									try
									{
									pubDoc.ViewType = WdViewType.wdNormalView;
									if( !String.IsNullOrEmpty( xmldatamap ) )
									{
										using( new DebugTimer( "FormFields updating" ) )
										{
											XmlDataMapImporter.TableInfoCollection tablesInfo = XmlDataMapImporter.GetFieldsInfo( xmldatamap );
											if( tablesInfo != null )
											{
												Hashtable xmlfieldValues = new Hashtable();
												foreach( XmlDataMapImporter.TableInfo tableInfo in tablesInfo )
												{
													if( tableInfo.Fields != null )
													{
														foreach( XmlDataMapImporter.FieldInfo fieldInfo in tableInfo.Fields )
														{
															// The key is Table.Field, then ".ID" when ID is
															// above 0, then ",LinkID" and ",LinkID2" when they
															// are not empty. For example, table "Client", field
															// "Nom", ID 2 and LinkID "5" give "Client.Nom.2,5".
															// A later duplicate key overwrites the earlier
															// value.
															string fieldname = tableInfo.Table + "." + fieldInfo.Name;
															if( tableInfo.ID > 0 )
																fieldname += "." + tableInfo.ID.ToString();
															if( !String.IsNullOrEmpty( tableInfo.LinkID ) )
																fieldname += "," + tableInfo.LinkID;
															if( !String.IsNullOrEmpty( tableInfo.LinkID2 ) )
																fieldname += "," + tableInfo.LinkID2;
															xmlfieldValues[fieldname] = fieldInfo.Value;
														}
													}
												}
												try
												{
													foreach( FormField xmlfield in pubDoc.NativeDoc.FormFields )
													{
														// A status text with no matching key gives null, and
														// null or empty values leave the field unchanged.
														string myvalue = (string) xmlfieldValues[xmlfield.StatusText];
														if( !String.IsNullOrEmpty( myvalue ) )
														{
															try
															{
															    try
															    {
															        decimal dResult;
															        // A value is shown with two decimals in French
															        // format only when it holds a dot and parses once
															        // dots become the decimal separator: "12.5" gives "12,50". Anything
															        // else is copied as it is.
															        if( Decimal.TryParse( myvalue.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out dResult ) && myvalue.Contains( "." ) )
															            xmlfield.Result = dResult.ToString( "#########0.00", new CultureInfo("fr-FR") );
															        else
															            xmlfield.Result = myvalue;
															    }
															    catch
															    {
															    }

															    // The field's default text gets the same conversion
															    // in its own try, so a failure while setting Result
															    // does not stop Default from being set.
															    try
															    {
															        decimal d;
															        if( Decimal.TryParse( myvalue.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out d ) && myvalue.Contains( "." ) )
															            xmlfield.TextInput.Default = d.ToString( "#########0.00", new CultureInfo("fr-FR") );
															        else
															            xmlfield.TextInput.Default = myvalue;
															    }
															    catch
															    {
															    }
															}
															catch
															{
															}
														}
													}
												}
												catch
												{
												}
											}
										}
									}
									using( new DebugTimer( "Bookmarks updating" ) )
									{
										// Each target bookmark is compared with every collected
										// acte bookmark name, so one target can receive several
										// pastes.
										for( int k = 1; k <= pubDoc.GetBookmarkCount(); k++ )
										{
											try
											{
												Bookmark bookmark = pubDoc.GetBookmark( k );
												if (bookmark != null)
												{
												    foreach ( string bookmarkName in bookmarks )
												    {
												        string name = bookmarkName;
												        // The prefix is the name up to its last "ç":
												        // "RMTçNomç1" becomes "RMTçNom", but "RMTçNom"
												        // becomes "RMT" because its only "ç" is the one
												        // after "RMT".
												        int idx = name.LastIndexOf( "ç" );
												        if( idx >= 0 )
												            name = name.Substring( 0, idx );
												        if( bookmark.Name.IndexOf( name ) == 0 )
												        {
												            Bookmark SrcBookmark = acteDoc.GetBookmark( bookmarkName );
												            if( SrcBookmark != null )
												            {
												                // Only a non-empty acte bookmark whose text is not
												                // all whitespace is copied, and the copy goes
												                // through the clipboard.
												                if( SrcBookmark.Range.Start != SrcBookmark.Range.End && SrcBookmark.Range.Text.Trim().Length > 0 )
												                {
												                    SrcBookmark.Range.Copy();
												                    bookmark.Select();

												                    // The target's indent, font size and font name are
												                    // saved before pasting and put back on the bookmark
												                    // afterwards, so the pasted text takes the target's
												                    // formatting.
												                    float linewidth = bookmark.Range.ParagraphFormat.FirstLineIndent;
												                    float size = bookmark.Range.Font.Size;
												                    string font = bookmark.Range.Font.Name;
												                    string targetName = bookmark.Name;
                                                            
												                    try
												                    {
												                        Range r2 = bookmark.Range;
												                        // A space is inserted one character before the
												                        // bookmark's end. The paste then replaces the
												                        // bookmark's range minus its last character, and
												                        // afterwards the bookmark's last character is
												                        // removed.
												                        r2.SetRange( bookmark.Range.End - 1, bookmark.Range.End - 1 );
												                        r2.Text = " ";
												                        Range r = bookmark.Range;
												                        r.SetRange( r.Start, r.End - 1 );
												                        r.Select();
												                        r.Paste();
												                        // The bookmark is looked up again by its saved name
												                        // after the paste; if it is no longer found, its
												                        // formatting is not restored.
												                        bookmark = pubDoc.GetBookmark( targetName );
												                        if( bookmark != null )
												                        {
												                            bookmark.Select();
												                            Range r3 = bookmark.Range;
												                            r3.SetRange( bookmark.Range.End - 1, bookmark.Range.End );
												                            r3.Text = "";
												                            bookmark.Range.Font.Size = size;
												                            bookmark.Range.Font.Name = font;
												                            bookmark.Range.ParagraphFormat.FirstLineIndent = linewidth;
												                        }
												                    }
												                    catch
												                    {
												                    }
												                }
												            }
												        }
												    }
												}
											}
											catch
											{
											}
										}
									}
									// Print view is restored before saving, after the work was
									// done in normal view.
									pubDoc.ViewType = WdViewType.wdPrintView;
									using( new DebugTimer( "Saving Doc" ) )
									{
										try
										{
											pubDoc.SaveDocumentAsXml2003( documenttoupdate );
										}
										catch
										{
										}
										ret = true;
									}
									}
									finally
									{
										// The target is closed and released before the acte
										// document's finally block runs.
										pubDoc.Close();
										pubDoc.Release();
									}
								}
							}
							}
							finally
							{
							// Marking the acte as saved before Close makes Word treat it as
							// unchanged, so it is closed without being saved.
							acteDoc.Saved = true;
							app.ScreenUpdating = true;
							acteDoc.Close();
							acteDoc.Release();
							}
						}
						}
						finally
						{
						// Word is quit only when IsApplicationCreated returns true; the wrapper is
						// released in every case.
						if( app.IsApplicationCreated() )
							app.Quit();
						app.Release();
						}
					}
					}
					finally
					{
					WordDocument.MSWAppBarUnlockInitialisation( documenttoupdate );
					WordDocument.MSWAppBarUnlockInitialisation( actedocument );
					}
				}
			}
			// The time since Init began is written on every path, including the early returns for
			// a missing acte or document.
			ticks = Environment.TickCount - ticks;
			System.Diagnostics.Debug.WriteLine( "Upgraging du document en " + ticks.ToString() + " ms" );
			return ret;
		}

	}
}
