/*
 * Defines the request for an annex. It extends the contract-parameter base with two read-only
 * strings, an annex identifier and an office chrono, exposed through WCF and a dual COM interface.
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
    [Guid("6C1B973B-D231-4BFC-889B-B7CEC0CBA71F")]
    public interface IGetAnnexeContractParameter : IContractParameterBase
    {
        [DispId(1)]
        string IdentifiantAnnexe { get; }

        [DispId(2)]
        string ChronoOffice { get; }

    }
}
