/*
 * Declares the settable request for the EtatActe query. It carries ChronoMicen but, unlike the
 * EtatMention and EtatNote requests, has no Index.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    /// <summary>
    /// Its layout is identical to the PreuveDepotActe request, but each has its own Guid, so COM
    /// treats them as unrelated interfaces.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("BBA591EA-AF33-4A91-86B4-5D0B20E61C32")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatActeContractParameter : IContractParameterBase
    {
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
