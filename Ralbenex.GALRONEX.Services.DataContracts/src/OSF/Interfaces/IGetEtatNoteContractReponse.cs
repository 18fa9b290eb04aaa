/*
 * Declares the read-only reply to the EtatNote query, matching the EtatMention reply member for
 * member and DispId for DispId.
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
    [Guid("36E8CB1C-8854-4432-A140-A5740E37839F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatNoteContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        [DispId(2)]
        string ChronoOffice { get; }

        /// <summary>
        /// Callers reading EtatMicen late-bound can rely on DispId 3 across the EtatActe,
        /// EtatMention and EtatNote replies.
        /// </summary>
        [DispId(3)]
        EtatMicen EtatMicen { get; }

        [DispId(4)]
        string Index { get; }
    }
}
