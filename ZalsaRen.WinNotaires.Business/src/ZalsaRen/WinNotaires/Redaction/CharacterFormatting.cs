/*
 * Flag set of text styles, each bit's Description holding its RTF control word; a combined value
 * such as Gras | Souligne (1 + 8 = 9) has no Description of its own.
 */
using System;

namespace ZalsaRen.WinNotaires.Redaction
{
    [Flags]
    public enum CharacterFormatting
    {
        [System.ComponentModel.Description("")]Normal = 0, [System.ComponentModel.Description("\\b")]Gras = 1, [System.ComponentModel.Description("\\caps")]Majuscules = 2, [System.ComponentModel.Description("\\scaps")]PetitesMajuscules = 4, [System.ComponentModel.Description("\\ul")]Souligne = 8
    }
}
