/*
 * Marks the current thread as loading while the scope is open and disables its change tracking;
 * scopes nest through per-thread counters, so dispose each once, on the creating thread.
 */
using System;

namespace Ralbenex.Common.Data
{
    public class EFLoadingScope : IDisposable
    {
        [ThreadStatic]
        static int _loadingEnabledCount;

        IDisposable _disableChangeTracking;

        static public bool LoadingEnabled
        {
            get { return _loadingEnabledCount > 0; }
        }

        public EFLoadingScope()
        {
            _loadingEnabledCount++;
            _disableChangeTracking = DisableChangeTracking.DisableForCurrentThread();
        }

        public void Dispose()
        {
            _disableChangeTracking.Dispose();
            _loadingEnabledCount--;
        }
    }
}
