/*
 * Declares the settable request for the CleRealConnectee lookup. It carries only the user
 * parameters and the environment, with no ChronoOffice or ChronoMicen.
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
    [Guid("9CF7DC13-C287-45DF-8982-93E5075E649B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetCleRealConnecteeContractParameter : IContractParameterBase
    {
        /// <summary>
        /// UserParametres and Environnement take DispIds 1 and 2 here, rather than the 2 to 4 range
        /// they hold in the other requests.
        /// </summary>
        [DispId(1)]
        UserParametres UserParametres { get; set; }
        
        [DispId(2)]
        Environnement Environnement { get; set; }
    }
}
