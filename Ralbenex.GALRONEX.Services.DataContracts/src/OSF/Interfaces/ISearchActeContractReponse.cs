/*
 * Response with six read-only strings: ChronoOffice, ChronoMicen, Libelle and three Date-named
 * values.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("C751FFE1-3762-41DC-A043-794112DF51CB")]
	[ComVisible(true)]
	public interface ISearchActeContractReponse: IContractReponseBase
	{
        [DispId(1)]
		string ChronoOffice { get; }
        [DispId(2)]
		string ChronoMicen { get; }
        /// <summary>
        /// The Date-named values are typed as string rather than WCFDateTime, so callers receive
        /// text and must parse it themselves.
        /// </summary>
        [DispId(3)]
		string DateDepot { get; }
        [DispId(4)]
		string DateEtablissement { get; }
        [DispId(5)]
		string DateSignature { get; }
        [DispId(6)]
		string Libelle { get; }
	}
}
