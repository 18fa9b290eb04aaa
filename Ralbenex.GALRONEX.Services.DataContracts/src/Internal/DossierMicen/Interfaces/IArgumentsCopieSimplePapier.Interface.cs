/*
 * Holds the arguments for a paper simple copy. Its only member is the schema at DispId 12; beyond
 * that, implementers must provide Dispose. It is exposed as a WCF contract and a dual COM
 * interface.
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
    [Guid("B609201B-3EF6-4130-BB9D-20F4973FD1F8")]
    public interface IArgumentsCopieSimplePapier :IDisposable
    {
        [DispId(12)]
        SchemaEcaase SchemaEcaase { get; set; }
    }
}
