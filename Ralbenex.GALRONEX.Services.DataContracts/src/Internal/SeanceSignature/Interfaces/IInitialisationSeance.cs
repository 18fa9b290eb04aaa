using System;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces
{
    /// <summary>
    /// IDispatch-only, unlike the dual interfaces, so COM clients bind late, by DispId.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    [Guid("D1E67C88-4E97-45C3-9ACF-ABAFFF66EDB8")]
    public interface IInitialisationSeance
    {
        /// <summary>
        /// Liste des crpcen des notaires participant à la séance.
        /// </summary>
        [DispId(1)]
        InitialisationSeanceCrpcenNps CrpcenNpListe { get; set; }

        /// <summary>
        /// Date d'initialisation
        /// </summary>
        [DispId(2)]
        WCFDateTime DateInitialisation { get; set; }

        /// <summary>
        /// Objet de la séance.
        /// </summary>
        [DispId(3)]
        string Objet { get; set; }

        /// <summary>
        /// Gets a string array representing a vector of CrpcenNp
        /// </summary>
        [DispId(4)]
        string[] Items { get; }
    }
}
