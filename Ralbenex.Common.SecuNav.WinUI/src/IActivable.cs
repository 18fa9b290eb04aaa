/*
 * Interface exposing two plain EventHandler events, Activated and Desactivated.
 */
using System;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public interface IActivable
    {
        event EventHandler Activated;
        event EventHandler Desactivated;
    }
}
