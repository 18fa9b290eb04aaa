/*
 * Checks that the event provider of the document list events advises one sink per handler on the
 * connection point it finds, and that removing a handler unadvises only that handler's sink.
 * Source acts as both the container and the point and stores sinks by cookie. RaiseItemChanged
 * calls the sinks the way the component would.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using BrideRen;
using Xunit;

public class Part050Tests
{
    /// <summary>A connection point that keeps the sinks advised to it, as the component does.</summary>
    private class Source : IConnectionPointContainer, IConnectionPoint
    {
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        /// <summary>
        /// Cookies start at 10 and increase, so each Advise gets its own key in Sinks.
        /// </summary>
        private int _next = 10;
        public Guid Asked;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = _next++; Sinks.Add(pdwCookie, pUnkSink); }
        public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }

        /// <summary>
        /// Iterating over a copy of the values means a sink removed during a call cannot break the
        /// enumeration. Each sink must implement _DGedDocListEvents.
        /// </summary>
        public void RaiseItemChanged(int id) { foreach (var s in new List<object>(Sinks.Values)) ((_DGedDocListEvents)s).ItemChanged(id); }
    }

    private static _DGedDocListEvents_Event DocListEvents(Source source)
    {
        // The provider is created through reflection, with the Source as its only constructor
        // argument.
        Type provider = typeof(GedDocListClass).Assembly.GetType("BrideRen._DGedDocListEvents_EventProvider");
        return (_DGedDocListEvents_Event)Activator.CreateInstance(provider, new object[] { source });
    }

    [Fact]
    public void EachHandlerGetsItsOwnSinkOnTheListEventsConnectionPoint()
    {
        var source = new Source();
        var events = DocListEvents(source);
        var seen = new List<string>();
        _DGedDocListEvents_ItemChangedEventHandler first = id => seen.Add("a" + id);
        _DGedDocListEvents_ItemChangedEventHandler second = id => seen.Add("b" + id);
        events.ItemChanged += first;
        events.ItemChanged += second;
        events.DoubleClicked += id => seen.Add("double" + id);

        Assert.Equal(new Guid("DC2260D0-6992-4C47-A64F-CF79CAA303C0"), source.Asked);
        // There is one sink per handler, the DoubleClicked one included.
        Assert.Equal(3, source.Sinks.Count);
        source.RaiseItemChanged(7);
        Assert.Equal(new[] { "a7", "b7" }, seen);

        events.ItemChanged -= first;
        // Removing the first handler unadvises its sink only, so the second handler still receives
        // item 8.
        Assert.Equal(2, source.Sinks.Count);
        seen.Clear();
        source.RaiseItemChanged(8);
        Assert.Equal(new[] { "b8" }, seen);
    }
}
