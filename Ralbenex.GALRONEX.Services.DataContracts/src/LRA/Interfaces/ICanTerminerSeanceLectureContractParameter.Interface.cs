/*
 * Defines the request side of the can-terminate-reading exchange. It extends the shared
 * contract-parameter base and adds one read-only dossier key at DispId 1, exposed through WCF and
 * a dual COM interface.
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
    [Guid("F95B1E5E-25E2-4358-8394-85B53C9A38EF")]
    public interface ICanTerminerSeanceLectureContractParameter : IContractParameterBase
    {
        [DispId(1)]
        DossierMicenKeyParametres DossierMicenKey { get; }
    }
}
