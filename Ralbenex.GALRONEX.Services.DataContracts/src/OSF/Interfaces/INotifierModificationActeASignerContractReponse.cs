/*
 * Response returning ChronoMicen and ChronoOffice as read-only strings, in addition to the members
 * of IContractReponseBase.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("7B670566-F895-4B67-AAEE-1B352A687BF0")]
	[ComVisible(true)]

	public interface INotifierModificationActeASignerContractReponse: IContractReponseBase
	{
        /// <summary>
        /// These properties have only getters, so COM clients see them as read-only dispatch
        /// members 1 and 2.
        /// </summary>
        [DispId(1)]
		string ChronoMicen { get; }
        [DispId(2)]
		string ChronoOffice { get; }

	}
}
