/*
 * Keeps an in-memory cache per stored-object type, keyed by the type's full name, where each entry
 * is a Cache<T> that loads every row of T on first use. GetObject and GetAll create an entry
 * lazily. AddToCache and RemoveFromCache only touch an entry that already exists. ClearCache drops
 * an entry so the next read reloads it from the database. When CacheManager.IgnoreCache is set,
 * reads go straight to StoredObject<T> and the dictionary is left untouched.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Default cache provider.
    /// </summary>
    public class CacheProvider
    {
        #region Constructors

        public CacheProvider()
        {
            _caches = new Dictionary<string, ICache>();
        }
        #endregion

        #region Fields

        protected Dictionary<string, ICache> _caches;
        /// <summary>
        /// Static, so one lock is shared by every provider instance even though each instance has
        /// its own dictionary; all dictionary access except the IgnoreCache paths takes it.
        /// </summary>
        protected static object _verrou = new object();
        #endregion

        #region Methods

        public virtual T GetObject<T>(Object id, DataTransaction transaction)
            where T : StoredObjectBase, new()
        {
            // Ignore cache feature... refer to CacheManager documentation
            if (CacheManager.IgnoreCache)
            {
                // Loads the single row by id without creating or consulting a cache entry.
                return StoredObject<T, object>.LoadInstanceFromId(id, transaction);
            }
            else
            {
                // The lock is held over the whole lookup, so the first call for T loads all rows
                // while other threads wait.
                lock (_verrou)
                {
                    // Standard cache process
                    string type = typeof(T).FullName;
                    // Check if T already exists in cache.
                    if (!_caches.ContainsKey(type))
                    {
                        // not, create a new cache
                        Cache<T> newCache = new Cache<T>();
                        // add it to the cache list.
                        _caches.Add(type, newCache);
                    }
                    // look for the item matching the given id in cache matching T.
                    return _caches[type].GetObject(id, transaction) as T;
                }
            }
        }

        public virtual StoredObjectList<T> GetAll<T>(DataTransaction transaction)
            where T : StoredObjectBase, new()
        {
            // Ignore cache feature... refer to CacheManager documentation
            if (CacheManager.IgnoreCache)
            {
                return StoredObject<T>.LoadAll(transaction, false);
            }
            else
            {
                lock (_verrou)
                {
                    string type = typeof(T).FullName;

                    if (!_caches.ContainsKey(type))
                    {
                        Cache<T> newCache = new Cache<T>();
                        _caches.Add(type, newCache);
                    }

                    // Cache<T>.GetAll hands back its own list, so the caller gets the live cached
                    // list, not a copy.
                    return _caches[type].GetAll(transaction) as StoredObjectList<T>;
                }
            }
        }

        public virtual void ClearCache<T>()
            where T : StoredObjectBase, new()
        {
            string type = typeof(T).FullName;

            lock (_verrou)
            {
                if (_caches.ContainsKey(type))
                {
                    // Removing the entry rather than emptying it makes IsInCache return false
                    // until the next GetObject or GetAll.
                    _caches.Remove(type);
                }
            }
        }

        public virtual void AddToCache<T>(T item)
            where T : StoredObjectBase
        {
            string type = typeof(T).FullName;

            lock (_verrou)
            {
                // Nothing is added while no cache exists for T; the item is picked up by the full
                // load that creates the cache.
                if (_caches.ContainsKey(type))
                {
                    _caches[type].AddItem(item);
                }
            }
        }

        public virtual void RemoveFromCache<T>(T item)
            where T : StoredObjectBase
        {
            string type = typeof(T).FullName;

            lock (_verrou)
            {
                if (_caches.ContainsKey(type))
                {
                    _caches[type].RemoveItem(item);
                }
            }
        }

        public virtual bool IsInCache<T>()
            where T : StoredObjectBase
        {
            lock (_verrou)
            {
                return _caches.ContainsKey(typeof(T).FullName);
            }
        }
        #endregion
    }
}
