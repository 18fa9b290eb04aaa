/*
 * Response returning ChronoMicen and ChronoOffice as read-only strings to WCF and COM clients.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("BCA30B97-7DDB-45A6-8C78-1F0FD22C5D6C")]
	[ComVisible(true)]
	public interface IMoveActeContractReponse: IContractReponseBase
	{
        /// <summary>
        /// DispIds are scoped to each interface, so id 1 here has no link to id 1 in
        /// IMoveActeContractParameter.
        /// </summary>
        [DispId(1)]
		string ChronoMicen { get; }
        [DispId(2)]
		string ChronoOffice { get; }

	}
}
