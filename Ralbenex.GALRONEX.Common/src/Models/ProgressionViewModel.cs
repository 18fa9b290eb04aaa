using System.IO;

namespace Ralbenex.GALRONEX.Common.Models
{
    /// <summary>
    /// The progress bar shown during long operations (encoding, upload, signatures): a title, a
    /// maximum and the value reached. Changes are notified to the bound view at most every
    /// SeuilRafraichissement units, so byte-by-byte steps do not flood it.
    /// </summary>
    public class ProgressionViewModel : ViewModelBase
    {
        private long _valeur;
        private long _derniereValeurNotifiee;

        public string Titre { get; private set; }
        public long Maximum { get; private set; }
        public long SeuilRafraichissement { get; private set; }
        public bool ProgressBarVisible { get; private set; }

        public long Valeur
        {
            get { return _valeur; }
            private set
            {
                _valeur = value;
                if (_valeur == Maximum || _valeur - _derniereValeurNotifiee >= SeuilRafraichissement)
                {
                    _derniereValeurNotifiee = _valeur;
                    NotifyPropertyChanged(nameof(Valeur));
                    NotifyPropertyChanged(nameof(Pourcentage));
                }
            }
        }

        /// <summary>0 to 100; 0 while no maximum is set.</summary>
        public int Pourcentage => Maximum <= 0 ? 0 : (int)(System.Math.Min(Valeur, Maximum) * 100 / Maximum);

        public void InitProgressBar(string titre, long maximum, long seuilRafraichissement = 1)
        {
            Titre = titre;
            Maximum = maximum;
            SeuilRafraichissement = seuilRafraichissement < 1 ? 1 : seuilRafraichissement;
            _derniereValeurNotifiee = 0;
            ProgressBarVisible = true;
            NotifyPropertyChanged(nameof(Titre));
            NotifyPropertyChanged(nameof(ProgressBarVisible));
            Valeur = 0;
        }

        /// <summary>
        /// For Base64 encoding of a file: the bar counts the bytes of the file read.
        /// </summary>
        public void InitProgressBarForFileEncodage(string titre, string filePath)
        {
            long taille = File.Exists(filePath) ? new FileInfo(filePath).Length : 0;
            InitProgressBar(titre, taille, taille / 100);
        }

        public void AddStep(long step = 1)
        {
            Valeur = Valeur + step;
        }

        public void FillProgressBar()
        {
            Valeur = Maximum;
        }

        /// <summary>The step in progress, shown under the bar (Notify) or as the bar's title (SetActionProgressBar).</summary>
        public string Message { get; private set; }

        public void Notify(string message)
        {
            Message = message;
            NotifyPropertyChanged(nameof(Message));
        }

        public void SetActionProgressBar(string action)
        {
            Titre = action;
            NotifyPropertyChanged(nameof(Titre));
        }

        public void ShowProgressBar()
        {
            ProgressBarVisible = true;
            NotifyPropertyChanged(nameof(ProgressBarVisible));
        }

        public void HideProgressBar()
        {
            ProgressBarVisible = false;
            NotifyPropertyChanged(nameof(ProgressBarVisible));
        }

        /// <summary>The product's name, the splash screen's title when no dossier gives one.</summary>
        public const string ProductTitle = "Outil de Signature RALBENEX";

        /// <summary>The splash screen's title and subtitle (and its action, when given).</summary>
        public string SousTitre { get; private set; }

        public void SetTitres(string titre, string sousTitre, string action = null)
        {
            SousTitre = sousTitre;
            NotifyPropertyChanged(nameof(SousTitre));
            SetActionProgressBar(action ?? titre);
        }

        /// <summary>The titles shown while the tool starts.</summary>
        public void SetTitreStartup() => SetTitres(ProductTitle, "Démarrage...");

        /// <summary>The percentage reached (0 to 100).</summary>
        public void Notify(int pourcentage)
        {
            if (Maximum != 100)
                InitProgressBar(Titre, 100);
            Valeur = System.Math.Max(0, System.Math.Min(100, pourcentage));
        }

        /// <summary>Hides the bar and forgets the values reached.</summary>
        public void HideBarred()
        {
            Maximum = 0;
            Valeur = 0;
            HideProgressBar();
        }

        /// <summary>Brings a progression back to its start (nothing to do for none).</summary>
        public static void Initialize(ProgressionViewModel progression)
        {
            progression?.HideBarred();
            progression?.Notify(string.Empty);
        }
    }
}
