/*
 * Lets managed code subscribe to events raised by COM objects, with one provider class for each
 * event source. A caller builds a provider around an object that must implement
 * IConnectionPointContainer. The first add of a handler calls Init, which looks up one connection
 * point by a fixed interface ID and creates the list of sink helpers. Each add then advises a new
 * sink helper that holds that one delegate and its cookie. Each remove unadvises the first
 * matching helper, and removing the last one releases the connection point so the next add starts
 * over.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BrideRen
{
	internal sealed partial class _DGedConnectorEvents_EventProvider : _DGedConnectorEvents_Event, IDisposable
	{
		/// <summary>
		/// Source of connection points; it is set once by the constructor and read only in Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers currently advised, one per added handler; it stays null until Init runs and
		/// is reset to null when the last handler is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Connection point found by Init; null means no handler is subscribed, and the add methods
		/// use that to decide whether to call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Resolves the connection point lazily, so a provider that never gets a handler never
		/// queries the container.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface ID of the outgoing event interface whose connection point is requested;
			// each provider class uses its own constant.
			System.Guid ref__IID = new System.Guid(unchecked((int)0xeb1271e2),unchecked((short)0xba83),(short)(unchecked((int)0x4e1e)),(byte)(unchecked((int)0xb9)),(byte)(unchecked((int)0x9d)),(byte)(unchecked((int)0x2)),(byte)(unchecked((int)0x10)),(byte)(unchecked((int)0x4b)),(byte)(unchecked((int)0x4b)),(byte)(unchecked((int)0xf9)),(byte)(unchecked((int)0xdf)));
			// FindConnectionPoint reports failure as a COM error HRESULT rather than a null
			// result, so in practice pCP is set once this call returns.
			m_ConnectionPointContainer.FindConnectionPoint(ref ref__IID, out pCP);
			m_ConnectionPoint = pCP;
			// A fresh list replaces any earlier one; Init runs only while m_ConnectionPoint is
			// null, so no live helpers are dropped here.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Only casts and stores the container, so an object without IConnectionPointContainer
		/// fails here with InvalidCastException, not later at the first add.
		/// </summary>
		public _DGedConnectorEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}

		/// <summary>
		/// Runs cleanup through the type's Finalize method instead of repeating that logic here.
		/// </summary>
		public void Dispose()
		{
			// Reflection with Instance and NonPublic finds the protected Finalize that the runtime
			// type declares or inherits and calls it on this instance.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Stops the garbage collector from running the finalizer a second time after Dispose
			// has already run it.
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace BrideRen
{
	internal sealed partial class _DGedTreeEvents_EventProvider : _DGedTreeEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Same lifecycle as the other providers: null until the first add, and null again after
		/// the last remove.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same lazy lookup as in the other providers, using this class's own interface ID.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid ref__IID = new System.Guid(unchecked((int)0x6e14d177),unchecked((short)0xe79d),(short)(unchecked((int)0x43c5)),(byte)(unchecked((int)0xbd)),(byte)(unchecked((int)0x1c)),(byte)(unchecked((int)0xf8)),(byte)(unchecked((int)0xb6)),(byte)(unchecked((int)0xfd)),(byte)(unchecked((int)0x34)),(byte)(unchecked((int)0xcf)),(byte)(unchecked((int)0x80)));
			m_ConnectionPointContainer.FindConnectionPoint(ref ref__IID, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Subscribes a handler by advising a new sink helper of its own, so adding the same
		/// delegate twice creates two helpers and two cookies.
		/// </summary>
		public void add_TreeItemChanged(_DGedTreeEvents_TreeItemChangedEventHandler eventHandler)
		{
			System.Object val__ = this;
			// Locks on the provider itself, so all add and remove calls on one instance, across
			// every event, run one at a time over the shared list and connection point.
			System.Threading.Monitor.Enter(val__);
			try
			{
				// The first subscription, or the first after the last one was removed, re-creates
				// the connection point and the list.
				if (m_ConnectionPoint == null)
					Init();

				_DGedTreeEvents_SinkHelper sinkHelper = new _DGedTreeEvents_SinkHelper();
				int cookie = 0;
				// The cookie returned by Advise identifies this one connection and is the only key
				// Unadvise accepts later.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_TreeItemChangedDelegate = eventHandler;
				// The helper is stored only after Advise returns; if Advise throws, nothing is
				// recorded and the finally block still releases the lock.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Removes one subscription: the first helper whose TreeItemChanged delegate equals the
		/// given handler.
		/// </summary>
		public void remove_TreeItemChanged(_DGedTreeEvents_TreeItemChangedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				// Before any add, or after the last remove, the list is null and removing a
				// handler does nothing.
				if (m_aEventSinkHelpers != null)
				{
					int size = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < size; i++)
					{
						_DGedTreeEvents_SinkHelper sinkHelper = (_DGedTreeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						// Helpers advised for other events of this source leave this delegate
						// null, so the null check skips them; delegate equality compares target
						// and method.
						if ((sinkHelper.m_TreeItemChangedDelegate != null) && (sinkHelper.m_TreeItemChangedDelegate.Equals(eventHandler)))
						{
							// The helper leaves the list before Unadvise; if Unadvise throws, the
							// helper is already gone from the list.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// size holds the count before removal. With two helpers, the first
							// remove sees 2 and keeps the connection point; the second sees 1,
							// releases the COM object and clears both fields, so the next add runs
							// Init again.
							if (size == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after one match, so of two identical handlers only one is
							// removed per call, and the index shift from RemoveAt is never used.
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Same advise steps as add_TreeItemChanged, but the new helper carries only the
		/// double-click delegate.
		/// </summary>
		public void add_TreeItemDoubleClicked(_DGedTreeEvents_TreeItemDoubleClickedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DGedTreeEvents_SinkHelper sinkHelper = new _DGedTreeEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_TreeItemDoubleClickedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Same removal and last-helper release as remove_TreeItemChanged, matched on the
		/// double-click delegate.
		/// </summary>
		public void remove_TreeItemDoubleClicked(_DGedTreeEvents_TreeItemDoubleClickedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int size = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < size; i++)
					{
						_DGedTreeEvents_SinkHelper sinkHelper = (_DGedTreeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if ((sinkHelper.m_TreeItemDoubleClickedDelegate != null) && (sinkHelper.m_TreeItemDoubleClickedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (size == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Stores the container only; no COM call happens until the first handler is added.
		/// </summary>
		public _DGedTreeEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}

		/// <summary>
		/// Same reflective finalize followed by SuppressFinalize as the other providers.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace BrideRen
{
	internal sealed partial class _DGedDocScanEvents_EventProvider : _DGedDocScanEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up this class's connection point and creates an empty helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid ref__IID = new System.Guid(unchecked((int)0x141572ee),unchecked((short)0xe14a),(short)(unchecked((int)0x49b8)),(byte)(unchecked((int)0x9b)),(byte)(unchecked((int)0x75)),(byte)(unchecked((int)0x41)),(byte)(unchecked((int)0xae)),(byte)(unchecked((int)0x5f)),(byte)(unchecked((int)0x41)),(byte)(unchecked((int)0x5e)),(byte)(unchecked((int)0xa2)));
			m_ConnectionPointContainer.FindConnectionPoint(ref ref__IID, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Casts the given object to IConnectionPointContainer and keeps it for Init.
		/// </summary>
		public _DGedDocScanEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}

		/// <summary>
		/// Calls the finalizer through reflection, then suppresses the garbage collector's own call
		/// to it.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace BrideRen
{
	internal sealed partial class _DGedDocListEvents_EventProvider : _DGedDocListEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same lazy setup as the other providers, using the document-list interface ID.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid ref__IID = new System.Guid(unchecked((int)0xdc2260d0),(short)(unchecked((int)0x6992)),(short)(unchecked((int)0x4c47)),(byte)(unchecked((int)0xa6)),(byte)(unchecked((int)0x4f)),(byte)(unchecked((int)0xcf)),(byte)(unchecked((int)0x79)),(byte)(unchecked((int)0xca)),(byte)(unchecked((int)0xa3)),(byte)(unchecked((int)0x3)),(byte)(unchecked((int)0xc0)));
			m_ConnectionPointContainer.FindConnectionPoint(ref ref__IID, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// All three events of this source share one helper list and one connection point, and each
		/// added handler gets its own advised helper.
		/// </summary>
		public void add_ItemChanged(_DGedDocListEvents_ItemChangedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DGedDocListEvents_SinkHelper sinkHelper = new _DGedDocListEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ItemChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Matches only on the ItemChanged delegate; helpers added for DoubleClicked or
		/// ContentChanged are skipped because that field is null in them.
		/// </summary>
		public void remove_ItemChanged(_DGedDocListEvents_ItemChangedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int size = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < size; i++)
					{
						_DGedDocListEvents_SinkHelper sinkHelper = (_DGedDocListEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if ((sinkHelper.m_ItemChangedDelegate != null) && (sinkHelper.m_ItemChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// The count covers helpers for all three events, so the connection
							// point is released only when the last handler of any kind is removed.
							if (size == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Advises a helper that carries only the DoubleClicked delegate, with its own cookie.
		/// </summary>
		public void add_DoubleClicked(_DGedDocListEvents_DoubleClickedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DGedDocListEvents_SinkHelper sinkHelper = new _DGedDocListEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_DoubleClickedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Removes the first helper whose DoubleClicked delegate equals the handler and unadvises
		/// its cookie.
		/// </summary>
		public void remove_DoubleClicked(_DGedDocListEvents_DoubleClickedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int size = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < size; i++)
					{
						_DGedDocListEvents_SinkHelper sinkHelper = (_DGedDocListEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if ((sinkHelper.m_DoubleClickedDelegate != null) && (sinkHelper.m_DoubleClickedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (size == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Advises a helper that carries only the ContentChanged delegate.
		/// </summary>
		public void add_ContentChanged(_DGedDocListEvents_ContentChangedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				_DGedDocListEvents_SinkHelper sinkHelper = new _DGedDocListEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ContentChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Removal for ContentChanged, with the same last-helper release as the other remove
		/// methods.
		/// </summary>
		public void remove_ContentChanged(_DGedDocListEvents_ContentChangedEventHandler eventHandler)
		{
			System.Object val__ = this;
			System.Threading.Monitor.Enter(val__);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int size = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < size; i++)
					{
						_DGedDocListEvents_SinkHelper sinkHelper = (_DGedDocListEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if ((sinkHelper.m_ContentChangedDelegate != null) && (sinkHelper.m_ContentChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (size == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(val__);
			}
		}

		/// <summary>
		/// Casts and stores the container; an unsuitable object throws here.
		/// </summary>
		public _DGedDocListEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}

		/// <summary>
		/// Runs the finalizer reflectively, then suppresses the garbage collector's later call to
		/// it.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace BrideRen
{
	internal sealed partial class _DGedDocViewerEvents_EventProvider : _DGedDocViewerEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Lazily resolves the viewer event connection point by its own interface ID and starts an
		/// empty helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid ref__IID = new System.Guid(unchecked((int)0xc945cb86),unchecked((short)0xc846),(short)(unchecked((int)0x4de7)),(byte)(unchecked((int)0xb6)),(byte)(unchecked((int)0xe7)),(byte)(unchecked((int)0xdf)),(byte)(unchecked((int)0xe5)),(byte)(unchecked((int)0x8b)),(byte)(unchecked((int)0x25)),(byte)(unchecked((int)0x39)),(byte)(unchecked((int)0xa2)));
			m_ConnectionPointContainer.FindConnectionPoint(ref ref__IID, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Keeps the container for Init after casting it to IConnectionPointContainer.
		/// </summary>
		public _DGedDocViewerEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}

		/// <summary>
		/// Same dispose pattern as the other providers: reflective Finalize, then SuppressFinalize.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
