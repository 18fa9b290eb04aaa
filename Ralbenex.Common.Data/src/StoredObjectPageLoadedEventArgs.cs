/*
 * Event data for one loaded page of stored objects: the page's list, a stop flag and the total
 * result count.
 */
using System;
using Ralbenex.Common;

namespace Ralbenex.Common.Data
{
    public class StoredObjectPageLoadedEventArgs<T> : EventArgs where T : StoredObjectBase, new()
    {
        private RalbenexList<T> loadedStoredObjectList;
        /// <summary>
        /// A public writable field, unlike the read-only properties, so whoever receives these args
        /// can change it after construction.
        /// </summary>
        public bool StopRequest;
        /// <summary>
        /// The only constructor always overwrites this int.MinValue initializer with its argument.
        /// </summary>
        private int totalResultNumber = int.MinValue;

        public StoredObjectPageLoadedEventArgs(RalbenexList<T> list, bool stopRequest, int totalResultNumber)
        {
            loadedStoredObjectList = list;
            StopRequest = stopRequest;
            this.totalResultNumber = totalResultNumber;
        }

        public RalbenexList<T> LoadedStoredObjectList
        { get { return loadedStoredObjectList; } }

        public int TotalResultNumber
        { get { return totalResultNumber; } }
    }
}
