/*
 * Holds the arguments for depositing a note: the note as a string, an identifier string, and the
 * schema at DispId 12. They are exposed as WCF and dual COM get/set properties.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;    // for DataContractAttribute
using System.ServiceModel;             // for ServiceContract attribute

using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("06E94309-ED76-4E94-A3F8-E4FE0DE2F4C9")]
    public interface IArgumentsNoteDepot :IDisposable
    {
        /// <summary>
        /// This interface has the same first two members as the mention-deposit arguments, but no
        /// ready flag.
        /// </summary>
        [DispId(1)]
        string NoteDepotBase64 { get; set; }

        [DispId(2)]
        string IdentifiantLra { get; set; }

        [DispId(12)]
        SchemaEcaase SchemaEcaase { get; set; }
    }
}
