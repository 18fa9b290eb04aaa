/*
 * Exposes a collection of recueils and an acte to a view as display text, visibility flags and PDF
 * sources for the current recueil and the acte. The constructor and the OSFModel overload both go
 * through the five-argument UpdateFrom. It stores the project type, role and acte, decides which
 * recueils to keep, then calls Actualiser so the view re-reads the derived properties. NextRecueil
 * advances the collection's current item and raises only the properties that depend on it. Most
 * properties are computed on each read, so a change to their inputs is only seen after a
 * notification.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.RecueilsModel;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class RecueilsControlViewModel : INotifyPropertyChanged, IDisposable
    {
        Recueils _recueils = new Recueils();
        public Recueils Recueils
        {
            get
            {
                return _recueils;
            }
            // Assigning raises no PropertyChanged; in this class every assignment happens inside
            // UpdateFrom, which ends with Actualiser.
            set
            {
                _recueils = value;
            }
        }
        #region UI
        /// <summary>
        /// Null or empty gives "Aucun recueil", exactly one gives "Recueil", and three give "3
        /// recueils".
        /// </summary>
        public string UINbRecueils
        {
            get
            {
                if (Recueils == null || !Recueils.Any())
                    return "Aucun recueil";
                if (Recueils.Count < 2)
                    return "Recueil";
                return $"{Recueils.Count} recueils";
            }
        }
        /// <summary>
        /// For project types that are not an acte to sign, UpdateFrom has already replaced the
        /// collection with an empty one, so this is false.
        /// </summary>
        public bool UIShowTabRecueils => _typeProjet.IsActeASigner() && Recueils != null && Recueils.Any();
        #endregion

        #region O.S.F

        private TypeProjetSignature _typeProjet;
        private RoleNotaire _roleUtilisateur;

        public bool IsPlusieursRecueils
        {
            get
            {
                // A null collection makes the lifted comparison null > 1, which evaluates to
                // false.
                return Recueils?.Count > 1;
            }
        }

        public Recueil CurrentRecueil
        {
            get
            {
                return Recueils?.CurrentRecueil;
            }
        }

        public string CurrentRecueilFilePath
        {
            get
            {
                // Null when there is no current recueil or it has no document.
                return CurrentRecueil?.RecueilDocument?.CheminDerniereVersion;
            }
        }

        private Document _acte;
        public string ActeFilePath
        {
            get { return _acte?.CheminDerniereVersion; }
        }

        /// <summary>
        /// A new data source is built on every read, so a bound view sees a new path only after
        /// Actualiser raises this name.
        /// </summary>
        public PDFViewDataSource PDFViewDataSourceActe
        {
            get
            {
                return new PDFViewDataSource(ActeFilePath);
            }
        }

        /// <summary>
        /// Raised again by both Actualiser and NextRecueil, so moving to another recueil refreshes
        /// the viewer source.
        /// </summary>
        public PDFViewDataSource PDFViewDataSourceRecueil
        {
            get
            {
                return new PDFViewDataSource(CurrentRecueilFilePath);
            }
        }

        public bool IsActeVisible
        {
            get
            {
                return _roleUtilisateur == RoleNotaire.OfficeNotaire;
            }
        }

        public RecueilsControlViewModel(TypeProjetSignature typeProjet, RoleNotaire roleUtilisateur, Recueils recueils, Recueil recueilASigner, Document acte)
        {
            UpdateFrom(typeProjet, roleUtilisateur, recueils, recueilASigner, acte);
        }

        internal void UpdateFrom(OSFModel osfModel)
        {
            UpdateFrom(osfModel.DossierMicen.TypeProjet, osfModel.DossierMicen.RoleUtilisateur, osfModel.Recueils, osfModel.RecueilASigner, osfModel.Acte);
        }

        /// <summary>
        /// The fields are set before the branch because IsActeASigner reads _typeProjet. Actualiser
        /// runs last so listeners see the finished state.
        /// </summary>
        internal void UpdateFrom(TypeProjetSignature typeProjet, RoleNotaire roleUtilisateur, Recueils recueils, Recueil recueilASigner, Document acte)
        {
            _typeProjet = typeProjet;
            _roleUtilisateur = roleUtilisateur;
            _acte = acte;
            if (_typeProjet.IsActeASigner())
            {
                // For a remote acte with role Notaire, the collection holds only recueilASigner
                // (count 1, "Recueil"). Any other role, or a non-remote acte, keeps the caller's
                // collection by reference. A non-acte project gets an empty collection through
                // Reset.
                if (_typeProjet.IsActeASignerADistance() && roleUtilisateur == RoleNotaire.Notaire)
                {
                    // Le notaire ne voit que son propre recueil.
                    Recueils = new Recueils();
                    // A new collection replaces the current one, so the caller's list is left
                    // untouched and this one holds only recueilASigner.
                    Recueils.Add(recueilASigner);
                }
                else
                {
                    // le clerc **ou** le notaire si ASF voit tous les recceuils
                    Recueils = recueils;
                };
            }
            else
            {
                Reset();
            }
            Actualiser();
        }

        /// <summary>
        /// IsActeVisible is not in this list.
        /// </summary>
        public void Actualiser()
        {
            NotifyPropertyChanged("Recueils");
            NotifyPropertyChanged("IsPlusieursRecueils");
            NotifyPropertyChanged("UINbRecueils");
            NotifyPropertyChanged("UIShowTabRecueils");
            NotifyPropertyChanged("CurrentRecueil");
            NotifyPropertyChanged("CurrentRecueilFilePath");
            NotifyPropertyChanged("PDFViewDataSourceRecueil");
            NotifyPropertyChanged("ActeFilePath");
            NotifyPropertyChanged("PDFViewDataSourceActe");
        }

        /// <summary>
        /// Does nothing on a null collection. Count and acte are unchanged by a move, so only the
        /// three properties tied to the current recueil are raised.
        /// </summary>
        public void NextRecueil()
        {
            if (Recueils == null)
                return;

            // Récupérer le recueil à envoyer sur la carte
            Recueils.NextRecueil();

            NotifyPropertyChanged("CurrentRecueil");
            NotifyPropertyChanged("CurrentRecueilFilePath");
            NotifyPropertyChanged("PDFViewDataSourceRecueil");
        }

        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers, the null-conditional call raises nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
        #endregion

        /// <summary>
        /// Uses an empty collection rather than null, so UINbRecueils reads "Aucun recueil" and
        /// UIShowTabRecueils is false.
        /// </summary>
        private void Reset()
        {
            Recueils = new Recueils();
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The base implementation holds nothing to release, so disposing only matters if a
        /// subclass overrides this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
        }
        #endregion
    }
}
