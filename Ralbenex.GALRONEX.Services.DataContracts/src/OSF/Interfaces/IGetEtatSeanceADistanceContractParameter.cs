/*
 * Declares the settable request for the EtatSeanceADistance query. It carries a SeanceId string in
 * place of the ChronoMicen that the acte, mention and note requests use.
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
    [Guid("2FF69887-7C69-4EF2-BA10-8AFCDF16EC69")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatSeanceADistanceContractParameter : IContractParameterBase
    {
        /// <summary>
        /// SeanceId is also exposed at DispId 1 by IGetEtatSeanceADistanceContractReponse, so the
        /// request and the reply share that name and number.
        /// </summary>
        [DispId(1)]
        string SeanceId { get; set; }

        [DispId(2)]
        UserParametres UserParametres { get; set; }
        
        [DispId(3)]
        Environnement Environnement { get; set; }

        [DispId(4)]
        string ChronoOffice { get; set; }
    }
}
