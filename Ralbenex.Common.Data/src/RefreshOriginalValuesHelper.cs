using System;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// A per-thread, nested switch for refreshing original values. The count is per thread, because
    /// the field is ThreadStatic.
    /// </summary>
    sealed public class RefreshOriginalValuesHelper
    {
        [ThreadStatic]
        static int _disabledForCurrentThreadCount;

        /// <summary>
        /// Désactive le refresh des valeurs originales pour le thread en cours.
        /// </summary>
        /// <returns>Un disposable permettant de réactiver le refresh.</returns>
        static public IDisposable DisableForCurrentThread()
        {
            _disabledForCurrentThreadCount++;
            return new DisableRefreshOriginalValues();
        }

        /// <summary>
        /// Récupère une valeur indiquant si le refresh est désactivé pour le thread en cours.
        /// </summary>
        static public bool IsDisabledRefreshOriginalValues
        {
            get
            {
                return _disabledForCurrentThreadCount > 0;
            }
        }

        class DisableRefreshOriginalValues : IDisposable
        {
            public void Dispose()
            {
                // Each Dispose decrements. Disposing twice, or on another thread, unbalances the
                // count.
                _disabledForCurrentThreadCount--;
            }
        }
    }
}
