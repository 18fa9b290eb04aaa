/*
 * Carries the inputs and outcome of a listing of remote-signature sessions. The constructor takes
 * the user parameters, the environment and an optional session state. The caller then fills
 * ListeSeances or ErreurMessage.
 */
using System;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class ListeSeancesSignatureADistanceViewModel : ViewModelBase
    {
        public UserParametres UserParametres { get; set; }

        public Environnement Environnement { get; set; }

        public EtatSeanceSignatureADistance? Etat { get; set; }

        public string ErreurMessage { get; set; } = null;

        public bool Success
        {
            get
            {
                // Success is true when ErreurMessage is null, empty or only whitespace, so an
                // error must carry visible text to count as a failure.
                return String.IsNullOrWhiteSpace(ErreurMessage);
            }
        }

        public ListeSeancesSignatureADistance ListeSeances { get; set; }

        /// <summary>
        /// When etat is left out, Etat stays null and no state is set.
        /// </summary>
        public ListeSeancesSignatureADistanceViewModel(UserParametres userParametres, Environnement environnement, EtatSeanceSignatureADistance? etat = null)
        {
            UserParametres = userParametres;
            this.Environnement = environnement;
            this.Etat = etat;
        }
    }
}
