/*
 * Request parameters for opening a dossier: its key and its parameters, user context, an
 * OSFHorsConnexion flag, a CustomDataLRACollection and a BaseAddressNotificationOSF string. Every
 * member has a getter and a setter, so dual-interface COM clients can fill them in before sending.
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
    [Guid("49B4E42B-49F5-4C5E-9CCA-3C4655119D4C")]
    [ComVisible(true)]
    public interface IOuvrirDossierContractParameter : IContractParameterBase
	{
        [DispId(1)]
        DossierMicenKeyParametres DossierMicenKeyParametres { get; set; }
        [DispId(2)]
        DossierMicenParametres DossierMicenParametres { get; set; }
        [DispId(3)]
        UserParametres UserParametres { get; set; }
        /// <summary>
        /// This is a non-nullable bool, so unlike the nullable enums elsewhere it has no unset
        /// state. It is always either true or false.
        /// </summary>
        [DispId(4)]
        bool OSFHorsConnexion { get; set; }
		[DispId(5)]
		CustomDataLRACollection CustomDataLRA { get; set; }
        /// <summary>
        /// The value is a plain string, and this interface enforces no format for it.
        /// </summary>
        [DispId(6)]
        string BaseAddressNotificationOSF { get; set; }
	}
}
