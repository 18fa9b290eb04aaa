/*
 * Carries the deed identifiers and user settings needed to cancel a notary's signature, and
 * returns the outcome through ErreurMessage. DossierAvantSignatureNotaire is not set by the
 * constructor and can only be written from inside the assembly.
 */
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class AnnulerSignatureNotaireViewModel : ViewModelBase
    {
        public string TitreActe { get; private set; }
        public string ChronoMicen { get; internal set; }
        public string ChronoOffice { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        /// <summary>
        /// Success is derived, not stored: a null, empty or whitespace ErreurMessage counts as
        /// success, so a new instance reports success until an error is written.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        public string DossierAvantSignatureNotaire { get; internal set; }

        public AnnulerSignatureNotaireViewModel(UserParametres userParametres, Environnement environnement, string chronoOffice, string chronoMicen, string titreActe)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            TitreActe = titreActe;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
