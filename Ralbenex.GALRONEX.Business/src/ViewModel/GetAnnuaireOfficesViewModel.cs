/*
 * Loads the office directory for one department and flattens it into a single list of office cards
 * for display. ExecuteLoadAnnuaireCommand raises OnLoadAnnuaireStarted and clears any previous
 * Annuaire and CartesOffices. It then passes this view model itself to
 * ProjetSignature.Instance.GetAnnuaireOffices, so the directory is read back from Annuaire after
 * that call. UpdateCartesOfficesFromAnnuaire rebuilds CartesOffices from it, and
 * OnLoadAnnuaireDone is raised last.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.Commands;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.CommonModel.ViewModel.Commands;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetAnnuaireOfficesViewModel : ViewModelBase
    {
        public event EventHandler<EventArgs> OnLoadAnnuaireStarted;
        public event EventHandler<EventArgs> OnLoadAnnuaireDone;

        public string Departement { get; set; }
        /// <summary>
        /// Success is true whenever ErreurMessage is null, empty or whitespace, so there is no
        /// separate success flag to keep in step.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        public Modele.CommonModel.Annuaire.Annuaire Annuaire { get; set; } = null;
        /// <summary>
        /// Null means no directory was loaded. An instance with no Liste assigned means the
        /// directory list was empty. Otherwise Liste holds the flattened cards.
        /// </summary>
        public CartesOffices CartesOffices { get; private set; } = null;

        public GetAnnuaireOfficesViewModel(string departement)
        {
            Departement = departement;
        }

        #region LoadAnnuaireCommand

        private readonly LoadAnnuaireCommand _loadAnnuaireCommand = new LoadAnnuaireCommand();

        public LoadAnnuaireCommand LoadAnnuaireCommand
        {
            get { return _loadAnnuaireCommand; }
        }

        public bool CanLoadAnnuaireCommand()
        {
            return true;
        }

        /// <summary>
        /// Being async void, it cannot be awaited by the command that calls it, and an exception
        /// from the load is raised outside any awaiting caller.
        /// </summary>
        public async void ExecuteLoadAnnuaireCommand()
        {
            await ExecuteLoadAnnuaireAsync();
        }

        private async Task ExecuteLoadAnnuaireAsync()
        {
            // Both events pass null as their EventArgs, so handlers must not use that argument.
            OnLoadAnnuaireStarted?.Invoke(this, null);
            // Clearing first means a load that never sets Annuaire ends with CartesOffices null
            // rather than showing the previous department's results.
            Annuaire = null;
            CartesOffices = null;
            await Ralbenex.GALRONEX.Business.ProjetSignature.Instance.GetAnnuaireOffices(this);

            // Must follow the awaited call so that it reads the Annuaire that call produced.
            await UpdateCartesOfficesFromAnnuaire();

            OnLoadAnnuaireDone?.Invoke(this, null);
        }

        #endregion LoadAnnuaireCommand

        #region CloseWindowCommand

        private readonly CloseWindowCommand _closeWindowCommand = new CloseWindowCommand();

        public CloseWindowCommand CloseWindowCommand
        {
            get { return _closeWindowCommand; }
        }

        #endregion CloseWindowCommand

        private bool disposed;

        protected override void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call a no-op.
            if (disposed) return;
            if (disposing)
            {
                Annuaire = null;
                GC.SuppressFinalize(this);
            }
            disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// It contains no await, so it runs to completion synchronously and returns an already
        /// finished task.
        /// </summary>
        private async Task UpdateCartesOfficesFromAnnuaire()
        {
            if (Annuaire == null || Annuaire.Liste == null)
            {
                CartesOffices = null;
                return;
            }

            // An empty directory yields a CartesOffices object without a Liste assigned, which is
            // distinct from the null result for a missing directory.
            if (!Annuaire.Liste.Any())
            {
                CartesOffices = new CartesOffices();
                return;
            }

            // For example, an office with 2 cards and 1 notary adds 3 entries: the 2 cards first,
            // then the notary, all sharing that office's OfficeDescription.
            CartesOffices = new CartesOffices { Liste = new ObservableCollection<CarteOffice>() };
            foreach (var officeNotariale in Annuaire.Liste)
            {
                if (officeNotariale.Cartes != null && officeNotariale.Cartes.Liste != null && officeNotariale.Cartes.Liste.Any())
                {
                    foreach (var carteDescription in officeNotariale.Cartes.Liste)
                    {
                        CartesOffices.Liste.Add(new CarteOffice { CarteDescription = carteDescription, OfficeDescription = officeNotariale.OfficeDescription });
                    }
                }
                if (officeNotariale.Notaires != null && officeNotariale.Notaires.Liste != null && officeNotariale.Notaires.Liste.Any())
                {
                    foreach (var notaireDescription in officeNotariale.Notaires.Liste)
                    {
                        // Each notary becomes a synthetic card with IsCarteNotaire true and no
                        // IdSacre, copying only Mail, Nom and Prenom.
                        CartesOffices.Liste.Add(new CarteOffice { CarteDescription = new CarteDescription { IdSacre = null, IsCarteNotaire = true, Mail = notaireDescription.Mail, Nom = notaireDescription.Nom, Prenom = notaireDescription.Prenom }, OfficeDescription = officeNotariale.OfficeDescription });
                    }
                }
            }
        }
    }
}
