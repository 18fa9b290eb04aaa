/*
 * Carries the inputs and outcome of moving a deed to a storage place. The constructor takes the
 * office and Micen chrono numbers, the Crpcen, the LieuStockage, the user parameters and the
 * environment. The caller can then set the status flags, override the dossier, and record an error
 * that Success reflects.
 */
using System;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class MoveActeViewModel : ViewModelBase
    {
        #region properties

        public string ChronoOffice { get; set; }
        public string ChronoMicen { get; set; }
        public LieuStockage LieuStockage { get; set; }
        public string Crpcen { get; set; }
        public UserParametres UserParametres { get; set; }

        public Environnement Environnement { get; set; }

        /// <summary>
        /// Stays null until the property is first read or set.
        /// </summary>
        private DossierMicenParametres _dossierMicenParametres;

        /// <summary>The dossier whose local files the move drops: by default the local envelope of ChronoOffice.</summary>
        public DossierMicenParametres DossierMicenParametres
        {
            // Built from ChronoOffice on the first read and then cached. Changing ChronoOffice
            // afterwards does not rebuild it, but setting the property to null makes the next read
            // build it again from the current ChronoOffice.
            get => _dossierMicenParametres ?? (_dossierMicenParametres = DossierMicenParametres.GetEnveloppe(new Modele.CommonModel.Dossiers.UserPathes(ChronoOffice)));
            set => _dossierMicenParametres = value;
        }

        /// <summary>The deed moved is still to sign (its working folder only is dropped).</summary>
        public bool IsASigner { get; set; }

        /// <summary>The deed moved is closed (its validation folder is dropped too).</summary>
        public bool IsCloture { get; set; }

        public string ErreurMessage { get; set; } = null;

        public bool Success
        {
            get
            {
                // Only a null, empty or whitespace-only ErreurMessage counts as success.
                return String.IsNullOrWhiteSpace(ErreurMessage);
            }
        }
        #endregion
        #region constructor

        /// <summary>
        /// chronoOffice comes last in the parameter list, after environnement, unlike the order of
        /// the properties, so callers passing arguments by position must follow this order.
        /// </summary>
        public MoveActeViewModel(UserParametres userParametres, string crpcen, string chronoMicen, LieuStockage lieuStockage, Environnement environnement, string chronoOffice)
        {
            ChronoOffice = chronoOffice;
            this.ChronoMicen = chronoMicen;
            this.LieuStockage = lieuStockage;
            this.Crpcen = crpcen;
            UserParametres = userParametres;
            Environnement = environnement;
        }

        #endregion
    }
}
