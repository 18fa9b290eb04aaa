using System.Collections.Generic;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Autorisation
{
    /// <summary>
    /// The collaborators' MICEN rights (recover a minute, sign an information note, collect signatures, on the archive
    /// and on the vault), read from the back office and kept in its cache per environment and holder number.
    /// </summary>
    public class DroitsMicen
    {
        private static readonly DroitsMicen _instance = new DroitsMicen();
        public static DroitsMicen Instance => _instance;

        private DroitsMicen() { }

        /// <summary>
        /// The rights of a collaborator: from the cache when it is valid and not older than the last update,
        /// else from the back office; null when they can't be had. currentMonitor is the screen of the caller's dialogs.
        /// </summary>
        public GetDroitsCollaborateurResponse GetAutorisations(string idSacre, Logiciel logiciel, Environnement environnement, WCFDateTime dateDerniereMAJ, int currentMonitor)
        {
            var cache = GetDroitsCollaborateurResponse.LoadFromCache(environnement, idSacre, dateDerniereMAJ);
            if (cache != null)
                return cache;
            using (var contexte = new MinutierContext(logiciel, environnement))
            {
                var reponse = new GetDroitsCollaborateurResponse(Refs.GetDroitsCollaborateur.ReponseService.Envoyer(contexte, new GetDroitsCollaborateurRequest(idSacre)));
                return reponse.HasErreur ? null : reponse;
            }
        }

        /// <summary>Sets the six rights of a collaborator on the back office; true when it took them.</summary>
        public bool UpdateDroitsCollaborateur(Logiciel logiciel, Environnement environnement, string idSacre,
                                              bool droitRecuperationsArchive, bool droitSignatureNoteInformationArchive, bool droitRecueilSignaturesArchive,
                                              bool droitRecuperationsCoffre, bool droitSignatureNoteInformationCoffre, bool droitRecueilSignaturesCoffre)
        {
            var droits = new UtilisateurSacreSetDroitsDTO
            {
                IdCollaborateur = idSacre,
                TypeUtilisateur = MembreOfficeType.Collaborateur,
                Droits = new List<SetDroitDTO>
                {
                    Droit(DroitMicenFonction.RecuperationMinute, LieuStockage.Archive, droitRecuperationsArchive),
                    Droit(DroitMicenFonction.SignatureNoteInformation, LieuStockage.Archive, droitSignatureNoteInformationArchive),
                    Droit(DroitMicenFonction.RecueilSignature, LieuStockage.Archive, droitRecueilSignaturesArchive),
                    Droit(DroitMicenFonction.RecuperationMinute, LieuStockage.Coffre, droitRecuperationsCoffre),
                    Droit(DroitMicenFonction.SignatureNoteInformation, LieuStockage.Coffre, droitSignatureNoteInformationCoffre),
                    Droit(DroitMicenFonction.RecueilSignature, LieuStockage.Coffre, droitRecueilSignaturesCoffre),
                },
            };
            using (var contexte = new MinutierContext(logiciel, environnement))
                return !new ModifierDroitsCollaborateurResponse(Refs.ModifierDroitsCollaborateur.ReponseService.Envoyer(contexte, new ModifierDroitsCollaborateurRequest(droits))).HasErreur;
        }

        /// <summary>
        /// May the holder of the connected key get the deed kept at lieuStockage: an administrator or a notary's key
        /// always may, a collaborator when his right to recover minutes there is set.
        /// </summary>
        public bool CanGetActe(Logiciel logiciel, Environnement environnement, LieuStockage lieuStockage, WCFDateTime dateDerniereMAJ, bool isMicenADMIN, int currentMonitor)
            => isMicenADMIN || Ralbenex.GALRONEX.Services.OpenTrust.CleRealManager.Instance.RoleDetenteur == CleRealRole.Notaire
               || DroitRecuperation(GetAutorisations(Ralbenex.GALRONEX.Services.OpenTrust.CleRealManager.Instance.NumeroDetenteur, logiciel, environnement, dateDerniereMAJ, currentMonitor), lieuStockage);

        /// <summary>Same check for the user currentUser (a collaborator's number); throws when he may not.</summary>
        public void CanGetActeOrThrow(Logiciel logiciel, Environnement environnement, LieuStockage lieuStockage, WCFDateTime dateDerniereMAJ, string currentUser, bool isMicenADMIN)
        {
            if (!isMicenADMIN && !DroitRecuperation(GetAutorisations(currentUser, logiciel, environnement, dateDerniereMAJ, 0), lieuStockage))
                throw new System.UnauthorizedAccessException("Vos droits MICEN ne permettent pas de récupérer cet acte (" + lieuStockage + ").");
        }

        /// <summary>
        /// May the holder of the connected key sign a note (CanSignNote) or collect signatures (CanRecueillirSignature) on
        /// a deed kept at lieuStockage: a notary's key always may, a collaborator when his right there is set (offline,
        /// only the rights kept in the cache count).
        /// </summary>
        public bool CanSignNote(Logiciel logiciel, Environnement environnement, LieuStockage lieuStockage, WCFDateTime dateDerniereMAJ, bool osfHorsConnexion, int currentMonitor)
            => DroitDuDetenteur(logiciel, environnement, dateDerniereMAJ, osfHorsConnexion, currentMonitor,
                                d => lieuStockage == LieuStockage.Coffre ? d.DroitSignatureNoteInformationCoffre : d.DroitSignatureNoteInformationArchive);

        public bool CanRecueillirSignature(Logiciel logiciel, Environnement environnement, LieuStockage lieuStockage, WCFDateTime dateDerniereMAJ, bool osfHorsConnexion, int currentMonitor)
            => DroitDuDetenteur(logiciel, environnement, dateDerniereMAJ, osfHorsConnexion, currentMonitor,
                                d => lieuStockage == LieuStockage.Coffre ? d.DroitRecueilSignaturesCoffre : d.DroitRecueilSignaturesArchive);

        private bool DroitDuDetenteur(Logiciel logiciel, Environnement environnement, WCFDateTime dateDerniereMAJ, bool osfHorsConnexion, int currentMonitor,
                                      System.Func<GetDroitsCollaborateurResponse, bool> droit)
        {
            var cle = Ralbenex.GALRONEX.Services.OpenTrust.CleRealManager.Instance;
            if (cle.RoleDetenteur == CleRealRole.Notaire)
                return true;
            var droits = osfHorsConnexion ? GetDroitsCollaborateurResponse.LoadFromCache(environnement, cle.NumeroDetenteur, dateDerniereMAJ)
                                          : GetAutorisations(cle.NumeroDetenteur, logiciel, environnement, dateDerniereMAJ, currentMonitor);
            return droits != null && droit(droits);
        }

        private static bool DroitRecuperation(GetDroitsCollaborateurResponse droits, LieuStockage lieuStockage)
            => droits != null && (lieuStockage == LieuStockage.Coffre ? droits.DroitRecuperationsCoffre : droits.DroitRecuperationsArchive);

        /// <summary>Drops the cached rights of the collaborator when they are older than the given update.</summary>
        public void ClearCache(string idSacre, Environnement environnement, WCFDateTime dateDerniereMAJ)
        {
            GetDroitsCollaborateurResponse.ClearCache(environnement, idSacre, dateDerniereMAJ);
        }

        private static SetDroitDTO Droit(DroitMicenFonction fonction, LieuStockage niveau, bool autorisation)
            => new SetDroitDTO { Fonction = fonction, Niveau = niveau, Autorisation = autorisation };
    }
}
