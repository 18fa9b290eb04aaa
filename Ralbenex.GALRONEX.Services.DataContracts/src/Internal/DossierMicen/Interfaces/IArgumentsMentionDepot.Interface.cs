/*
 * Holds the arguments for depositing a mention: the mention as a string, an identifier string, a
 * ready-to-deposit flag, and the schema. They are exposed through WCF and a dual COM interface.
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
    [Guid("FBB426CD-3559-46A0-8512-C7C528653358")]
    public interface IArgumentsMentionDepot :IDisposable
    {
        [DispId(1)]
        string MentionDepotBase64 { get; set; }

        [DispId(2)]
        string IdentifiantLra { get; set; }

        /// <summary>
        /// A bool has no null state, so an implementation that never sets this flag leaves it
        /// false.
        /// </summary>
        [DispId(3)]
        bool MentionPreteAEtreDeposee { get; set; }

        [DispId(12)]
        SchemaEcaase SchemaEcaase { get; set; }
    }
}
