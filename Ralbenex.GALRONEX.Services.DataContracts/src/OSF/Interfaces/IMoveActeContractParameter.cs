/*
 * Request parameters naming an acte by ChronoMicen and ChronoOffice, with a LieuStockage value and
 * with user, Crpcen and Environnement context. All six members can be read and written by COM
 * callers.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("A50F35C3-E2E1-4E2F-88D7-FB2C0EC9DD8D")]
	[ComVisible(true)]
	public interface IMoveActeContractParameter: IContractParameterBase
	{
        /// <summary>
        /// DispIds 1 to 6 follow the order of declaration. A new member should take 7 or higher so
        /// that existing late-bound calls still resolve.
        /// </summary>
        [DispId(1)]
		string ChronoMicen { get; set; }
        [DispId(2)]
		LieuStockage LieuStockage { get; set; }
        [DispId(3)]
		UserParametres UserParametres { get; set; }
        [DispId(4)]
		string Crpcen { get; set; }
        [DispId(5)]
		Environnement Environnement { get; set; }
        [DispId(6)]
		string ChronoOffice { get; set; }
	}
}
