/*
 * Response returning SeanceId and ChronoOffice as read-only strings, laid out like the other
 * SeanceADistance responses.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("74B8C573-82B9-461C-BA37-8E7CEB340A30")]
    [ComVisible(true)]
    public interface ISupprimerSeanceADistanceContractReponse : IContractReponseBase
    {
        /// <summary>
        /// DispIds 1 and 2 must stay fixed for registered COM clients that bind by id.
        /// </summary>
        [DispId(1)]
        string SeanceId { get; }
        [DispId(2)]
		string ChronoOffice { get; }

    }
}
