/*
 * Declares the settable request for the CopieNote call, whose members and DispIds match the
 * attestation-signature note request exactly.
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
    [Guid("FF5E9738-AE14-482D-8504-405A5F5D9DA0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetCopieNoteContractParameter : IContractParameterBase
    {
        /// <summary>
        /// ChronoMicen and Index are both settable strings, so nothing in the interface itself
        /// forces either to be filled before the request is sent.
        /// </summary>
        [DispId(1)]
        string ChronoMicen { get; set; }

        [DispId(2)]
        string Index { get; set; }

        [DispId(3)]
        UserParametres UserParametres { get; set; }
        
        [DispId(4)]
        Environnement Environnement { get; set; }

        [DispId(5)]
        string ChronoOffice { get; set; }
    }
}
