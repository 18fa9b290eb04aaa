/*
 * Holds the arguments for a paper enforceable copy: a delivery mention and a header, each as bytes
 * and as text, a recipient, the copy bytes, a page number for the mention cartouche, and the
 * schema. It is a WCF contract and a dual COM interface.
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
    [Guid("3530C727-345A-4B2E-B3F3-6052BBC2B727")]
    public interface IArgumentsCopieExecutoirePapier :IDisposable
    {
        /// <summary>
        /// This byte array pairs with MentionDelivranceTexte at DispId 6, and EnteteDocument pairs
        /// with EnteteTexte at DispId 7. Each pair keeps the bytes and the text in separate
        /// members.
        /// </summary>
        [DispId(1)]
        byte[] MentionDelivranceDocument { get; set; }

        [DispId(2)]
        byte[] EnteteDocument { get; set; }

        [DispId(3)]
        string Destinataire { get; set; }

        /// <summary>
        /// No member uses DispIds 4 and 5, so the IDs here jump from 3 to 6.
        /// </summary>
        [DispId(6)]
        string MentionDelivranceTexte { get; set; }

        [DispId(7)]
        string EnteteTexte { get; set; }

        [DispId(8)]
        byte[] CopieExecutoire { get; set; }

        [DispId(9)]
        int NumPageCartoucheMention { get; set; }

        [DispId(12)]
        SchemaEcaase SchemaEcaase { get; set; }
    }
}
