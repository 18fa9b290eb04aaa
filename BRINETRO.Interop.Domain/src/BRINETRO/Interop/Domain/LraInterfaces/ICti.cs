using System.Threading.Tasks;
using BRINETRO.Interop.Domain.norm02;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>Telephony (CTI) look-ups: who is calling, and the case files of that person.</summary>
    public interface ICti
    {
        Task<ListePaginee<FicheType>> ChercherPersonnesCti(string number, RequetePaginee pagination);

        Task<ListePaginee<FicheType>> ChercherPersonnesDossiersCti(string idpersonne, RequetePaginee pagination);
    }
}
