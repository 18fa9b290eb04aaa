using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [GuidAttribute("1CE1F2AA-3F3D-4587-99B3-C9790BBF1DD0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDossierMicenParametres))]
    [ComVisible(true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen", Name = "DossierMicenParametres")]
    public partial class DossierMicenParametres : IDossierMicenParametres, IDisposable
    {
        #region Properties

        /// <summary>
        /// Cle du dossier
        /// </summary>
        [DataMember]
        public DossierMicenKeyParametres Key { get; set; }

        /// <summary>
        /// Rôle de deux notaires
        /// </summary>
        [DataMember]
        public RoleNotaire RoleUtilisateur { get; set; }
        /// <summary>
        /// Crpcen de deux notaires
        /// </summary>
        [DataMember]
        public string CrpcenUtilisateur { get; set; }
        /// <summary>
        /// Environnement
        /// </summary>
        [DataMember]
        public Ralbenex.GALRONEX.Modele.Enumerations.Environnement Environnement { get; set; }
        /// <summary>
        /// Lieu de stockage
        /// </summary>
        [DataMember]
        public LieuStockage LieuStockage { get; set; }
        /// <summary>
        /// Liste des clés RealConnectee des notaires impliqués dans le projet
        /// </summary>
        [DataMember]
        public Ralbenex.GALRONEX.Services.DataContracts.Types.CustomDataLRACollection UtilisateursCles { get; set; }

        /// <summary>
        /// Arguments liés à l'étape : Dépôt Acte
        /// </summary>
        [DataMember]
        public ArgumentsActeDepose ActeDeposeArgs { get; set; }
        /// <summary>
        /// Arguments liés à l'étape : Dépôt Mention
        /// </summary>
        [DataMember]
        public ArgumentsMentionDepot MentionDepotArgs { get; set; }
        /// <summary>
        /// Arguments liés à l'étape : Dépôt Note
        /// </summary>
        [DataMember]
        public ArgumentsNoteDepot NoteDepotArgs { get; set; }
        /// <summary>
        /// Arguments liés à l'étape : Signature Acte
        /// </summary>
        [DataMember]
        public ArgumentsActeASigner ActeASignerArgs { get; set; }
        /// <summary>
        /// Arguments liés à l'étape : Génération Copies : Signature Acte Papier
        /// </summary>
        [DataMember]
        public ArgumentsGenerationCopie GenerationCopieArgs { get; set; }
        /// <summary>
        /// Arguments liés à l'étape : Génération Copies : Signature Copie Authentique Papier
        /// </summary>
        [DataMember]
        public ArgumentsCopieAuthentiquePapier CopieAuthentiquePapierArgs { get; set; }
        /// <summary>
        /// Arguments liés à l'étape : Génération Copies : Signature Copie Exécutoire Papier
        /// </summary>
        [DataMember]
        public ArgumentsCopieExecutoirePapier CopieExecutoirePapierArgs { get; set; }
        /// <summary>
        /// Arguments liés à l'étape : Génération Copies : Signature Copie Simple Papier
        /// </summary>
        [DataMember]
        public ArgumentsCopieSimplePapier CopieSimplePapierArgs { get; set; }
        /// <summary>
        /// Arguments liés aux limitations du Micen
        /// </summary>
        [DataMember]
        public ArgumentsLimitationsMicen LimitationsMicenArgs { get; set; } = new ArgumentsLimitationsMicen();

        #endregion

        #region Delegated properties

        public string ChronoMicen { get => ActeDeposeArgs?.ChronoMicen; }

        /// <summary>
        /// Indique si le notaire instrumentaire >OU< le clerc habilité doit venir sélectionner le document acte
        /// </summary>
        public bool IsDocumentActeRequis
        {
            get
            {
                if (TypeProjet.IsActeASignerADistance())
                    return RoleUtilisateur == RoleNotaire.NotaireInstrumentaire;
                else
                    return true;
            }
        }

        public string Traces { get; set; }

        public string ChronoOffice { get => Key.ChronoOffice; }
        public WCFDateTime DateDerniereModificationActeASigner { get => Key.DateDerniereModificationActeASigner; }
        public TypeProjetSignature TypeProjet { get => Key.TypeProjet; }
        public bool IsActeASigner { get => Key.IsActeASigner; }
        public bool IsActeASignerADistance { get => Key.IsActeASignerADistance; }
        public bool IsActeASignerLocal { get => Key.IsActeASignerLocal; }

        /// <summary>
        /// Indique si le chargement des notes est pertinent ou pas (inutile pour des dossiers environnement démonstration par exemple)
        /// </summary>
        public bool ChargementNotesUtile { get => ActeDeposeArgs != null && !ActeDeposeArgs.ChargementNotesInutile; }

        #endregion

        public void SaveEnveloppeAvantNotaireInstrumentaireLocal(UserPathes profile)
        {
            string profilPath_Envelope = profile.DossierParametresAvantSignatureNotaireLocalPath;
            string backupFilePath = FileUtil.BackupFile(profilPath_Envelope);
            Key.DateDerniereModificationActeASigner = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(DateTime.Now);
            SerialisationExtensions.SerialiserToFile(this, profilPath_Envelope);
            FileUtil.OptimiserDiskSpace(profilPath_Envelope, backupFilePath);
        }

        public void SaveEnveloppeAvantClercLocal(UserPathes profile)
        {
            string profilPath_Envelope = profile.DossierParametresAvantSignatureClercLocalPath;
            string backupFilePath = FileUtil.BackupFile(profilPath_Envelope);
            Key.DateDerniereModificationActeASigner = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(DateTime.Now);
            SerialisationExtensions.SerialiserToFile(this, profilPath_Envelope);
            FileUtil.OptimiserDiskSpace(profilPath_Envelope, backupFilePath);
        }

        public void SaveAs(string filePath)
        {
            string backupFilePath = FileUtil.BackupFile(filePath);
            Key.DateDerniereModificationActeASigner = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(DateTime.Now);
            SerialisationExtensions.SerialiserToFile(this, filePath);
            FileUtil.OptimiserDiskSpace(filePath, backupFilePath);
        }

        public void SaveLocal(UserPathes profile)
        {
            string profilPath_Envelope = profile.DossierParametresLocalPath;
            string backupFilePath = FileUtil.BackupFile(profilPath_Envelope);
            Key.DateDerniereModificationActeASigner = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(DateTime.Now);
            SerialisationExtensions.SerialiserToFile(this, profilPath_Envelope);
            FileUtil.OptimiserDiskSpace(profilPath_Envelope, backupFilePath);
        }

        public static DossierMicenParametres GetEnveloppe(UserPathes profile)
        {
            return GetEnveloppe(profile.DossierParametresLocalPath);
        }

        public static DossierMicenParametres GetEnveloppe(string dossierParametresPath)
        {
            if (!File.Exists(dossierParametresPath)) return null;
            return SerialisationExtensions.DeserialiserFile<DossierMicenParametres>(dossierParametresPath);
        }

        #region IDisposable Support
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                ActeASignerArgs?.Dispose(); ActeASignerArgs = null;
                ActeDeposeArgs?.Dispose(); ActeDeposeArgs = null;
                CopieAuthentiquePapierArgs?.Dispose(); CopieAuthentiquePapierArgs = null;
                CopieExecutoirePapierArgs?.Dispose(); CopieExecutoirePapierArgs = null;
                CopieSimplePapierArgs?.Dispose(); CopieSimplePapierArgs = null;
                GenerationCopieArgs?.Dispose(); GenerationCopieArgs = null;
                MentionDepotArgs?.Dispose(); MentionDepotArgs = null;
                NoteDepotArgs?.Dispose(); NoteDepotArgs = null;
            }

            disposed = true;
        }
        #endregion
    }
}
