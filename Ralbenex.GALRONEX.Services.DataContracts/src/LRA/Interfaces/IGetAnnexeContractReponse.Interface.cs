/*
 * Defines the annex response. It repeats the identifier and chrono from the request and adds the
 * annex as a read-only byte array at DispId 3, on top of the response base.
 */
using System;

using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute

using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("99F65F14-2C17-494A-B9B2-ADDDE8B60DD6")]
    public interface IGetAnnexeContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string IdentifiantAnnexe { get; }

        [DispId(2)]
        string ChronoOffice { get; }

        [DispId(3)]
        byte[] Annexe { get; }
    }
}
