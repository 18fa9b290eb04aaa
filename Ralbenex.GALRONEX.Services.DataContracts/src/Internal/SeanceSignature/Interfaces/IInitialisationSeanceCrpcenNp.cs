/*
 * Exposes a single Crpcen string property to COM with InterfaceIsIDispatch rather than dual.
 * Clients can reach it only through late-bound dispatch, using DispId 1.
 */
using System;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    [Guid("10489AB4-27BD-4D95-9941-57DC818BBF87")]
    public interface IInitialisationSeanceCrpcenNp
    {
        /// <summary>
        /// CrpcenNp
        /// </summary>
        [DispId(1)]
        string Crpcen { get; set; }
    }
}
