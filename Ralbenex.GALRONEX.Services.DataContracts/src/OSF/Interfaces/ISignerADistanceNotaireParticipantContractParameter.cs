/*
 * Request parameters carrying SeanceId, user and Environnement context, and a
 * CadreSignaturePreferences value. WCF and COM callers can set all of them.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("57E5A541-277C-411C-93FD-5D2326120DD6")]
    [ComVisible(true)]

	public interface ISignerADistanceNotaireParticipantContractParameter: IContractParameterBase
	{
        [DispId(1)]
        string SeanceId { get; set; }
        [DispId(2)]
		UserParametres UserParametres { get; set; }
        [DispId(3)]
		Environnement Environnement { get; set; }
        /// <summary>
        /// The type comes from Modele.CommonModel.CadreSignature. DispId 4 is its late-bound
        /// identity, and changing that number breaks clients that bind by id.
        /// </summary>
        [DispId(4)]
        CadreSignaturePreferences CadreSignaturePreferences { get; set; }
    }
}
