using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.ServiceModel;   


namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes.Interfaces
{
    // Model Indirection helper
    // ------------------------
    //   Inderection Pattern supports Component based scenarios where all subcomponents
    //   implement a different version of a component. It isolate interface used by clients
    //   and the implementation of the interface and all implementation of sub component.

    [ServiceContract(ConfigurationName = "Ralbenex.GALRONEX.Modele.CommonModel.Notes.Interfaces.IListeNotes")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(false)]
    [Guid("1521564F-FF74-43FF-91E0-3F35FB2F3D94")]
    public interface IListeNotes
    {
        /// <summary>
        /// A generic List cannot cross COM, so this interface is marked ComVisible(false) while
        /// staying a WCF contract.
        /// </summary>
        [DispId(1)]
        List<ListeNotesItem> Liste { get; set; }
    }
}
