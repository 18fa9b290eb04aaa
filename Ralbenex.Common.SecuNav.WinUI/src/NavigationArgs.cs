/*
 * Event handler signature following the sender-and-args pattern, with NavigationDemandeeArgs as
 * its argument.
 */
namespace Ralbenex.Common.SecuNav.WinUI
{
    public delegate void NavigationDemandeeEventHandler(object sender, NavigationDemandeeArgs e);
}
