/*
 * Request parameter carrying only UserParametres, on top of the members of IContractParameterBase,
 * for WCF and COM callers.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("4409B0C8-5489-47EB-BB9F-103A346F6C65")]
	[ComVisible(true)]
	public interface IOuvrirConfigurationOSFContractParameter: IContractParameterBase
	{
        /// <summary>
        /// The property can be read and written. Late-bound clients set it through DispId 1.
        /// </summary>
        [DispId(1)]
        UserParametres UserParametres { get; set; }
	}
}
