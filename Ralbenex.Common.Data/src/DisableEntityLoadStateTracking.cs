using System;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// The same nested, per-thread counter pattern as DisableChangeTracking, but with its own
    /// counter, so the two switches are independent.
    /// </summary>
    public class DisableEntityLoadStateTracking
    {
        [ThreadStatic]
        static int _disabledForCurrentThreadCount;

        /// <summary>
        /// Désactive le suivi des modifications d'état de chargement d'un objet pour le thread en cours.
        /// </summary>
        /// <returns>Un disposable permettant de réactiver le suivi des modifications.</returns>
        public static IDisposable DisableForCurrentThread()
        {
            _disabledForCurrentThreadCount++;
            return new Disable();
        }

        /// <summary>
        /// Récupère une valeur indiquant si le suivi des modifications d'état de chargement d'un objet est désactivé pour le thread en cours.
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
                // Must run once, on the creating thread. A second Dispose decrements the count
                // again.
                _disabledForCurrentThreadCount--;
            }
        }
    }
}
