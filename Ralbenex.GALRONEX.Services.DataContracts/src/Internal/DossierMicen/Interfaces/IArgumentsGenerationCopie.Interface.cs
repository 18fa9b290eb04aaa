/*
 * Wraps the copy-generation options as one object property at DispId 1, with no schema member. It
 * is exposed as a WCF contract and a dual COM interface, and implementers must also provide
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;    // for DataContractAttribute
using System.ServiceModel;             // for ServiceContract attribute

using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("D8F8BBD1-6B95-41C5-81EF-BB490D821875")]
    public interface IArgumentsGenerationCopie : IDisposable
    {
        [DispId(1)]
        OptionsGenerationCopie OptionsGenerationCopie { get; set; }
    }
}
