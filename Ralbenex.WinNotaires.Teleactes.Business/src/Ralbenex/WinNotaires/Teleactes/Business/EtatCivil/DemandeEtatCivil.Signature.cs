// Written for this build: the ISignable declaration of DemandeEtatCivil.cs and ISignable's second member, which DemandeEtatCivil.cs lacks. A civil-status request has no
// notary tag of its own to seal: the whole request is signed.
namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil
{
    public partial class DemandeEtatCivil : Ralbenex.WinNotaires.Teleactes.Business.Interface.ISignable
    {
        public bool SignerBaliseNotaire(SignCommon.SceauAbsentDelegate evt)
        {
            return SignerFlux();
        }
    }
}
