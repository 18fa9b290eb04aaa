using System;

namespace ZalsaRen.Common
{
    /// <summary>
    ///     Objet clonable typé
    /// </summary>
    public interface ICloneable<T>
    {
        /// <summary>
        ///     Copie de l'objet
        /// </summary>
        T Clone();
    }
}
