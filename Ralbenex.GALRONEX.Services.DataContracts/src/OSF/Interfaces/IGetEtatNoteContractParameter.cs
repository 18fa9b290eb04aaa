/*
 * Declares the settable request for the EtatNote query, whose members and DispIds match the
 * EtatMention request one for one under a separate Guid.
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
    /// A class can implement both this and the EtatMention request interface, and COM clients reach
    /// each one through its own IID taken from the Guid attribute.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("F318CBD8-D799-4D6B-971D-BFA5D156EAF7")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatNoteContractParameter : IContractParameterBase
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
