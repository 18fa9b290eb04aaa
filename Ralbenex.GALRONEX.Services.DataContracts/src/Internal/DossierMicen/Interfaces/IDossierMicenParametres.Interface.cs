using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;    // for DataContractAttribute
using System.ServiceModel;             // for ServiceContract attribute
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    /// <summary>
    /// Full parameter set for a project; one slot per argument type, each with a fixed DispId.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("5083E715-AA2B-4E9F-AD61-E8A2DFEF40A2")]
    public interface IDossierMicenParametres :IDisposable
    {
        /// <summary>
        /// Permet de definir l'identité d'un projet
        /// </summary>
        [DispId(1)]
        DossierMicenKeyParametres Key { get; set; }

        /// <summary>
        /// Role de l'utilisateur Cest
        /// </summary>
        [DispId(2)]
        RoleNotaire RoleUtilisateur { get; set; }

        /// <summary>
        /// Le crpcen de l'utilisateur
        /// </summary>
        [DispId(3)]
        string CrpcenUtilisateur { get; set; }

        /// <summary>
        /// Le type d'environnement
        /// </summary>
        [DispId(4)]
        Environnement Environnement { get; set; }

        /// <summary>
        /// Le type de stockage du micen (Recette locale ou serveur)
        /// </summary>
        [DispId(5)]
        LieuStockage LieuStockage { get; set; }

        /// <summary>
        /// DispIds 6 to 12 are unused; the argument slots start at 13.
        /// </summary>
        [DispId(13)]
        ArgumentsActeDepose ActeDeposeArgs { get; set; }

        [DispId(14)]
        ArgumentsMentionDepot MentionDepotArgs { get; set; }

        [DispId(15)]
        ArgumentsNoteDepot NoteDepotArgs { get; set; }

        [DispId(16)]
        ArgumentsActeASigner ActeASignerArgs { get; set; }

        [DispId(17)]
        ArgumentsGenerationCopie GenerationCopieArgs { get; set; }

        [DispId(18)]
        ArgumentsCopieAuthentiquePapier CopieAuthentiquePapierArgs { get; set; }

        [DispId(19)]
        ArgumentsCopieExecutoirePapier CopieExecutoirePapierArgs { get; set; }

        [DispId(20)]
        ArgumentsCopieSimplePapier CopieSimplePapierArgs { get; set; }

        /// <summary>
        /// Read-only and derived by the implementation; COM and WCF clients cannot set it.
        /// </summary>
        [DispId(24)]
        bool IsDocumentActeRequis { get; }

        /// <summary>
        /// DispIds 21 to 23 and 26 are unused.
        /// </summary>
        [DispId(25)]
        string Traces { get; set; }

        /// <summary>
        /// Enregistrer les informations du projet microen en local afin de pouvoir continuer dans un prochain x-signe
        /// </summary>
        /// <param name="profile"></param>
        [DispId(27)]
        [ComVisible(false)]
        void SaveEnveloppeAvantNotaireInstrumentaireLocal(UserPathes profile);

        /// <summary>
        /// Enregistrer les informations du projet microen en local afin de pouvoir continuer dans un prochain x-signe
        /// </summary>
        /// <param name="profile"></param>
        [DispId(28)]
        [ComVisible(false)]
        void SaveEnveloppeAvantClercLocal(UserPathes profile);

        /// <summary>
        /// Sauvegarde Bas niveau du XML uniquement
        /// </summary>
        /// <param name="path"></param>
        [DispId(29)]
        [ComVisible(false)]
        void SaveAs(string path);

        /// <summary>
        /// Enregistrer les informations du projet microen en local afin de pouvoir continuer dans un prochain microen
        /// </summary>
        /// <param name="profile"></param>
        [DispId(30)]
        [ComVisible(false)]
        void SaveLocal(UserPathes profile);

        /// <summary>
        /// Définition du managueur des limitations métier
        /// </summary>
        /// <remarks>
        /// utilise la sessiondu service backend
        /// le service wcf (backend) initialise le manageur de limitation métier
        /// </remarks>
        [DispId(33)]
        ArgumentsLimitationsMicen LimitationsMicenArgs { get; set; }

        /// <summary>
        /// Liste des Users/Cles LRA pour le contrat PostDroitsChanges
        /// </summary>
        [DispId(34)]
        CustomDataLRACollection UtilisateursCles { get; set; }
    }
}
