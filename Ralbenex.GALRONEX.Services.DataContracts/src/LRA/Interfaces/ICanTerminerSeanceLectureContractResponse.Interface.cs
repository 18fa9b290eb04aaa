/*
 * Defines the response side of the can-terminate-reading exchange. It extends the shared response
 * base and adds read-only members: a nullable decision, an office chrono, and a rejection cause.
 */
using System;

using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute


using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("71F0D001-7904-4BAE-953C-70F465CF3C2C")]
    public interface ICanTerminerSeanceLectureContractResponse : IContractReponseBase
    {
        /// <summary>
        /// The bool? type gives the decision three states: true, false, or null when no decision
        /// was set.
        /// </summary>
        [DispId(1)]
        bool? CanTerminerSeanceLecture { get; }

        [DispId(2)]
        string ChronoOffice { get; }

        [DispId(3)]
        string CauseRejet { get; }

    }
}
