/*
 * Three-member selector; All is declared first, so it is the zero default.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    public enum BienFrom
    {
        All,
        Dossier,
        Acte
    }
}
