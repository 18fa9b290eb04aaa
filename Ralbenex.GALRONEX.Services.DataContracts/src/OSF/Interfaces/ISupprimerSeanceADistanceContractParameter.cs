/*
 * Request parameters carrying SeanceId, ChronoOffice and CrpcenNotaireInstrumentaire, with user
 * and Environnement context. The member names and DispIds match
 * IReactiverSeanceADistanceContractParameter and ISuspendreSeanceADistanceContractParameter.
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
	[Guid("9660FB28-0B8B-4901-AEE9-D4E707BEC175")]
	[ComVisible(true)]
	public interface ISupprimerSeanceADistanceContractParameter: IContractParameterBase
	{
        /// <summary>
        /// Every member has a setter. The interface imposes no non-null or format rule on these
        /// strings.
        /// </summary>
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
