/*
 * Declares the read-only reply to the EtatMention query, carrying the EtatMicen state together
 * with the request's ChronoMicen, ChronoOffice and Index names.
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
    [Guid("8421A341-A2A5-461E-8E1F-6E62EB420422")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatMentionContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        [DispId(2)]
        string ChronoOffice { get; }

        [DispId(3)]
        EtatMicen EtatMicen { get; }

        /// <summary>
        /// Index is appended as DispId 4 after the members shared with the EtatActe reply, which
        /// keep DispIds 1 to 3.
        /// </summary>
        [DispId(4)]
        string Index { get; }
    }
}
