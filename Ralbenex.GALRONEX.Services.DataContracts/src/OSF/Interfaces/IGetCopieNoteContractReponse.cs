/*
 * Declares the read-only reply to the CopieNote request, with the note content in NoteBase64
 * alongside the identifiers the request also carries.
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
    [Guid("CE605CCA-E92E-4155-919E-A2CCF9411FE1")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetCopieNoteContractReponse : IContractReponseBase
    {
        /// <summary>
        /// NoteBase64 takes DispId 1 and the identifiers follow it, unlike most other replies here,
        /// which lead with ChronoMicen.
        /// </summary>
        [DispId(1)]
        string NoteBase64 { get; }

        [DispId(2)]
        string ChronoOffice { get; }
        
        [DispId(3)]
        string ChronoMicen { get; }
        
        [DispId(4)]
        string Index { get; }
    }
}
