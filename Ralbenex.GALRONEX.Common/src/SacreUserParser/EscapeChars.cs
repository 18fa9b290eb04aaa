/*
 * Flag set choosing which kinds of characters get escaped; powers of two combine.
 */
using System;

namespace Ralbenex.GALRONEX.Common.SacreUserParser
{
    [Flags]
    public enum EscapeChars
    {
        None = 0,
        ControlChars = 1,
        SpecialChars = 2,
        MultibyteChars = 4
    }
}
