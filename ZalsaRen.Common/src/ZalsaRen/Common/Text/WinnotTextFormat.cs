using System;

namespace ZalsaRen.Common.Text
{
    /// <summary>
    ///     Format de texte
    /// </summary>
    [Flags]
    public enum WinnotTextFormat
    {
        /// <summary>
        /// The flags combine as bits, so Gras | Souligne is 5. Normal is zero and sets no bit.
        /// </summary>
        Normal = 0,
        Gras = 1,
        Italique = 2,
        Souligne = 4,
    }
}
