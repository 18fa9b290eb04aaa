/*
 * Response returning a DigestControl byte array, ChronoOffice, a WCFDateTime named
 * DateDerniereModificationActeASigner, a DossierMicenParametres and a CustomDataLRACollection, all
 * read-only.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("8D962056-6967-4EA9-B2A9-48EC58600A1E")]
	[ComVisible(true)]

	public interface IValiderActeASignerContractReponse: IContractReponseBase
	{
        /// <summary>
        /// This property is a byte array rather than a string, so callers receive raw bytes.
        /// </summary>
        [DispId(1)]
		byte[] DigestControl { get; }
        [DispId(2)]
        string ChronoOffice { get; }
        [DispId(3)]
        WCFDateTime DateDerniereModificationActeASigner { get; }
		/// <summary>
		/// DispId 4 is not used here. Ids only need to be unique within the interface, and
		/// renumbering 5 and 6 to close the gap would break late-bound callers.
		/// </summary>
		[DispId(5)]
        DossierMicenParametres DossierMicenPrevalideSansAnnexe { get; }
        [DispId(6)]
        CustomDataLRACollection CustomDataLRA { get; }
	}
}
