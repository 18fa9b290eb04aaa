/*
 * Declares the read-only reply to the PreuveDepotActe request, returning PreuveDepot as a string
 * beside ChronoMicen and ChronoOffice.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ComVisible(true)]
    [ServiceContract]
    [Guid("CC4EE791-9CD4-468F-9843-9F4340B10FC5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetPreuveDepotActeContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        /// <summary>
        /// PreuveDepot is DispId 2 here and in the mention and note replies, so one late-bound
        /// lookup works for all three.
        /// </summary>
        [DispId(2)]
        string PreuveDepot { get; }

        [DispId(3)]
        string ChronoOffice { get; }
    }
}
