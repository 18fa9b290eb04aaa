/*
 * Response returning ChronoMicen, ChronoOffice and a CustomDataLRACollection as read-only
 * properties. It has the same three members and DispIds as IValiderMentionASignerContractReponse
 * and IValiderNoteASignerContractReponse.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("4DC70A5E-A19D-4F5A-8C38-01B6267C5477")]
	[ComVisible(true)]

	public interface IValiderCopieExecutoireContractReponse: IContractReponseBase
	{
        [DispId(1)]
		string ChronoMicen { get; }
        [DispId(2)]
        string ChronoOffice { get; }
        /// <summary>
        /// The property has only a getter, so the collection reference cannot be replaced through
        /// this interface.
        /// </summary>
        [DispId(3)]
        CustomDataLRACollection CustomDataLRA { get; }
    }
}
