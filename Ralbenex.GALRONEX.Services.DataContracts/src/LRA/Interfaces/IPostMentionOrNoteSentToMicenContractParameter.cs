using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces
{
    /// <summary>
    /// Parameter contract for posting a mention or a note to Micen. IsNote chooses between the two,
    /// and the same members carry either kind. The copy and the deposit flow travel as Base64
    /// strings. CopieExecutoireBase64_NumPageCartoucheMention gives the page of that copy that
    /// carries the stamp. DispIds 2 to 16 are contiguous and ToString stays at 100, so any new
    /// member should take 17 or above to leave existing COM bindings intact.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("242A34E1-70FE-4241-B06F-31CDF64C2BD6")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [ServiceContract]
    public interface IPostMentionOrNoteSentToMicenContractParameter : IContractParameterBase
    {
        /// <summary>
        /// Chrono office
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// Index du document dans l'annuaire
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string Index { get; set; }

        /// <summary>
        /// Identifiant du document sur le serveur Micen.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string IdentifiantLra { get; set; }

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
        /// Chrono Micen.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        string ChronoMicen { get; set; }

        /// <summary>
        /// Adresse IP du poste émetteur.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string AdresseIP { get; set; }

        /// <summary>
        /// Note ou Mention.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool IsNote { get; set; }

        /// <summary>
        /// Copie exécutoire.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string CopieExecutoireBase64 { get; set; }

        /// <summary>
        /// Données LRA calculées
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        CustomDataLRACollection CustomDataLRA { get; set; }
        
        /// <summary>
        /// Flux à déposer
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string FluxADeposerBase64 { get; set; }
                
        /// <summary>
        /// Destinataire de la copie exécutoire 
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string DestinataireCopieExecutoire { get; set; }

        /// <summary>
        /// Numéro de page de la copie exécutoire sur laquelle est apposé le cartouche de mention ou de note
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        int CopieExecutoireBase64_NumPageCartoucheMention { get; set; }

        /// <summary>
        /// Si le flux de dépot est accepté par SignActe
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool FluxAccepteParSignActe { get; set; }

        /// <summary>
        /// Retourne une chaine de caractères avec la ileprésentation de l'instance de l'objet
        /// </summary>
        /// <returns>chaine de caractères sur l'instance</returns>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        string ToString();
    }
}
