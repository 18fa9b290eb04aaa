/*
 * Backs a notary directory picker. A list of office cards is filtered by a FiltreCarte and sorted
 * by name into DataSourceFiltree, while total and match counts and a title are kept up to date for
 * binding. The filtered list is rebuilt whenever CartesOffices, Departement or any property of the
 * filter built in the constructor changes. The view model also holds a single chosen card, and a
 * selection toggle that keeps at most one card flagged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;

using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.Linq;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class SelectMembreOfficeViewModel : ViewModelBase
    {
        public MembreOfficeType? MembreOfficeType { get; private set; }

        private CartesOffices _cartesOffices = new();
        public CartesOffices CartesOffices
        {
            get
            {
                return _cartesOffices;
            }
            set
            {
                _cartesOffices = value;
                NotifyPropertyChanged("CartesOffices");
                // Assigning the list re-runs the filter, so the counts and DataSourceFiltree
                // always follow the latest cards.
                UpdateDateSourceFiltree();
            }
        }
        public List<CarteOffice> DataSourceFiltree { get; set; } = new();

        public string ErreurMessage { get; set; } = null;
        /// <summary>
        /// Built on every read. Example: Departement "75", neither field editable, Crpcen "12345"
        /// gives "ANNUAIRE DES NOTAIRES (75) - CRPCEN 12345".
        /// </summary>
        public string TitreView 
        { 
            get
            {
                StringBuilder titreView = new StringBuilder();
                titreView.Append("ANNUAIRE DES NOTAIRES");
                if (!DepartementModifiable)
                    titreView.Append($" ({Departement})");

                if (!CrpcenModifiable && !string.IsNullOrWhiteSpace(FiltreCartes?.Crpcen))
                    titreView.Append($" - CRPCEN {FiltreCartes.Crpcen}");

                return titreView.ToString();
            }
        }

        private int _nbCartesTotales = 0;
        public int NbCartesTotales
        {
            get
            {
                return _nbCartesTotales;
            }
            set
            {
                _nbCartesTotales = value;
                NotifyPropertyChanged("NbCartesTotales");
                // The TitreView notification is raised here so bound title text is re-read
                // whenever the counts change.
                NotifyPropertyChanged("TitreView");
            }
        }
        private int _nbSelection = 0;
        public int NbSelection
        {
            get
            {
                return _nbSelection;
            }
            set
            {
                _nbSelection = value;
                NotifyPropertyChanged("NbSelection");
                NotifyPropertyChanged("TitreView");
            }
        }

        /// <summary>
        /// Goes through the Departement setter, so the title is re-notified and the list is
        /// filtered again.
        /// </summary>
        public void UpdateTitreView(string departement)
        {
            Departement = departement;
        }
        public string _departement = "";
        public string Departement
        { 
            get 
            {
                return _departement;
            }
            set 
            {
                _departement = value;
                NotifyPropertyChanged("Departement");
                NotifyPropertyChanged("TitreView");
                // The filter is re-run even though FiltreRespecte does not read Departement.
                UpdateDateSourceFiltree();
            }
        }

        public bool DepartementModifiable { get; private set; }
        public bool CrpcenModifiable { get; private set; }

        private FiltreCarte _filtreCartes = null;
        public FiltreCarte FiltreCartes
        {
            get
            {
                return _filtreCartes;
            }
            set 
            {
                _filtreCartes = value;
                NotifyPropertyChanged("FiltreCartes");
            }
        }
        /// <summary>
        /// True while ErreurMessage is null, empty or whitespace. ErreurMessage raises no change
        /// notification, so bindings to Success are not refreshed by it.
        /// </summary>
        public bool Success
        {
            get
            {
                return string.IsNullOrWhiteSpace(ErreurMessage);
            }   
        }

        public CarteOffice SelectedMembreOffice { get; private set; }


        public void UpdateDateSourceFiltree()
        {
            if (CartesOffices == null || CartesOffices.Liste == null)
            {
                // Assigning through the property setter re-enters this method with an empty,
                // non-null list, which empties DataSourceFiltree and notifies before the counts
                // are reset here.
                CartesOffices = new CartesOffices() { Liste = new ObservableCollection<CarteOffice>() };
                NbCartesTotales = 0;
                NbSelection = 0;
                return;
            }
            // Without a filter every card is kept, only sorted by CarteDescription.Nom.
            if (FiltreCartes == null)
            {
                DataSourceFiltree = CartesOffices.Liste
                   .OrderBy(carte => carte.CarteDescription.Nom)
                   .ToList<CarteOffice>();
            }
            else
            {
                DataSourceFiltree = CartesOffices.Liste
                    .Where(carte => FiltreRespecte(carte))
                    .OrderBy(carte => carte.CarteDescription.Nom)
                    .ToList<CarteOffice>();
            }

            // The total counts every card, while NbSelection counts only the cards that passed the
            // filter.
            NbCartesTotales = CartesOffices.Liste.Count;
            NbSelection = DataSourceFiltree.Count;
            NotifyPropertyChanged("DataSourceFiltree");
            return;
        }

        /// <summary>
        /// A card must meet every criterion the filter sets; a criterion whose filter value is
        /// blank or null is ignored, and the first unmet criterion rejects the card.
        /// </summary>
        private bool FiltreRespecte(CarteOffice carte)
        {
            if (carte == null)
                return false;
            if (FiltreCartes.MembreOfficeType != null)
            {
                if (carte.CarteDescription == null)
                    return false;
                // NotaireOffice keeps only notary cards and CoordinateurOffice keeps only
                // non-notary cards; any other type filters nothing.
                if (FiltreCartes.MembreOfficeType == Modele.Enumerations.MembreOfficeType.NotaireOffice && !carte.CarteDescription.IsCarteNotaire)
                    return false;
                if (FiltreCartes.MembreOfficeType == Modele.Enumerations.MembreOfficeType.CoordinateurOffice && carte.CarteDescription.IsCarteNotaire)
                    return false;
            }

            // Blankness is tested on the raw text, but matching uses the Searchable forms of both
            // filter and card.
            if (!string.IsNullOrWhiteSpace(FiltreCartes.Nom))
            {
                if (carte.CarteDescription?.NomPrenomSearchable == null)
                    return false;
                if (!carte.CarteDescription.NomPrenomSearchable.Contains(FiltreCartes.NomSearchable))
                    return false;
            }
            if (!string.IsNullOrWhiteSpace(FiltreCartes.Crpcen))
            {
                if (carte.OfficeDescription?.Crpcen == null)
                    return false;
                // Example: the six-character filter "A12345" drops its first character, so a card
                // matches when its upper-cased, trimmed CRPCEN ends with "12345". Filters of five
                // characters or fewer match anywhere in the CRPCEN.
                if (FiltreCartes.Crpcen.Length > 5)
                {   // Cas d'un notaire qui n'a pas le droit d'annuaire national.
                    if (!carte.OfficeDescription.Crpcen.ToUpper().Trim().EndsWith(FiltreCartes.Crpcen.ToUpper().Trim().Substring(1)))
                        return false;
                }
                else
                {
                    if (!carte.OfficeDescription.Crpcen.ToUpper().Trim().Contains(FiltreCartes.Crpcen.ToUpper().Trim()))
                        return false;
                }
            }
            if (!string.IsNullOrWhiteSpace(FiltreCartes.RaisonSociale))
            {
                if (carte.OfficeDescription?.RaisonSocialeSearchable == null)
                    return false;
                if (!carte.OfficeDescription.RaisonSocialeSearchable.Contains(FiltreCartes.RaisonSocialeSearchable))
                    return false;
            }

            if (!string.IsNullOrWhiteSpace(FiltreCartes.Commune))
            {
                if (carte.OfficeDescription?.VilleSearchable == null)
                    return false;
                if (!carte.OfficeDescription.VilleSearchable.Contains(FiltreCartes.CommuneSearchable))
                    return false;
            }

            // When NumeroSacreConnu is set, cards with a blank IdSacre are dropped.
            if (FiltreCartes.NumeroSacreConnu)
            {
                if (string.IsNullOrWhiteSpace(carte.CarteDescription.IdSacre))
                    return false;
            }

            return true;
        }

        public void Selectionner(object sender)
        {
            // Any sender that is not a CarteOffice leaves the previous selection in place.
            if (sender is CarteOffice se)
                SelectedMembreOffice = se;
        }
        public void SetSelectedOnOff(object sender)
        {
            if (sender is CarteOffice be)
            {
                // Clicking a selected card clears it. Selecting a card first clears every card, so
                // at most one stays selected; with no list loaded the card stays unselected.
                if (be.IsSelected)
                    be.IsSelected = false;
                else
                {
                    if (CartesOffices != null && CartesOffices.Liste != null)
                    {
                        foreach (var carte in CartesOffices.Liste)
                            carte.IsSelected = false;
                        be.IsSelected = true;
                    }
                }
            }
        }

        public SelectMembreOfficeViewModel(MembreOfficeType? membreOfficeType, string crpcen, string raisonSociale, string commune, string departement, string nom, bool departementModifiable, bool crpcenModifiable) 
        {
            MembreOfficeType = membreOfficeType;
            // Departement is set before any filter exists, so the refresh its setter triggers
            // takes the unfiltered branch.
            Departement = departement;
            DepartementModifiable = departementModifiable;
            CrpcenModifiable = crpcenModifiable;
            FiltreCartes = new(MembreOfficeType, crpcen, raisonSociale, commune, nom, true);
            // Edits to this filter instance re-run the filtering. The FiltreCartes setter neither
            // refreshes the list nor attaches this handler to a new filter.
            FiltreCartes.PropertyChanged += FiltreCartes_PropertyChanged;
        }

        private void FiltreCartes_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateDateSourceFiltree();
        }
    }
}
