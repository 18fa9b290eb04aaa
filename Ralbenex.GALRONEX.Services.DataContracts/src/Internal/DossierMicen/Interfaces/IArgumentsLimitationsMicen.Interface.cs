/*
 * Carries six integer limits, on weights and on counts of mentions and notes, as WCF and dual COM
 * get/set properties. It has no schema member.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;             // for ServiceContract attribute
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using System;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("4A0F4D92-3781-4925-8624-E647F75B694A")]
    public interface IArgumentsLimitationsMicen : IDisposable
    {
        /// <summary>
        /// DispIds here run from 1 to 6 with no gap. Every limit is a plain int, so the contract
        /// itself does not rule out zero or negative values.
        /// </summary>
        [DispId(1)]
        int PoidsActeSeulMaxi { get; set; }

        [DispId(2)]
        int PoidsActeEtMentionsMaxi { get; set; }

        [DispId(3)]
        int PoidsActeEtMentionsCritique { get; set; }

        [DispId(4)]
        int NbMentionsMaxi { get; set; }

        [DispId(5)]
        int PoidsNoteMaxi { get; set; }

        [DispId(6)]
        int NbNotesMaxi { get; set; }
    }
}
