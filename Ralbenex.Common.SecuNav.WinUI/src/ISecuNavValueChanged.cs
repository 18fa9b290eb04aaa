/*
 * Interface exposing one plain EventHandler event named SecuNavValueChanged.
 */
using System;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public interface ISecuNavValueChanged
    {
        event EventHandler SecuNavValueChanged;
    }
}
