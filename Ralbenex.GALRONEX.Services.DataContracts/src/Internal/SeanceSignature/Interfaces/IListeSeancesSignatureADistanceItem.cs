using System;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.InteropServices;    // for ComVisible
using System.ServiceModel;               // for ServiceContract
using System.Runtime.Serialization;      // for DataContractAttribute

using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces
{
    /// <summary>
    /// A single remote signing session as seen by the organising notary.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("0B2A147D-1D2B-45AE-BB6B-FC69877ED273")]
    public interface IListeSeancesSignatureADistanceItem
    {
        /// <summary>
        /// Identifiant de la séance de signture
        /// </summary>
        [DispId(1)]
        string SeanceId { get; set; }

        /// <summary>
        /// Etat de la séance
        /// </summary>
        [DispId(2)]
        EtatSeanceSignatureADistance Etat { get; set; }

        /// <summary>
        /// 	Crpcen de l’office principal de l’instrumentaire organisateur de la séance
        /// </summary>
        [DispId(3)]
        string CrpcenOfficeInstrumentaire { get; set; }

        /// <summary>
        /// 	Nom de l’office principal de l’instrumentaire organisateur de la séance
        /// </summary>
        [DispId(4)]
        string OfficeInstrumentaire { get; set; }

        /// <summary>
        /// Objet de la séance
        /// </summary>
        [DispId(5)]
        string Objet { get; set; }

        /// <summary>
        /// Date d'initialisation de la séance
        /// </summary>
        [DispId(6)]
        WCFDateTime DateInitialisation { get; set; }

        /// <summary>
        /// Date de cloture
        /// </summary>
        [DispId(7)]
        WCFDateTime DateCloture { get; set; }

        /// <summary>
        /// Date de purge de la séance
        /// </summary>
        [DispId(8)]
        WCFDateTime DatePurge { get; set; }

        /// <summary>
        /// Date à laquelle la séance a été lancée
        /// </summary>
        [DispId(9)]
        WCFDateTime DateDemarrage { get; set; }

        /// <summary>
        /// Représentation sous forme de chaine
        /// </summary>
        [DispId(10)]
        string ToString();

    }
}
