/*
 * Declares the settable request for the InitialiserSeanceADistance call. It takes an
 * InitialisationSeance model from Internal.SeanceSignature plus ChronoOffice and a
 * CrpcenNotaireInstrumentaire string.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ComVisible(true)]
    [ServiceContract]
    [Guid("02B83E01-4F19-4B85-B580-512FDBD9FE3C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInitialiserSeanceADistanceContractParameter : IContractParameterBase
    {
        /// <summary>
        /// InitialisationSeance is a model object rather than a string, so its contents travel
        /// inside that type and not as members of this interface.
        /// </summary>
        [DispId(1)]
        InitialisationSeance InitialisationSeance { get; set; }

        [DispId(2)]
        UserParametres UserParametres { get; set; }
        
        [DispId(3)]
        Environnement Environnement { get; set; }

        [DispId(4)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// CrpcenNotaireInstrumentaire takes the last DispId, 5, and appears in no other request
        /// here.
        /// </summary>
        [DispId(5)]
        string CrpcenNotaireInstrumentaire { get; set; }
    }
}
