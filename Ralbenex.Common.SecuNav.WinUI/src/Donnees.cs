/*
 * Holds constant key names for the proxy login and password values.
 */
namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// structure Donnees
    /// </summary>
    public struct Donnees
    {
        public const string ProxyLogin = "ProxyLogin";
        public const string ProxyPwd = "ProxyPwd";
    }
}
