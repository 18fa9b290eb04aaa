/*
 * Declares the settable request for the EtatMention query. It has the EtatActe request's four
 * members with the same DispIds, plus Index as DispId 5.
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
    [ComVisible(true)]
    [ServiceContract]
    [Guid("5857D31A-44AD-4E30-8378-7330CFC16ECA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatMentionContractParameter : IContractParameterBase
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
        /// Index comes last here, whereas the attestation-signature and CopieNote requests put it
        /// at DispId 2, so code that sets it late-bound must use this interface's DispId.
        /// </summary>
        [DispId(5)]
        string Index { get; set; }
    }
}
