using System;
using System.Collections;
using System.Collections.Generic;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Defines an internal cache used by the CacheManager. It should not be used externally.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class Cache<T> : ICache
        where T : StoredObjectBase, new()
    {
        #region Constructors

        /// <summary>
        /// Per-type store of every loaded T. It is filled lazily by the first GetObject or GetAll
        /// call.
        /// </summary>
        public Cache()
        {
        }

        #endregion

        #region Properties

        private StoredObjectList<T> _internalCache { get; set; }

        #endregion

        #region Methods
        public void ReloadCache()
        {
            ReloadCache(null);
        }

        public void ReloadCache(DataTransaction transaction)
        {
            // Replaces the whole list with a fresh load of every T, using the given transaction or
            // none.
            _internalCache = StoredObject<T>.LoadAll(transaction, false);
        }

        public object GetObject(object id)
        {
            return GetObject(id, null);
        }

        /// <summary>
        /// A null id returns null without loading the cache.
        /// </summary>
        public object GetObject(object id, DataTransaction transaction)
        {
            // if id == null, do not return anything
            if (id == null)
                return null;
            //  cache not initialized
            if (_internalCache == null)
                ReloadCache(transaction);
            // an object must exist, otherwise returns null
            if (_internalCache != null)
                return _internalCache.Find(new Predicate<T>(o => id.Equals(o.Id)));
            else
                return null;
        }

        public IList GetAll()
        {
            return GetAll(null);
        }

        public IList GetAll(DataTransaction transaction)
        {
            if (_internalCache == null)
                ReloadCache(transaction);
            // The cached list itself is returned, not a copy. AddItem and RemoveItem replace the
            // list rather than change it, so a caller can enumerate it while another thread adds or
            // removes items; changes a caller makes to it change the cache.
            return _internalCache;
        }
        #endregion

        #region internal manager
        /// <summary>
        /// Only called through CacheProvider, and only after this cache has been registered for the
        /// type. An item already present, as decided by Contains, is not added twice.
        /// </summary>
        public void AddItem(object item)
        {
            //add item if doesn't exist.
            if (!_internalCache.Contains((T)item))
                _internalCache = new StoredObjectList<T>(new List<T>(_internalCache) { (T)item });
        }

        public void RemoveItem(object item)
        {
            // Remove item if exists.
            if (_internalCache.Contains((T)item))
            {
                List<T> items = new List<T>(_internalCache);
                items.Remove((T)item);
                _internalCache = new StoredObjectList<T>(items);
            }
        }
        #endregion
    }
}
