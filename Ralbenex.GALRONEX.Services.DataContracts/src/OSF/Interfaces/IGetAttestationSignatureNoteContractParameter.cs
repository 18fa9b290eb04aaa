/*
 * Declares the settable request for an attestation signature on a note, with the same members and
 * DispId numbering as the mention request.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    /// Its own Guid keeps it a distinct COM interface even though its layout matches
    /// IGetAttestationSignatureMentionContractParameter.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("D5602452-5EDF-4663-97F1-7C69F321FEDA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetAttestationSignatureNoteContractParameter : IContractParameterBase
    {
        [DispId(1)]
        string ChronoMicen { get; set; }

        [DispId(2)]
        string Index { get; set; }

        [DispId(3)]
        UserParametres UserParametres { get; set; }
        
        [DispId(4)]
        Environnement Environnement { get; set; }

        [DispId(5)]
        string ChronoOffice { get; set; }
    }
}
