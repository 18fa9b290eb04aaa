/*
 * Takes an office chrono and, after a deed search, holds the deed's dates, label and Micen chrono,
 * or an error message when the search fails.
 */
using System;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class SearchActeViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        /// <summary>
        /// True while ErreurMessage is null or whitespace, including before any search has run,
        /// when every result field below is still null.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        /// <summary>
        /// The three dates are nullable and start as null; the search fills them only when the deed
        /// provides a value.
        /// </summary>
        public DateTime? DateDepot { get; set; } = null;
        public DateTime? DateEtablissement { get; set; } = null;
        public DateTime? DateSignature { get; set; } = null;
        public string ErreurMessage { get; set; } = null;
        public string Libelle { get; set; } = null;
        public string ChronoMicen { get; set; } = null;

        public SearchActeViewModel(string chronoOffice, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
