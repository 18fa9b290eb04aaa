/*
 * Declares the COM types through which .NET code creates the document-management components and
 * subscribes to their events. Each coclass interface joins a dispatch interface to an event
 * interface, and its CoClass attribute names the class that "new" instantiates. The
 * ComEventInterface attribute ties each .NET event interface to its source dispinterface and to a
 * provider class. The providers implement the events by forwarding to add_/remove_ methods, and
 * their finalizers hand the connection point and the advised sink helpers to EventSinks.Release,
 * which unadvises each sink and drops the COM reference.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace BrideRen
{
    // The coclass interfaces: "new GedTools()" creates the registered component (GedToolsClass) through them.

    [ComImport]
    [Guid("B8D5D6AC-1424-42E7-8A62-8B57280206BF")]
    [CoClass(typeof(GedConnectorClass))]
    public interface GedConnector : _DGedConnector, _DGedConnectorEvents_Event
    {
    }

    /// <summary>
    /// A GedDocList variable exposes both the dispatch methods and the ItemChanged, DoubleClicked
    /// and ContentChanged events through this one interface.
    /// </summary>
    [ComImport]
    [Guid("1B0A8E8F-4957-47A1-8636-367E858601D4")]
    [CoClass(typeof(GedDocListClass))]
    public interface GedDocList : _DGedDocList, _DGedDocListEvents_Event
    {
    }

    [ComImport]
    [Guid("4FF73F8C-E90C-4BDC-827F-D1D62A8DC7B6")]
    [CoClass(typeof(GedDocViewerClass))]
    public interface GedDocViewer : _DGedDocViewer, _DGedDocViewerEvents_Event
    {
    }

    [ComImport]
    [Guid("DF579DC0-2F71-44CE-AB2B-C697F418D059")]
    [CoClass(typeof(GedTreeClass))]
    public interface GedTree : _DGedTree, _DGedTreeEvents_Event
    {
    }

    /// <summary>
    /// GedTools has no event interface, so its instances raise no .NET events.
    /// </summary>
    [ComImport]
    [Guid("6B9DBC9B-F562-4BFD-A56E-83E9D4BB7268")]
    [CoClass(typeof(GedToolsClass))]
    public interface GedTools : IGedTools
    {
    }

    // The event dispinterfaces whose sinks receive no call (the connection ids of their providers' Init).

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("EB1271E2-BA83-4E1E-B99D-02104B4BF9DF")]
    public interface _DGedConnectorEvents
    {
    }

    /// <summary>
    /// No members are declared here, so nothing the component fires on this source reaches a
    /// handler. The Guid only identifies the source interface.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("141572EE-E14A-49B8-9B75-41AE5F415EA2")]
    public interface _DGedDocScanEvents
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("C945CB86-C846-4DE7-B6E7-DFE58B2539A2")]
    public interface _DGedDocViewerEvents
    {
    }

    // The .NET event interfaces, served by the *_EventProvider classes.

    [ComEventInterface(typeof(_DGedConnectorEvents), typeof(_DGedConnectorEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGedConnectorEvents_Event
    {
    }

    /// <summary>
    /// With no events declared, a client of the scan provider has nothing to subscribe to.
    /// </summary>
    [ComEventInterface(typeof(_DGedDocScanEvents), typeof(_DGedDocScanEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGedDocScanEvents_Event
    {
    }

    [ComEventInterface(typeof(_DGedDocViewerEvents), typeof(_DGedDocViewerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGedDocViewerEvents_Event
    {
    }

    [ComEventInterface(typeof(_DGedTreeEvents), typeof(_DGedTreeEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGedTreeEvents_Event
    {
        /// <summary>
        /// Handlers added here go through the provider's explicit implementation below, not
        /// straight to the COM object.
        /// </summary>
        event _DGedTreeEvents_TreeItemChangedEventHandler TreeItemChanged;
        event _DGedTreeEvents_TreeItemDoubleClickedEventHandler TreeItemDoubleClicked;
    }

    [ComEventInterface(typeof(_DGedDocListEvents), typeof(_DGedDocListEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGedDocListEvents_Event
    {
        /// <summary>
        /// Each of the three events is wired separately, and each one's add and remove goes through
        /// its own provider method.
        /// </summary>
        event _DGedDocListEvents_ItemChangedEventHandler ItemChanged;
        event _DGedDocListEvents_DoubleClickedEventHandler DoubleClicked;
        event _DGedDocListEvents_ContentChangedEventHandler ContentChanged;
    }

    // The other half of the event providers: the events of their interface, and the finalizer that
    // Dispose runs (it disconnects every sink still advised).

    internal sealed partial class _DGedConnectorEvents_EventProvider
    {
        /// <summary>
        /// The cast in the lambda must match the sink-helper type this provider stores. The cookie
        /// it reads is the connection id that Unadvise needs.
        /// </summary>
        ~_DGedConnectorEvents_EventProvider()
        {
            EventSinks.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((_DGedConnectorEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class _DGedDocScanEvents_EventProvider
    {
        ~_DGedDocScanEvents_EventProvider()
        {
            EventSinks.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((_DGedDocScanEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class _DGedDocViewerEvents_EventProvider
    {
        ~_DGedDocViewerEvents_EventProvider()
        {
            EventSinks.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((_DGedDocViewerEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class _DGedTreeEvents_EventProvider
    {
        /// <summary>
        /// The explicit implementation forwards subscribe and unsubscribe to the provider's
        /// add_/remove_ methods, so every handler is managed in one place.
        /// </summary>
        event _DGedTreeEvents_TreeItemChangedEventHandler _DGedTreeEvents_Event.TreeItemChanged
        {
            add { add_TreeItemChanged(value); }
            remove { remove_TreeItemChanged(value); }
        }

        event _DGedTreeEvents_TreeItemDoubleClickedEventHandler _DGedTreeEvents_Event.TreeItemDoubleClicked
        {
            add { add_TreeItemDoubleClicked(value); }
            remove { remove_TreeItemDoubleClicked(value); }
        }

        ~_DGedTreeEvents_EventProvider()
        {
            EventSinks.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((_DGedTreeEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class _DGedDocListEvents_EventProvider
    {
        event _DGedDocListEvents_ItemChangedEventHandler _DGedDocListEvents_Event.ItemChanged
        {
            add { add_ItemChanged(value); }
            remove { remove_ItemChanged(value); }
        }

        event _DGedDocListEvents_DoubleClickedEventHandler _DGedDocListEvents_Event.DoubleClicked
        {
            add { add_DoubleClicked(value); }
            remove { remove_DoubleClicked(value); }
        }

        event _DGedDocListEvents_ContentChangedEventHandler _DGedDocListEvents_Event.ContentChanged
        {
            add { add_ContentChanged(value); }
            remove { remove_ContentChanged(value); }
        }

        ~_DGedDocListEvents_EventProvider()
        {
            EventSinks.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((_DGedDocListEvents_SinkHelper)s).m_dwCookie);
        }
    }

    /// <summary>
    /// Holds the teardown that all five provider finalizers share, so it is written once.
    /// </summary>
    internal static class EventSinks
    {
        /// <summary>Unadvises every sink helper still connected and releases the connection point.</summary>
        internal static void Release(object provider, ref System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint,
            ref System.Collections.ArrayList sinkHelpers, Func<object, int> cookie)
        {
            // Locks on the provider object, so teardown is serialized with any other code locking
            // on that same provider.
            lock (provider)
            {
                try
                {
                    // Returning here still runs the finally block, so the helper list is cleared
                    // even when nothing was connected.
                    if (connectionPoint == null) return;
                    // If one Unadvise throws, the remaining sinks and the release below are
                    // skipped, and the catch swallows the error.
                    if (sinkHelpers != null)
                        foreach (object sinkHelper in sinkHelpers)
                            connectionPoint.Unadvise(cookie(sinkHelper));
                    // Decrements the runtime wrapper's reference count on the connection point.
                    Marshal.ReleaseComObject(connectionPoint);
                }
                catch (Exception)
                {
                    // The component may already be gone.
                }
                finally
                {
                    // Both arguments are by ref, so this nulls the provider's own fields, and a
                    // second call returns at the null check.
                    connectionPoint = null;
                    sinkHelpers = null;
                }
            }
        }
    }
}

namespace BrideRen
{
    // The events that the component raises, as tlbimp declares them on its classes.

    public partial class GedTreeClass
    {
        /// <summary>
        /// Declared extern with no body. These let code holding a GedTreeClass subscribe directly,
        /// and virtual lets a derived class override them.
        /// </summary>
        public virtual extern event _DGedTreeEvents_TreeItemChangedEventHandler TreeItemChanged;
        public virtual extern event _DGedTreeEvents_TreeItemDoubleClickedEventHandler TreeItemDoubleClicked;
    }

    public partial class GedDocListClass
    {
        /// <summary>
        /// The same three events as the GedDocList interface, exposed on the class itself.
        /// </summary>
        public virtual extern event _DGedDocListEvents_ItemChangedEventHandler ItemChanged;
        public virtual extern event _DGedDocListEvents_DoubleClickedEventHandler DoubleClicked;
        public virtual extern event _DGedDocListEvents_ContentChangedEventHandler ContentChanged;
    }
}
