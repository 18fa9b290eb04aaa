/*
 * Contract for an object holding both a Droits and a Droits2008 collection; each add or remove
 * overload is chosen by the argument's compile-time type.
 */
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    public interface IDroitsContainer
    {
        DroitsCollection DroitCollection { get; set; }
        Droits2008Collection Droits2008 { get; set; }

        void AjouterDroit(Droits droits);
        void AjouterDroit(Droits2008 droits);

        void RetirerDroit(Droits droits);
        void RetirerDroit(Droits2008 droits);
    }
}
