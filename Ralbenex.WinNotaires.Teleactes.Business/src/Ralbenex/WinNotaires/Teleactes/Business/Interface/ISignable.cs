/*
 * Contract for signing a flux, and for signing the notary tag with a callback for an absent seal.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Interface
{
    public interface ISignable
    {
        bool SignerFlux();
        bool SignerBaliseNotaire(SignCommon.SceauAbsentDelegate evt); 
    }
}
