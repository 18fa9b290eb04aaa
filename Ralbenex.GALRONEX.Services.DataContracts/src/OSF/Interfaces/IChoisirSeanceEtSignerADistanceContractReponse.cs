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
	[Guid("6F2C1E84-93B5-4A7D-8C06-D1E4B5A7F923")]
	[ComVisible(true)]
	public interface IChoisirSeanceEtSignerADistanceContractReponse : IContractReponseBase
	{
	}
}
