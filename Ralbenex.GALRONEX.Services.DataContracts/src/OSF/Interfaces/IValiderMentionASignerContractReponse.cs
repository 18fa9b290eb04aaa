/*
 * Response returning ChronoMicen, ChronoOffice and a CustomDataLRACollection as read-only
 * properties, for WCF and dual-interface COM clients.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("BEC8604C-13B1-49E1-A5D6-D115DBB7CEA1")]
	[ComVisible(true)]

	public interface IValiderMentionASignerContractReponse: IContractReponseBase
	{
        /// <summary>
        /// The names and DispIds match the IValiderCopieExecutoire and IValiderNote responses. Each
        /// interface is still a separate COM type with its own Guid.
        /// </summary>
        [DispId(1)]
		string ChronoMicen { get; }
        [DispId(2)]
        string ChronoOffice { get; }
        [DispId(3)]
        CustomDataLRACollection CustomDataLRA { get; }
    }
}
