/*
 * Response carrying one ListeSeancesSignatureADistance object, which WCF and dual-interface COM
 * clients read through a getter.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("AFD53072-063E-4792-8271-41CEED23860F")]
	[ComVisible(true)]
	public interface IListeSeancesSignatureADistanceContractReponse: IContractReponseBase
	{
        /// <summary>
        /// The property has only a getter, so COM clients can read the list reference but cannot
        /// replace it through this interface.
        /// </summary>
        [DispId(1)]
		ListeSeancesSignatureADistance ListeSeances { get; }

	}
}
