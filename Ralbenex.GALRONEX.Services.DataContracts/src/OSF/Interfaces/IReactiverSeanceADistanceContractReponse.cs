/*
 * Response returning SeanceId and ChronoOffice as read-only values, with the same shape as
 * ISuspendreSeanceADistanceContractReponse and ISupprimerSeanceADistanceContractReponse.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("9F2D6208-8841-4693-B845-3939CAD5B3BB")]
	[ComVisible(true)]
	public interface IReactiverSeanceADistanceContractReponse: IContractReponseBase
	{
	    /// <summary>
	    /// The properties have only getters. Late-bound clients call them through DispIds 1 and 2.
	    /// </summary>
	    [DispId(1)]
        string SeanceId { get; }
        [DispId(2)]
		string ChronoOffice { get; }
	}
}
