/*
 * Holds the arguments for a paper authentic copy: a conformity mention as a byte array and as a
 * string, plus the schema. They are exposed as WCF and dual COM get/set properties, and
 * implementers must also provide Dispose.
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
    [Guid("EA4DAA38-FACE-49DC-8271-0355C6611865")]
    public interface IArgumentsCopieAuthentiquePapier :IDisposable
    {
        /// <summary>
        /// The mention travels in two separate members, as raw bytes here and as text at DispId 2.
        /// Each is set on its own, so filling one does not fill the other.
        /// </summary>
        [DispId(1)]
        byte[] MentionConformiteDocument { get; set; }

        [DispId(2)]
        string MentionConformiteTexte { get; set; }

        [DispId(12)]
        SchemaEcaase SchemaEcaase { get; set; }
    }
}
