/*
 * Declares the read-only reply to the note attestation-signature request, whose members and
 * DispIds match the mention reply one for one.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    /// All members are getters, so COM clients can read this reply but cannot set its values
    /// through this interface.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("8F0D0FCE-59F0-4188-86CB-826E7B9E5BF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetAttestationSignatureNoteContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        [DispId(2)]
        string Index { get; }

        [DispId(3)]
        string AttestationSignature { get; }

        [DispId(4)]
        string ChronoOffice { get; }
    }
}
