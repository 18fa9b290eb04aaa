using System;


namespace Ralbenex.Common.Data
{
    /// <summary>
    /// ensure IDisposable is called on this class to ensure DontLazyLoad does not shutdown all database loading. 
    /// DataStore is the intended Target for this class. If it set dontLazyLoad twice by mistake, DoLazyLoad will never be restored
    /// </summary>
    public class DontLazyLoadHelper : IDisposable
    {
        bool _oldDontLazyLoad;
        StoredObjectBase _entity;
        public DontLazyLoadHelper(StoredObjectBase entity) : this(entity, true)
        {
        }

        public DontLazyLoadHelper(StoredObjectBase entity, bool dontLazyLoad)
        {
            // Read the setting before overwriting it so that Dispose restores the caller's value,
            // even one set by an outer helper.
            _oldDontLazyLoad = entity.DontLazyLoad;
            _entity = entity;
            entity.DontLazyLoad = dontLazyLoad;
        }

        public void Dispose()
        {
            // Dispose nested helpers innermost first.
            _entity.DontLazyLoad = _oldDontLazyLoad;
        }
    }
}
