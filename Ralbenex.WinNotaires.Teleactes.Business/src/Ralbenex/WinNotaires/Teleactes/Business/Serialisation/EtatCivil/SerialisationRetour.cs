/*
 * Declares an internal class whose only member is an empty public constructor, so it holds no
 * state and writes no XML.
 */
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil
{
    class SerialisationRetour
    {


        public SerialisationRetour()
        {

        }




    }
}
