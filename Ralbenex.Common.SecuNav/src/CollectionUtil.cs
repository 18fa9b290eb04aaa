using System;

namespace Ralbenex.Common.Collections
{
    public static class CollectionUtil
    {
        /// <summary>
        /// Vrai si les deux tableaux ont la même longueur et les mêmes éléments dans le même ordre (deux null sont égaux).
        /// </summary>
        public static bool ArrayEquals<T>(T[] a, T[] b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (!object.Equals(a[i], b[i]))
                    return false;
            return true;
        }
    }
}
