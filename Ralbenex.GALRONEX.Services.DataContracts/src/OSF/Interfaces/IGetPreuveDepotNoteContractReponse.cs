/*
 * Declares the read-only reply to the PreuveDepotNote request, matching the PreuveDepotMention
 * reply in members and DispIds.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    /// As with the other replies, all members are getters, so any setting of values happens outside
    /// this interface.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("5E75F114-E682-4C0D-BC47-F8EA84B561BD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetPreuveDepotNoteContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        [DispId(2)]
        string PreuveDepot { get; }

        [DispId(3)]
        string ChronoOffice { get; }

        [DispId(4)]
        string Index { get; }
    }
}
