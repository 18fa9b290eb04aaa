/*
 * Contract for objects carrying a read-write Sages code and label, plus a read-only VersionCH.
 */
using System;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    public interface ICodeSagesContainer
    {
        String CodeSages { get; set; }
        String LibelleSages { get; set; }
        VersionProjet VersionCH { get; }
    }
}
