/*
 * Declares the settable request for the ChronoMicen lookup. It carries ChronoOffice but no
 * ChronoMicen, which appears only in the matching reply.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ComVisible(true)]
    [ServiceContract]
    [Guid("F1AC04D3-BB2E-4D3B-AEDD-B755B3FF6531")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetChronoMicenContractParameter : IContractParameterBase
    {
        /// <summary>
        /// ChronoOffice takes DispId 1 here, whereas the other request interfaces here give it 4 or
        /// 5, so clients cannot reuse one DispId per name across interfaces.
        /// </summary>
        [DispId(1)]
        string ChronoOffice { get; set; }

        [DispId(2)]
        UserParametres UserParametres { get; set; }
        
        [DispId(3)]
        Environnement Environnement { get; set; }
    }
}
