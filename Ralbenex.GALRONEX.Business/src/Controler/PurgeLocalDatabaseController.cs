using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.LocalDatabase.Data;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Nettoie la base locale Microsoft access (code d'acte en erreur)
    /// </summary>
    public class PurgeLocalDatabaseController : IDisposable
    {
        #region Variables
        // backing fields pour les propriétés
        private ProgressionViewModel _progression;
        private PurgeLocalDatabaseViewModel _vm;
        private ProjetSignature _contexte;
        private bool _splashScreenOwner;
        private bool disposed = false;
        #endregion

        #region Constructeur
        /// <summary>
        /// Le progress bar ne peut pas être null car on enchaînent les services
        /// </summary>
        private PurgeLocalDatabaseController()
        {
        }
        /// <param name="splashScreenOwner">Si vrai, _contexte.StartSplashScreenRalbenex() à l'entrée et CloseSplashScreenRalbenex à la sortie. Si faux, l'appelant gère</param>
        public PurgeLocalDatabaseController(ProjetSignature contexte, PurgeLocalDatabaseViewModel vm,  ProgressionViewModel progression, bool splashScreenOwner = true)
        {
            _progression = progression;
            _vm = vm;
            _contexte = contexte;
            _splashScreenOwner = splashScreenOwner;
        }
        #endregion

        /// <summary>
        /// Purge les actes à tenter de supprimer en base locale 
        /// </summary>
        public async Task Purge()
        {
            // The splash screen is opened only when this controller owns it; otherwise the caller
            // manages it.
            if (_splashScreenOwner) _contexte.StartSplashScreenRalbenex(_progression, "Nettoyage du disque", "Environnement : " + _vm.Environnement.ToString());
            try
            {
                _progression?.Notify("Apuration de la base locale (rétention 30 jours)...");
                var listActeMicen = ActesMicen.LoadActesMicenPurgeable(_vm.Environnement);
                // The bar is sized to the number of purgeable records. With an empty list the loop
                // does nothing, and the finally block still hides the bar.
                _progression?.InitProgressBar("", listActeMicen.Count, 0);
                foreach (var acteMicen in listActeMicen)
                {
                    _progression?.AddStep();
                    // Records are processed one at a time. Each call catches its own errors, so a
                    // failing record does not stop the loop; only an exception while loading the
                    // list ends the run early.
                    await Purge(acteMicen);
                }
                if (_splashScreenOwner) _contexte.CloseSplashScreenRalbenex();
            }
            catch (Exception ex)
            {
                if (_splashScreenOwner) _contexte.CloseSplashScreenRalbenex();
                _progression?.Notify("Le nettoyage est interrompu. " + ex.Message);
                // Batch, pas d'erreurViewModel, on trace
                Modele.Evenements.Log.Trace.TraceException(ex);
            }
            finally
            {
                // This also runs after the catch, so the interruption message is cleared right
                // after being shown.
                _progression?.Notify("");
                _progression?.HideProgressBar();
            }
        }

        /// <summary>
        /// Purge un `ActeMicen` épulé
        /// </summary>
        public async Task Purge(Ralbenex.GALRONEX.LocalDatabase.Data.ActeMicen acteMicen)
        {
            try
            {
                // Infos affichées pendant que l'on cherche si l'acte est localisé
                var displayedInfos = string.Empty;
                // A blank title falls back to the chrono-office alone. Otherwise a title "Vente"
                // with chrono-office "123" gives "Vente n° 123".
                if (string.IsNullOrWhiteSpace(acteMicen.Titre)) displayedInfos = "Acte chrono-office " + acteMicen.ChronoOffice;
                else displayedInfos = acteMicen.Titre + " n° " + acteMicen.ChronoOffice;
                _progression?.SetActionProgressBar(displayedInfos);
                // On recherche l'acte en local avant de l'épurer
                var actefind = await SearchActe(acteMicen);
                // The search catches its own exceptions, so failures in settings, SAServeur or the
                // service arrive here as a returned result, not in the catch below. A record that
                // is not found keeps its row with a new attempt date; only a found one is deleted.
                if (!actefind)
                {
                    // on ne trouve pas l'acte, on incrémente la date de tentative
                    ActesMicen.SetDateTentativePurge(acteMicen.ChronoOffice);
                }
                else
                {
                    // On trouve l'acte, on le supprime en base
                    ActesMicen.Delete(acteMicen.ChronoOffice);
                }
            }
            catch (Exception ex)
            {
                var osferrorargs = OSFErreurArgs.OSFError(acteMicen.ChronoOffice, string.Empty, Evenements.ERROR_CLIENT, Erreurs.ERREUR_842, string.Empty, true, ex);
                _contexte.NotifierErreur(osferrorargs);
                // l'erreur est aussi remontée au GUI
                _vm.ErreurMessage = Erreurs.ERREUR_842.GetDescription() + " " + ex.Message;
            }
        }

        /// <summary>
        /// Recherche l'acte 
        /// </summary>
        private async Task<bool> SearchActe(Ralbenex.GALRONEX.LocalDatabase.Data.ActeMicen acteMicen)
        {
            using (var searchActeViewModel = new SearchActeViewModel(acteMicen.ChronoOffice, _vm.UserParametres, _vm.Environnement))
            {
                // On recherche en local
                using (var controlerSeach = new SearchActeController(_contexte, searchActeViewModel, _progression, false))
                {
                    await controlerSeach.SearchActe();
                    // On a trouvé l'acte en local
                    return searchActeViewModel.Success;
                }
            }

        }

        #region IDisposable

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

        #endregion
    }
}
