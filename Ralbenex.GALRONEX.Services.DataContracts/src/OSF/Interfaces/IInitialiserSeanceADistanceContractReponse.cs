/*
 * Read-only response giving IdSeance and ChronoOffice to both WCF and COM clients.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("C9DF6E18-12DB-4E2D-98A5-F011963169DC")]
	[ComVisible(true)]
	public interface IInitialiserSeanceADistanceContractReponse: IContractReponseBase
	{
        /// <summary>
        /// Late-bound COM clients locate each property by its fixed DispId, so these numbers must
        /// stay stable.
        /// </summary>
        [DispId(1)]
		string IdSeance { get; }
        [DispId(2)]
		string ChronoOffice { get; }
	}
}
