/*
 * Two formality kinds; Depot is 0, the default of an unset value.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes{
    public enum TypeDeFormalite
    {
        Depot,
        Inscription
    }
}
