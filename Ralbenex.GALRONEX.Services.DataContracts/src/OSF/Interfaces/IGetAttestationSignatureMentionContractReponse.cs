/*
 * Declares the read-only reply to the mention attestation-signature request. It uses the request's
 * ChronoMicen, Index and ChronoOffice names beside AttestationSignature.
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
    [ComVisible(true)]
    [ServiceContract]
    [Guid("E57C08AD-4EBD-4A33-89A0-6EF88F185ACC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetAttestationSignatureMentionContractReponse : IContractReponseBase
    {
        /// <summary>
        /// DispIds here run from 1 to 4 in declaration order, and late-bound callers look members
        /// up by these numbers, so they must stay unique and unchanged.
        /// </summary>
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
