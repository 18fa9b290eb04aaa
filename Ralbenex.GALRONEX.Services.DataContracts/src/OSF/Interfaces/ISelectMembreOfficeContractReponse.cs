/*
 * Response returning a single CarteOffice as a read-only property, for WCF and dual-interface COM
 * clients.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("89D26276-4BE9-4218-809D-D84E695E408B")]
	[ComVisible(true)]
	public interface ISelectMembreOfficeContractReponse: IContractReponseBase
	{
        /// <summary>
        /// The property has only a getter and is exposed as DispId 1. Its type comes from the
        /// Modele.CommonModel.Annuaire namespace.
        /// </summary>
        [DispId(1)]
		CarteOffice MembreOffice { get; }
    }
}
