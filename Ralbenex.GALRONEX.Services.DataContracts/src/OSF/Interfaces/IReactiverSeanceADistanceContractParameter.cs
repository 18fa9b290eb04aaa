/*
 * Request parameters carrying SeanceId, ChronoOffice and CrpcenNotaireInstrumentaire, with user
 * and Environnement context, all settable. The member names and DispIds match
 * ISuspendreSeanceADistanceContractParameter and ISupprimerSeanceADistanceContractParameter.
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
	[Guid("A1DBFCC0-35B8-4030-8B31-1B5527B9C6C3")]
	[ComVisible(true)]
	public interface IReactiverSeanceADistanceContractParameter: IContractParameterBase
	{
        [DispId(1)]
		string SeanceId { get; set; }
        [DispId(2)]
		UserParametres UserParametres { get; set; }
        [DispId(3)]
		Environnement Environnement { get; set; }
        [DispId(4)]
		string ChronoOffice { get; set; }
        [DispId(5)]
		string CrpcenNotaireInstrumentaire { get; set; }
	}
}
