using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces
{
    /// <summary>
    /// The List is hidden from COM and exposed instead as the array in Items.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("5BA8BAE0-5D9A-4981-81D2-9D72DE740837")]
    public interface IListeSeancesSignatureADistance
    {
        /// <summary>
        /// Liste des SeancesSignature détenus par l'instrumentaire
        /// </summary>
        /// <remarks>
        /// Cette listedoit être non visible en mode COM.
        /// </remarks>
        [DispId(1)]
        [ComVisible(false)]
        List<ListeSeancesSignatureADistanceItem> Liste { get; set; }

        // Gets a vector of ListeSeancesSignatureADistanceItem
        [DispId(2)]
        ListeSeancesSignatureADistanceItem[] Items { get; }
    }
}
