/*
 * Holds the arguments for the deposited-act step: a chrono string, an expected count of deposited
 * mentions with a companion flag, a flag about loading notes, and the schema. They are exposed
 * through WCF and through a dual COM interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;    // for DataContractAttribute
using System.ServiceModel;             // for ServiceContract attribute

using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    /// <summary>
    /// The Guid is the COM interface identifier. Changing it, or any DispId below, breaks COM
    /// clients that were compiled or scripted against the current values.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("87496840-7378-483C-8184-40558AE86029")]
    public interface IArgumentsActeDepose : IDisposable
    {
        [DispId(1)]
        string ChronoMicen { get; set; }

        [DispId(2)]
        int NombreMentionsDeposeesAttendu { get; set; }

        [DispId(3)]
        bool NombreMentionsDeposeesConnu { get; set; }

        [DispId(4)]
        bool ChargementNotesInutile { get; set; }

        [DispId(12)]
        SchemaEcaase SchemaEcaase { get; set; }
    }
}
