using System;
using System.Data.SqlClient;


namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Permet de préciser si un objectStocke doit être mis en cache.
    /// </summary>
    public class StoredObjectCacheAttribute : Attribute
    {
        /// <summary>
        /// Marker attribute with no data; only its presence on a stored object type carries
        /// meaning.
        /// </summary>
        public StoredObjectCacheAttribute()
        { }
    }
}
