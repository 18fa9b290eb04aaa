/*
 * Cancels a notary's signature by re-activating the Micen parameters file saved before the notary
 * signed. AnnulerSignatureNotaire runs the steps in order: check parameters, locate the
 * pre-signature file, look up the chrono-micen, check the Micen state when a chrono is known, then
 * save that file as the local parameters folder and store it in Base64 on the view model. Each
 * step reports to the shared progress model and stops the run by throwing; the top-level catch
 * turns the failure into an OSF error notification and an ErreurMessage. Nested controllers get
 * splashScreenOwner false so the splash screen stays under this controller's control.
 */
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Services.DataContracts;
using Ralbenex.GALRONEX.Services.DataContracts.Extensions;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.Business.Controler
{
    public class AnnulerSignatureNotaireController : IDisposable
    {
        AnnulerSignatureNotaireViewModel _vm = null;
        ProjetSignature _contexte = null;
        ProgressionViewModel _progression = null;
        /// <summary>
        /// When true this controller opens and closes the splash screen itself; false leaves it to
        /// a caller that already shows one.
        /// </summary>
        bool _splashScreenOwner;

        bool disposed = false;

        #region public methods

        /// <summary>
        /// Private, so an instance can only be built with a context, view model and progress model.
        /// </summary>
        AnnulerSignatureNotaireController() { }

        public AnnulerSignatureNotaireController(ProjetSignature contexte, AnnulerSignatureNotaireViewModel vm, ProgressionViewModel progression, bool splashScreenOwner = true)
        {
            _contexte = contexte;
            _vm = vm;
            _progression = progression;
            _splashScreenOwner = splashScreenOwner;
        }

        /// <summary>
        /// Processus général pour annuler la signature du notaire
        /// </summary>
        public async Task AnnulerSignatureNotaire() // note : splashscreen existant.
        {
            try
            {
                if (_splashScreenOwner)
                    _contexte.StartSplashScreenRalbenex(_progression, _vm.TitreActe, "Annulation de la signature du notaire");
                // Cleared first so a message from an earlier run does not remain after a
                // successful one.
                _vm.ErreurMessage = null;

                // récupérer le dossier parametres
                UserPathes profile = new UserPathes(_vm.ChronoOffice, false);

                // controle des parametres
                ControlerParametres();

                // rechercher le dossier micen enregisté avant l'intrusion du notaire
                var dossierAvantNotairePath = RechercherDossierMicenAvantNotaire(profile);

                // mémoriser le chronomicen du LRA.
                var chronMicenLRA = _vm.ChronoMicen;

                // Rechercher le chrono-micen
                await RechercherChronoMicen();

                // If the lookup failed, ChronoMicen still holds the LRA value, so the comparison
                // below passes and the state check uses that value; the check is skipped only when
                // both are empty.
                if (!string.IsNullOrWhiteSpace(_vm.ChronoMicen))
                {
                    // contrôle 2
                    // si le chrono renvoyé par LRA <> Chrono micen renvoyé par le service alors il y a un problème
                    // car le chrono LRA ne peut pas venir d'une autre fiche (même si appartient à une opération de même série).
                    if (!string.IsNullOrWhiteSpace(chronMicenLRA) && _vm.ChronoMicen != chronMicenLRA)
                        throw new ApplicationException("Le numéro chrono-micen retourné par le service pour le chrono-office " + _vm.ChronoOffice + " est " + _vm.ChronoMicen + " tandis que celui fourni par le LRA est " + chronMicenLRA + ". Ce n'est pas cohérent.");

                    // retrouver l'état de la micen
                    await VerifierEtatMicen();
                }

                // activer le dossier trouvé
                ActiverDossier(profile, dossierAvantNotairePath);

                if (_splashScreenOwner)
                    _contexte.CloseSplashScreenRalbenex();

                profile = null;
                dossierAvantNotairePath = null;
                chronMicenLRA = null;
            }
            catch (Exception ex)
            {
                // Closed here as well, because an exception skips the close at the end of the try
                // block.
                if (_splashScreenOwner)
                    _contexte.CloseSplashScreenRalbenex();
                var osf = OSFErreurArgs.OSFError(_vm.ChronoOffice, _vm.ChronoMicen, Evenements.msgOsfAnnuleSignatureNotaire, Erreurs.ERREUR_ANNULER_SIGNATURE_NOTAIRE, string.Empty, true, ex);
                _contexte.NotifierErreur(osf);
                // The failure is both notified through the context and exposed to the view,
                // prefixed with the description of ERREUR_ANNULER_SIGNATURE_NOTAIRE.
                _vm.ErreurMessage = Erreurs.ERREUR_ANNULER_SIGNATURE_NOTAIRE.GetDescription() + " " + ex.Message;
                osf = null;
            }
        }

        /// <summary>
        /// Loads the envelope from the pre-signature file, saves it as the profile's local
        /// parameters folder, then reads that saved file back as Base64 into
        /// DossierAvantSignatureNotaire before the envelope is disposed.
        /// </summary>
        void ActiverDossier(UserPathes profile, string dossierAvantNotairePath)
        {
            _progression?.Notify("Chargement du dossier à activer...");
            using (var env = DossierMicenParametres.GetEnveloppe(dossierAvantNotairePath))
            {
                _progression?.Notify("Sauvegarde du dossier à activer...");
                env.SaveLocal(profile);

                _progression?.Notify("Encryptage du dossier à activer...");
                // The file converted is the freshly saved local copy, not the pre-signature
                // source.
                var path = profile.DossierParametresLocalPath;
                _vm.DossierAvantSignatureNotaire = Base64Helper.ConvertFileToBase64String(path, _progression);
            }
            _progression?.Notify(string.Empty);
        }

        /// <summary>
        /// Permet de vérifier l'état du micen pour savoir si on peut ou non rechercher le dossier parametres!
        /// </summary>
        async Task VerifierEtatMicen()
        {
            _progression?.Notify("Vérification de l'état Micen...");
            // The view model and the nested controller are disposed at the end of the block, also
            // when an exception is thrown.
            using (var vm = new GetEtatActeViewModel(_vm.ChronoOffice, _vm.ChronoMicen, _vm.UserParametres, _vm.Environnement))
            using (var vmController = new GetEtatActeController(_contexte, vm, _progression, splashScreenOwner: false))
            {
                await vmController.GetEtatActe();
                // A failed request becomes an ApplicationException carrying the service's message,
                // with the chrono-micen in the inner exception.
                if (!vm.Success)
                {
                    var ex = new Exception("Chrono-Micen=" + _vm.ChronoMicen + ". La requête a échoué.");
                    throw new ApplicationException(vm.ErreurMessage, ex);
                }
                // Only the five listed states allow the cancellation; any other state stops the
                // process and its description is shown.
                switch (vm.EtatMicen)
                {
                    case EtatMicen.CREE_INCOMPLET:
                    case EtatMicen.CREE_COMPLET:
                    case EtatMicen.CONSULTABLE:
                    case EtatMicen.EAMR_QUITTANCEES:
                    case EtatMicen.EAMR_NON_QUITTANCEES:
                        break;
                    default:
                        throw new ApplicationException("L'état de cette fiche micen ne permet pas l'annulation de la signature du notaire." + Environment.NewLine + "Etat : " + vm.EtatMicen.GetDescription());
                }
            }
            _progression?.Notify(string.Empty);
        }

        /// <summary>
        /// Returns the path of the file saved before the notary signed; throws when the profile
        /// gives no path or the file is absent, listing the likely reasons in the message.
        /// </summary>
        string RechercherDossierMicenAvantNotaire(UserPathes profile)
        {
            _progression?.Notify("Recherche du dossier...");
            var path = profile.DossierParametresAvantSignatureNotaireLocalPath;
            if (string.IsNullOrWhiteSpace(path))
                throw new ApplicationException("Impossible de retrouver le nom du dossier Micen.");

            if(!File.Exists(path))
            {
                var msg = new StringBuilder("Le dossier Micen 'avant signature du notaire' est introuvable. Plusieurs scénarios sont possibles :");
                msg.AppendLine();
                msg.AppendLine("   - Le notaire n'a pas encore signé l'acte dans l'OSF.");
                msg.AppendLine("   - Le notaire a bien signé l'acte mais depuis un autre poste de signature.");
                var fnf = new FileNotFoundException("Le dossier Micen 'avant signature du notaire' est introuvable", path);
                throw new ApplicationException(msg.ToString(), fnf);
            }
            return path;
        }

        #endregion
        #region private methods
        /// <summary>
        /// Checks run in order and the first failure throws: the OSF must be closed (no OSFModel
        /// loaded), the user parameters must pass Check(true), and a chrono-office is required.
        /// </summary>
        void ControlerParametres()
        {
            _progression?.Notify("Contrôles...");
            if (_contexte.OSFModel != null)
                throw new ApplicationException("L'annulation de la signature n'est possible que si l'OSF est fermé.");

            var error = _vm.UserParametres.Check(true);
            if (!string.IsNullOrWhiteSpace(error))
                throw new ApplicationException(error);

            if (string.IsNullOrWhiteSpace(_vm.ChronoOffice))
                throw new ApplicationException("Le numéro chrono-office n'est pas fourni.");
        }

        /// <summary>
        /// Copies the chrono-micen to the view model only when the lookup succeeds; any exception
        /// is traced and swallowed, so a failure never stops the cancellation and leaves
        /// ChronoMicen unchanged.
        /// </summary>
        async Task RechercherChronoMicen()
        {
            try
            {
                _progression?.Notify("Recherche du chrono-micen...");
                using (var vmMicenHelper = new GetChronoMicenViewModel(_vm.ChronoOffice, _vm.UserParametres, _vm.Environnement))
                using (var getChronoMicenController = new GetChronoMicenController(_contexte, vmMicenHelper, _progression, splashScreenOwner:false))
                {
                    await getChronoMicenController.GetChronoMicen();
                    if(vmMicenHelper.Success)
                        _vm.ChronoMicen = vmMicenHelper.ChronoMicen;
                };
            }
            catch(Exception ex)
            {
                Modele.Evenements.Log.Trace.TraceException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Nothing is released; the instance is only marked as disposed, and later calls return
        /// early.
        /// </summary>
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
            }

            disposed = true;
        }
    }
}
