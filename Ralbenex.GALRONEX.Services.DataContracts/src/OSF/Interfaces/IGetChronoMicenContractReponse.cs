/*
 * Declares the read-only reply to the ChronoMicen lookup request, whose three values are all plain
 * strings.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ComVisible(true)]
    [ServiceContract]
    [Guid("68BFA7AF-6284-43A4-8BD4-71DCB50961C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetChronoMicenContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoOffice { get; }

        [DispId(2)]
        string ChronoMicen { get; }

        /// <summary>
        /// DateSignature is a string rather than a DateTime, so any date parsing and format
        /// handling falls to the caller.
        /// </summary>
        [DispId(3)]
        string DateSignature { get; }

    }
}
