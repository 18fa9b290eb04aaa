/*
 * Request parameter holding a single DossierMicenKeyParametres, which WCF and dual-interface COM
 * clients can read and write.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("AB2D2DF1-42D9-4A0D-92E9-3A645454F4FA")]
    [ComVisible(true)]

	public interface INotifierModificationActeASignerContractParameter: IContractParameterBase
	{
        /// <summary>
        /// This is the only member declared here. It sits alongside whatever IContractParameterBase
        /// contributes.
        /// </summary>
        [DispId(1)]
        DossierMicenKeyParametres DossierMicenKey { get; set; }
	}
}
