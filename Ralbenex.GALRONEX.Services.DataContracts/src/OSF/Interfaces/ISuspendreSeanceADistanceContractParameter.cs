/*
 * Request parameters with SeanceId, ChronoOffice and CrpcenNotaireInstrumentaire, plus user and
 * Environnement context, each readable and writable. The layout is the same as the Supprimer and
 * Reactiver parameter contracts.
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
	[Guid("72AA638F-05DD-48B0-97A2-5E228AE0247C")]
	[ComVisible(true)]
	public interface ISuspendreSeanceADistanceContractParameter: IContractParameterBase
	{
        /// <summary>
        /// DispIds 1 to 5 follow the order of declaration. They are the ids that late-bound COM
        /// clients use.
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
