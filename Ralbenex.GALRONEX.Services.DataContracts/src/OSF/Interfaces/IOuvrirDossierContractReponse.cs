/*
 * Response returning one read-only ChronoOffice string alongside the members of
 * IContractReponseBase.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("7DA86395-16F5-4CFF-9163-2196AB60145B")]
    [ComVisible(true)]
    public interface IOuvrirDossierContractReponse
        : IContractReponseBase
    {
        /// <summary>
        /// The property has only a getter and is exposed to late-bound COM clients as DispId 1.
        /// </summary>
        [DispId(1)]
        string ChronoOffice { get; }
    }
}
