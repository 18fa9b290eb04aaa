/*
 * Declares an empty Servitude class with no members or behaviour.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Depots.Servitudes
{
    public class Servitude
    {
    }
}
