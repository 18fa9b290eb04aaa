using System;

namespace Ralbenex.Common.Events
{
    /// <summary>
    /// Outils sur les délégués multicast.
    /// </summary>
    public static class DelegateUtil
    {
        /// <summary>
        /// Retire de la liste d'invocation toutes les méthodes dont la cible est l'instance donnée.
        /// </summary>
        public static Delegate DésabonneMéthodesDeInstance(Delegate source, object instance)
        {
            if (source == null || instance == null)
                return source;
            foreach (Delegate d in source.GetInvocationList())
                if (ReferenceEquals(d.Target, instance))
                    source = Delegate.Remove(source, d);
            return source;
        }
    }
}
