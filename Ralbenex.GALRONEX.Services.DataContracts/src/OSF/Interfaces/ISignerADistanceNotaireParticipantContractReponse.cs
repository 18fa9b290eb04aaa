/*
 * Declares an empty reply interface for COM and WCF: it adds no member to IContractReponseBase,
 * and its fixed GUID keeps its COM identity stable.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("C15E9F72-4A8B-4D36-A7E0-93B2F6D4C158")]
	[ComVisible(true)]
	public interface ISignerADistanceNotaireParticipantContractReponse : IContractReponseBase
	{
	}
}
