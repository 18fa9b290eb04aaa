/*
 * Declares the settable request for the ListeNotes call. It carries ChronoMicen and ChronoOffice
 * with the user parameters and environment, but no Index.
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
    /// It has the same four members and DispIds as the EtatActe and PreuveDepotActe requests, each
    /// under its own Guid.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("0B15E9E4-02D3-42CA-BF67-D966EDB7D019")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetListeNotesContractParameter : IContractParameterBase
    {
        [DispId(1)]
        string ChronoMicen { get; set; }

        [DispId(2)]
        UserParametres UserParametres { get; set; }
        
        [DispId(3)]
        Environnement Environnement { get; set; }

        [DispId(4)]
        string ChronoOffice { get; set; }
    }
}
