/*
 * Reads the connected REAL key through the shared CleRealManager singleton and exposes the
 * holder's CRPCEN, number, name and role, or the reader's error. The constructor resets the
 * manager, and LireCleConnectee then runs a synchronous read, copying either the results or the
 * error into properties. LireCleConnecteeCommand triggers the read, and CloseWindowCommand closes
 * the window. Only ProgressMessage and ShowRetryButtons raise change notifications.
 */
using Ralbenex.GALRONEX.Business.Commands;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Helper;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.ViewModel.Commands;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.OpenTrust;
using System.Windows.Threading;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetCleRealConnecteeViewModel : ViewModelBase
    {
        /// <summary>
        /// Backs ShowRetryButtons, which is false until a read fails.
        /// </summary>
        private bool _showRetryButtons;
        public Environnement Environnement { get; set; }

        public GetCleRealConnecteeViewModel(Environnement environnement)
        {
            Environnement = environnement;
            // Resets the shared manager so that this window does not reuse the state or error of
            // an earlier read.
            CleRealManager.Instance.Reset();
        }

        public string Title => "Clé connectée";
        public string EnvironnementDescription => EnumHelper.GetDescriptionItemCollection(Environnement);

        private string _progressMessage = "Lecture en cours...";
        public string ProgressMessage { get { return _progressMessage; } set { _progressMessage = value; NotifyPropertyChanged(nameof(ProgressMessage)); } }

        public bool ShowRetryButtons { get { return _showRetryButtons; } set { _showRetryButtons = value; NotifyPropertyChanged(nameof(ShowRetryButtons)); } }
        private LireCleConnecteeCommand _lireCleConnecteeCommand = new LireCleConnecteeCommand();
        private CloseWindowCommand _closeWindowCommand = new CloseWindowCommand();

        public string ErreurMessage { get; set; }

        /// <summary>
        /// Three states: null before or during a read, true for a finished read with no error,
        /// false otherwise.
        /// </summary>
        public bool? Success { get; set; }

        public string Crpcen { get; set; }

        public string IdSacre { get; set; }

        public string NomDetenteur { get; set; }

        public CleRealRole Role { get; set; }

        public LireCleConnecteeCommand LireCleConnecteeCommand { get { return _lireCleConnecteeCommand; } }

        public bool CanLireCleConnectee()
        {
            // Always true, so a read can be retried at any time, including while the retry buttons
            // are shown.
            return true;
        }

        public void LireCleConnectee()
        {
            ProgressMessage = "Lecture en cours...";
            // The earlier outcome is cleared before the read, so a stale error or success is not
            // left over from the last attempt.
            ErreurMessage = string.Empty;
            Success = null;
            ShowRetryButtons = false;
            // Lets pending background-priority dispatcher work run, so the reset message and
            // hidden buttons can be drawn before the blocking read starts.
            DispatcherHelper.DoEvents(DispatcherPriority.Background);

            CleRealManager.Instance.LireCleReal(false, false);

            // Both conditions are needed. For example, state TerminePret with a non-blank
            // LastErreur still counts as a failure.
            Success = CleRealManager.Instance.EtatLecture == CleRealEtat.TerminePret && string.IsNullOrWhiteSpace(CleRealManager.Instance.LastErreur);
            if (Success == true)
            {
                Crpcen = CleRealManager.Instance.Crpcen;
                IdSacre = CleRealManager.Instance.NumeroDetenteur;
                NomDetenteur = CleRealManager.Instance.NomDetenteur;
                Role = CleRealManager.Instance.RoleDetenteur;
            }
            else
            {
                ShowRetryButtons = true;
                ErreurMessage = CleRealManager.Instance.LastErreur;
                // The same error text goes to ErreurMessage and to the notifying ProgressMessage,
                // so the visible message changes from "Lecture en cours..." to the error.
                ProgressMessage = CleRealManager.Instance.LastErreur;
            }
        }

        public CloseWindowCommand CloseWindowCommand { get { return _closeWindowCommand; } }
    }
}
