/*
 * Carries the identifiers of a mention (chrono numbers, index, user parameters, environment) into
 * a request for its deposit proof. It takes back PreuveDepot and any error text.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using System;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetPreuveDepotMentionViewModel : ViewModelBase
    {
        public string ErreurMessage { get; set; } = null;
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        public string Index { get; private set; }
        public UserParametres UserParametres { get; private set; }
        public Environnement Environnement { get; private set; }

        /// <summary>
        /// Ignores PreuveDepot, so an instance can report success while PreuveDepot is still null.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        /// <summary>
        /// Stays null until the proof is filled in from outside.
        /// </summary>
        public string PreuveDepot { get; set; } = null;

        public GetPreuveDepotMentionViewModel(string chronoOffice, string chronoMicen, string index, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
            Index = index;
        }
    }
}
