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

        /// <summary>Drops the cached rights of the collaborator when they are older than the given update.</summary>
        public void ClearCache(string idSacre, Environnement environnement, WCFDateTime dateDerniereMAJ)
        {
            GetDroitsCollaborateurResponse.ClearCache(environnement, idSacre, dateDerniereMAJ);
        }

        private static SetDroitDTO Droit(DroitMicenFonction fonction, LieuStockage niveau, bool autorisation)
            => new SetDroitDTO { Fonction = fonction, Niveau = niveau, Autorisation = autorisation };
    }
}
