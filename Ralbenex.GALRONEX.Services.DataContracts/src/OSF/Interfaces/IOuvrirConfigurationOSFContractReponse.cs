/*
 * Empty reply interface for COM and WCF: it adds no member to IContractReponseBase, and its fixed
 * GUID keeps its COM identity stable.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("8D3A5B96-2E71-4C4F-B9A8-0F6C2D1E7B35")]
	[ComVisible(true)]
	public interface IOuvrirConfigurationOSFContractReponse : IContractReponseBase
	{
	}
}
