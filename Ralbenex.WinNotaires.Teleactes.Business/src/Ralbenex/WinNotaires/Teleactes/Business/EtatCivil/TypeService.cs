/*
 * Service kinds numbered zero to three: none, birth, marriage and death acts.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil
{
    public enum TypeService
    {
        Aucun = 0,
        ActesNaissance = 1,
        ActesMariage = 2,
        ActesDeces = 3,
    }
}
