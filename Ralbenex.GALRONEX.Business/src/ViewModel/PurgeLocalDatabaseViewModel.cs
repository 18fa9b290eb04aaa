/*
 * Gives the user settings and environment to a local database purge and carries back its result.
 * Success holds as long as ErreurMessage is null or whitespace.
 */
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class PurgeLocalDatabaseViewModel : ViewModelBase
    {
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;

        public PurgeLocalDatabaseViewModel(UserParametres userParametres, Environnement environnement)
        {
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
