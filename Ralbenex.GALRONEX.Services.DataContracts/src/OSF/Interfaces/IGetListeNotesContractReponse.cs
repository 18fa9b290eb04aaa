/*
 * Declares the read-only reply to the ListeNotes request, returning a ListeNotes value from the
 * Internal.Notes namespace beside ChronoMicen and ChronoOffice.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ComVisible(true)]
    [ServiceContract]
    [Guid("718EFE1A-389A-4A90-B674-E4265199F646")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetListeNotesContractReponse : IContractReponseBase
    {
        /// <summary>
        /// Liste is typed ListeNotes rather than string, so its shape is set by that type and not
        /// by this interface.
        /// </summary>
        [DispId(1)]
        ListeNotes Liste { get; }
        
        [DispId(2)]
        string ChronoMicen { get; }
        
        [DispId(3)]
        string ChronoOffice { get; }
    }
}
