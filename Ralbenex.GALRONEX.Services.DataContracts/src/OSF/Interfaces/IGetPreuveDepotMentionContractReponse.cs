/*
 * Declares the read-only reply to the PreuveDepotMention request, laid out as the PreuveDepotActe
 * reply plus Index at DispId 4.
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
    [Guid("B9611A71-9EBD-4E55-9CE0-D7BAD120176D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetPreuveDepotMentionContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }

        [DispId(2)]
        string PreuveDepot { get; }

        [DispId(3)]
        string ChronoOffice { get; }

        /// <summary>
        /// Index keeps the same DispId 4 in the PreuveDepotNote reply, which matches this interface
        /// member for member.
        /// </summary>
        [DispId(4)]
        string Index { get; }
    }
}
