using System;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// A per-thread switch that can be nested. Tracking stays disabled until every returned
    /// disposable has been disposed.
    /// </summary>
    public class DisableChangeTracking
    {
        /// <summary>
        /// ThreadStatic makes each thread start at 0. The disposable must be disposed on the same
        /// thread that created it, or another thread's counter is decremented.
        /// </summary>
        [ThreadStatic]
        static int _disabledForCurrentThreadCount;

        /// <summary>
        /// Désactive le suivi des modifications pour le thread en cours.
        /// </summary>
        /// <returns>Un disposable permettant de réactiver le suivi des modifications.</returns>
        public static IDisposable DisableForCurrentThread()
        {
            _disabledForCurrentThreadCount++;
            return new Disable();
        }

        /// <summary>
        /// Récupère une valeur indiquant si le suivi des modifications est désactivé pour le thread en cours.
        /// </summary>
        public static bool IsDisabledForCurrentThread
        {
            get
            {
                return _disabledForCurrentThreadCount > 0;
            }
        }

        class Disable : IDisposable
        {
            public void Dispose()
            {
                // Each call decrements, so disposing the same object twice reenables tracking
                // early.
                _disabledForCurrentThreadCount--;
            }
        }
    }
}
