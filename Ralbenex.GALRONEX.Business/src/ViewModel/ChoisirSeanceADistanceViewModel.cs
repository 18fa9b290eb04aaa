/*
 * Holds the user parameters and environment for choosing a remote signing session, and takes back
 * the chosen session in SeanceSelectionnee with any error text. Success depends only on
 * ErreurMessage.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class ChoisirSeanceADistanceViewModel : ViewModelBase
    {
        public string ErreurMessage { get; set; } = null;

        public UserParametres UserParametres { get; set; }
        public Environnement Environnement { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays null until the chosen session is assigned from
        /// outside.
        /// </summary>
        public ListeSeancesSignatureADistanceItem SeanceSelectionnee { get; set; }

        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);

        public ChoisirSeanceADistanceViewModel(UserParametres userParametres, Environnement environnement)
        {
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
