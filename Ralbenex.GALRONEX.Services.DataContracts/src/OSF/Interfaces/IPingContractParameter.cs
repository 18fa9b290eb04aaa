/*
 * Ping request parameters carrying user context and an AvecCallback flag, both settable by WCF and
 * COM callers.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("6C5878DC-55AB-437C-AAA9-E958EABB2A1D")]
	[ComVisible(true)]
	public interface IPingContractParameter: IContractParameterBase
	{
        /// <summary>
        /// The ids start at 2. DispIds only need to be unique, so 2 and 3 should stay as they are
        /// and any addition should use another free number.
        /// </summary>
        [DispId(2)]
        UserParametres UserParametres { get; set; }
        [DispId(3)]
        bool AvecCallback { get; set; }
	}
}
