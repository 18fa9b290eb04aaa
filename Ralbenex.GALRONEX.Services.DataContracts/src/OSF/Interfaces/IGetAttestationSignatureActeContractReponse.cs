/*
 * Declares the read-only reply to an attestation-signature request on an acte. It is exposed to
 * COM clients as a dual interface and to the service layer as a contract.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    /// The Guid is this interface's COM IID, so changing it breaks every client built against it.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("40C291F6-7449-4B93-980A-C75932A76A8D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetAttestationSignatureActeContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        [DispId(2)]
        string AttestationSignature { get; }

        [DispId(3)]
        string ChronoOffice { get; }
    }
}
