/*
 * Event data reporting whether loading ended cancelled; the parameterless constructor leaves
 * Cancelled false.
 */
using System;

namespace Ralbenex.Common.Data
{
    public class StoredObjectLoadStoppedEventArgs : EventArgs
    {
        private bool cancelled;

        public StoredObjectLoadStoppedEventArgs(bool cancelled)
        { this.cancelled = cancelled; }

        public StoredObjectLoadStoppedEventArgs()
        { }

        public bool Cancelled
        { get { return cancelled; } }
    }
}
