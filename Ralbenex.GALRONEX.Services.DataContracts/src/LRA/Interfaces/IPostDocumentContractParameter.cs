using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Paramètres de la méthode PostDocument
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0A23FE6E-9260-4036-BEBA-1B384C79DE99")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostDocumentContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Document { get; }

        /// <summary>
        /// Nature du document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        NatureDocument NatureDocument { get; }

        /// <summary>
        /// Chrono office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string ChronoOffice { get; }

        /// <summary>
        /// Identifiant du document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string IdentifiantDocument { get; }

        /// <summary>
        /// Date du document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        WCFDateTime DateDocument { get; }

        /// <summary>
        /// Données LRA calculées
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        CustomDataLRACollection CustomDataLRA { get; }

        /// <summary>
        /// Taille de la minute signée
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        long MinuteDeposeeLength { get; }
    }

}
