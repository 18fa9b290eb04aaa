using System;

using System.Runtime.InteropServices; 
using System.ServiceModel;

using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes.Interfaces
{
    // Model Indirection helper
    // ------------------------
    //   Inderection Pattern supports Component based scenarios where all subcomponents
    //   implement a different version of a component. It isolate interface used by clients
    //   and the implementation of the interface and all implementation of sub component.

    [ServiceContract(ConfigurationName = "Ralbenex.GALRONEX.Modele.CommonModel.Notes.Interfaces.IListeNotesItem")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(false)]
    [Guid("AF7F75A7-FE8F-442A-AEEE-52F2C4081C1A")]
    public interface IListeNotesItem
    {
        /// <summary>
        /// A single note entry. Its ConfigurationName keeps the old Modele namespace, so endpoint
        /// configuration still refers to that name.
        /// </summary>
        [DispId(1)]
        string ChronoMicen { get; set; }

        /// <summary>
        /// The signature date is kept as text, so the contract imposes no format on it.
        /// </summary>
        [DispId(2)]
        string DateSignature { get; set; }

        [DispId(3)]
        EtatMicen Etat { get; set; }

        [DispId(4)]
        string Index { get; set; }

        [DispId(5)]
        string Libelle { get; set; }
    }
}
