/*
 * Defines the arguments for the act-to-sign step as a WCF service contract that is also exposed to
 * COM as a dual interface. Early-bound and late-bound callers therefore reach the same get/set
 * properties, and implementers must also supply Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;    // for DataContractAttribute
using System.ServiceModel;             // for ServiceContract attribute

using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("496AFA29-B55F-4CDE-96B9-1B23EB727339")]
    public interface IArgumentsActeASigner : IDisposable
    {
        [DispId(1)]
        string SeanceADistanceID { get; set; }

        [DispId(2)]
        string ActeImparfait { get; set; }

        [DispId(3)]
        CadreSignaturePreferences CadreSignaturePreferences{ get; set; }

        [DispId(4)]
        bool SeanceLectureTerminee { get; set; }

        [DispId(5)]
        bool SeanceSignatureTerminee { get; set; }

        [DispId(6)]
        bool SeanceSignatureCommencee { get; set; }

        [DispId(7)]
        string NewChronoMicen { get; set; }

        [DispId(8)]
        string EchecDepotDescription { get; set; }

        /// <summary>
        /// Dispatch IDs jump from 8 to 12 here. Every argument interface in this folder that has
        /// SchemaEcaase gives it ID 12, so late-bound callers use one ID for it across all of them.
        /// </summary>
        [DispId(12)]
        SchemaEcaase SchemaEcaase { get; set; }
    }
}
