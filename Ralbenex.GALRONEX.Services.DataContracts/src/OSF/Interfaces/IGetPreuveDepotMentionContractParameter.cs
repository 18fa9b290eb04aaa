/*
 * Declares the settable request for the PreuveDepotMention call, laid out as the PreuveDepotActe
 * request plus Index at DispId 5.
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
    [Guid("667A8B51-E85E-470A-A40D-3D61314643DB")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetPreuveDepotMentionContractParameter : IContractParameterBase
    {
        [DispId(1)]
        string ChronoMicen { get; set; }

        [DispId(2)]
        UserParametres UserParametres { get; set; }
        
        [DispId(3)]
        Environnement Environnement { get; set; }

        [DispId(4)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// Index is the only addition over the acte request, so code that builds both can share
        /// everything else and set Index only for this one.
        /// </summary>
        [DispId(5)]
        string Index { get; set; }
    }
}
