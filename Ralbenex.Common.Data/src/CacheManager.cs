using System;
using System.Linq;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Base on CacheProvider. Allows cache customization on any StoredObject class.
    /// </summary>
    public class CacheManager : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Static constructor
        /// </summary>
        static CacheManager()
        {
            // The cache is on by default. The switch is static, so it affects every thread and
            // every type.
            IgnoreCache = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Defines if cache is going to be used or not.
        /// </summary>
        public static bool IgnoreCache { get; set; }

        private static CacheProvider _provider;
        /// <summary>
        /// Cache provider used by the StoredObject classes
        /// </summary>
        public static CacheProvider Provider
        {
            // Created lazily on first access unless a custom provider was registered first.
            get
            {
                if (_provider == null) _provider = new CacheProvider();
                return _provider;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Register custom cache provider.
        /// </summary>
        /// <param name="customProvider">Provider implementing  the ICacheProvider interface.</param>
        public static void RegisterCustomCacheProvider(CacheProvider customProvider)
        {
            // Replaces the provider for all callers. Types cached by the previous provider are not
            // carried over to the new one.
            _provider = customProvider;
        }

        /// <summary>
        /// Gets the list of object of the given type stored in the cache.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>A StoredObjectList of all elements of type T contained in the internal CacheProvider.</returns>
        public static StoredObjectList<T> GetAllFromCache<T>()
            where T : StoredObjectBase, new()
        {
            return GetAllFromCache<T>(null);
        }

        /// <summary>
        /// Gets the list of object of the given type stored in the cache.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="transaction"></param>
        /// <returns>A StoredObjectList of all elements of type T contained in the internal CacheProvider.</returns>
        public static StoredObjectList<T> GetAllFromCache<T>(DataTransaction transaction)
            where T : StoredObjectBase, new()
        {
            return CacheManager.Provider.GetAll<T>(transaction);
        }

        /// <summary>
        /// Get the T item matching the given id.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T GetObjectFromCache<T>(Object id)
            where T : StoredObjectBase, new()
        {
            return GetObjectFromCache<T>(id, null);
        }

        /// <summary>
        /// Get the T item matching the given id.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static T GetObjectFromCache<T>(Object id, DataTransaction transaction)
            where T : StoredObjectBase, new()
        {
            return CacheManager.Provider.GetObject<T>(id, transaction);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Removes all items from the CacheProvider helping the cache to be reload.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void ClearCache<T>()
            where T : StoredObjectBase, new()
        {
            // The entry for the type is removed entirely, so the next read reloads every T from
            // the database.
            CacheManager.Provider.ClearCache<T>();
        }

        /// <summary>
        /// Adds an item to the cache. Only on the way.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        public static void AddToCache<T>(T item)
            where T : StoredObjectBase
        {
            // Does nothing unless the type is already cached. Items are never cached ahead of a
            // first load.
            CacheManager.Provider.AddToCache<T>(item);
        }

        /// <summary>
        /// Removes an item from the cache.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        public static void RemoveFromCache<T>(T item)
            where T : StoredObjectBase
        {
            CacheManager.Provider.RemoveFromCache<T>(item);
        }

        /// <summary>
        /// Internal tool. User should not need this method.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static bool UseCacheForClass<T>()
            where T : StoredObjectBase
        {
            // When IgnoreCache is true this always returns false, whatever attributes or cache
            // state the type has.
            if (!IgnoreCache)
            {
                // if T is already cached, always return true. 
                // Required is GetAll is called before GetObject.
                if (CacheManager.Provider.IsInCache<T>()) return true;
                // user can enable cache through the StoredObjectCache attribute.
                object[] customAttributes = typeof(T).GetCustomAttributes(typeof(StoredObjectCacheAttribute), true);
                if (customAttributes != null && customAttributes.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose method.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
        
    }
}
