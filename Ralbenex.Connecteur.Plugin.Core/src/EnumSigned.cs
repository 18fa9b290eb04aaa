/*
 * Passed to the four IPlugin GetActes searches; Tous is 0, so it is the default value.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public enum EnumSigned
    {
        Tous,
        Signes,
        NonSignes
    }
}
