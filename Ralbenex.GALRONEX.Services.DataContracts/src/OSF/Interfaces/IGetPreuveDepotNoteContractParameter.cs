/*
 * Declares the settable request for the PreuveDepotNote call, whose members and DispIds match the
 * PreuveDepotMention request exactly under a separate Guid.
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
    /// <summary>
    /// Because the two layouts are identical, only the Guid and the interface type tell a note
    /// request from a mention request at the COM boundary.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("F5A002E4-3B18-4CD8-B78E-ECDEE5B74918")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetPreuveDepotNoteContractParameter : IContractParameterBase
    {
        [DispId(1)]
        string ChronoMicen { get; set; }

        [DispId(2)]
        UserParametres UserParametres { get; set; }
        
        [DispId(3)]
        Environnement Environnement { get; set; }

        [DispId(4)]
        string ChronoOffice { get; set; }

        [DispId(5)]
        string Index { get; set; }
    }
}
