/*
 * Defines the request for a dossier to sign. It extends the contract-parameter base with one
 * read-only dossier key, exposed through WCF and a dual COM interface.
 */
using System;
using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("CEE7A075-D004-477E-8822-6C31AA665CFF")]
    public interface IGetDossierMicenASignerContractParameter : IContractParameterBase
    {
        /// <summary>
        /// The key uses DispId 2, not 1, so late-bound callers must dispatch to ID 2 to read it.
        /// </summary>
        [DispId(2)]
        DossierMicenKeyParametres DossierMicenKey { get; }
    }
}
