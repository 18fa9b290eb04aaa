/*
 * Severity of a trace entry, obsolete with error set. Each bracketed label is padded with spaces
 * to six characters, so [ERR] and [EX] take the same width as [INFO] and [WARN].
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [Obsolete("Utiliser Ralbenex.Ecosystem", true)]
    public enum TraceType
    {
        [Description("[INFO]")]
        Information = 0,
        [Description("[ERR] ")]
        Error = 1,
        [Description("[EX]  ")]
        Exception = 2,
        [Description("[WARN]")]
        Warning = 3
    }
}
