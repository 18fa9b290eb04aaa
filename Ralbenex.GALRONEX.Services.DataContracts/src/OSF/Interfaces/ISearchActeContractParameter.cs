/*
 * Request parameters carrying a ChronoOffice value plus user and Environnement context, all
 * readable and writable by COM callers.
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
	[Guid("95CF5C5B-4053-4194-A15B-5BC629FE3A6A")]
	[ComVisible(true)]
	public interface ISearchActeContractParameter: IContractParameterBase
	{
        /// <summary>
        /// ChronoOffice is a plain string, and the interface sets no rule on its format or on
        /// whether it may be empty.
        /// </summary>
        [DispId(1)]
        string ChronoOffice { get; set; }
        [DispId(2)]
        UserParametres UserParametres { get; set; }
        [DispId(3)]
        Environnement Environnement { get; set; }
	}
}
