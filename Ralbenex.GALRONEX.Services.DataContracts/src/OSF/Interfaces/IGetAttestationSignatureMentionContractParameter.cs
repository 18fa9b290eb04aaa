/*
 * Declares the settable request for an attestation-signature call on a mention. A caller fills it
 * before sending, and COM clients reach it through IDispatch or through the vtable.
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
    /// Early-bound callers use members in declaration order, so reordering them shifts vtable slots
    /// for compiled COM clients even when the DispIds stay the same.
    /// </summary>
    [ComVisible(true)]
    [ServiceContract]
    [Guid("32211B10-9A48-47AE-B8C9-5692BC1AFC0E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetAttestationSignatureMentionContractParameter : IContractParameterBase
    {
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
