/*
 * Declares the settable request for the PreuveDepotActe call, carrying ChronoMicen and
 * ChronoOffice with the user parameters and environment but no Index.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ComVisible(true)]
    [ServiceContract]
    [Guid("627E6EFE-DC4C-445D-BB84-24CC67A7C6BD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetPreuveDepotActeContractParameter : IContractParameterBase
    {
        /// <summary>
        /// ChronoMicen leads at DispId 1 and ChronoOffice comes last at DispId 4. The
        /// PreuveDepotMention and PreuveDepotNote requests keep this order before adding Index.
        /// </summary>
        [DispId(1)]
        string ChronoMicen { get; set; }

        [DispId(2)]
        UserParametres UserParametres { get; set; }
        
        [DispId(3)]
        Environnement Environnement { get; set; }

        [DispId(4)]
        string ChronoOffice { get; set; }
    }
}
