/*
 * Declares the read-only reply to the CleRealConnectee lookup, the only reply here with no
 * ChronoOffice member.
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
    [ComVisible(true)]
    [ServiceContract]
    [Guid("2B0A584C-9654-4BFC-AB16-F06D9E777745")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetCleRealConnecteeContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string IdSacre { get; }

        /// <summary>
        /// Role is the one member not typed as string, so late-bound clients get a CleRealRole
        /// value instead of text.
        /// </summary>
        [DispId(2)]
        CleRealRole Role { get; }

        [DispId(3)]
        string Crpcen { get; }

        [DispId(4)]
        string NomDetenteur { get; }
    }
}
