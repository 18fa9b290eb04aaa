using Ralbenex.GALRONEX.Modele.CommonModel;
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
    /// Parameter contract for posting the send of a deed to Micen, exposed as a dual COM interface.
    /// The GUID and each DispId form the COM binding, so changing or reusing one breaks late-bound
    /// clients. DispIds here skip 1, 3, 4 and 8; those numbers may be taken by
    /// IContractParameterBase and should not be reused without checking it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3A57992D-10B4-4A52-A46D-0F0E7395267F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostAaseSentToMicenContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Chrono office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// Cle Real du connecté
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string CleRealConnectee { get; set; }

        /// <summary>
        /// Nom d'utilisateur de la session windows
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string NomUserWindow { get; set; }

        /// <summary>
        /// Nom du poste sur le réseau
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string MachineName { get; set; }

        /// <summary>
        /// Adresse IP du poste educteur
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string AdresseIP { get; set; }

        /// <summary>
        /// Copie sécurisée Facultative
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string CopieSimpleAvantDepotBase64 { get; set; }

        /// <summary>
        /// Si le flux de dépot est accepté par SignActe
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool FluxAccepteParSignActe { get; set; }

        /// <summary>
        /// Retourne une chaine de caractères avec la ileprésentation de l'instance de l'objet
        /// </summary>
        /// <returns>chaine de caractères sur l'instance</returns>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        string ToString();
    }
}
