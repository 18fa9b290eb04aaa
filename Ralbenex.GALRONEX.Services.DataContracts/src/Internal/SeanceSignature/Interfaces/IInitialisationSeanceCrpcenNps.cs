using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute

using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces
{
    /// <summary>
    /// The generic list is hidden from COM; COM clients go through Ajouter, Items and
    /// ToArrayString.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    [Guid("5BB37D62-8695-47C4-A1A0-0BF22FACD875")]
    public interface IInitialisationSeanceCrpcenNps
    {
        /// <summary>
        /// Scopie de la list contenant les crpcen des notaires participants à la séance.
        /// </summary>
        /// <remarks>
        /// Cette propiété ne peux pas etre rendu visible en mode com
        /// </remarks>
        [DispId(1)]
        [ComVisible(false)]
        List<InitialisationSeanceCrpcenNp> Liste { get; set; }
    
        /// <summary>
        /// Ajouter un crpcen en tête de la liste
        /// </summary>
        [DispId(2)]
        bool Ajouter(InitialisationSeanceCrpcenNp crpcen);

        /// <summary>
        /// Gets a vector of CrpcenNp
        /// </summary>
        [DispId(3)]
        InitialisationSeanceCrpcenNp [] Items { get; }

        /// <summary>
        /// Flattens the entries to crpcen strings for COM callers that can't use the typed items.
        /// </summary>
        [DispId(4)]
        string[] ToArrayString();

    }
}
