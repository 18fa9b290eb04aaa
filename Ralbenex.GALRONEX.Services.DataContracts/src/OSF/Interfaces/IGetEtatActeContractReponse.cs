/*
 * Declares the read-only reply to the EtatActe query, returning the state as an EtatMicen value
 * beside ChronoMicen and ChronoOffice.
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
    [Guid("D4A45A8A-6C2E-4CAC-920D-4D76CD5CB317")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatActeContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        [DispId(2)]
        string ChronoOffice { get; }

        /// <summary>
        /// EtatMicen is the one non-string member, and the EtatMention and EtatNote replies return
        /// the same type under the same DispId 3.
        /// </summary>
        [DispId(3)]
        EtatMicen EtatMicen { get; }
    }
}
