/*
 * Response returning SeanceId and ChronoOffice as read-only values, matching the Supprimer and
 * Reactiver responses.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("68ADC6F1-89E4-4BA2-9ADD-F1662AF6430E")]
    [ComVisible(true)]
    public interface ISuspendreSeanceADistanceContractReponse : IContractReponseBase
    {
        /// <summary>
        /// The properties have only getters, so COM clients cannot set these values through this
        /// interface.
        /// </summary>
        [DispId(1)]
        string SeanceId { get; }
        [DispId(2)]
		string ChronoOffice { get; }

    }
}
