/*
 * Adapts calls to the drafting software to the request shape the host runs for back-office calls.
 * ExecuteServiceAction resets the outcome, stops if the request is cancelled and checks that
 * Logiciel has an LRA address. It then runs the subclass's AppelerLRA, whose typed result Resultat
 * rewraps as TaskResultBase<object>. AvailableResult, ExceptionServeur and Success are all taken
 * from that wrapper. The member-selection request is a plain holder outside this chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;

namespace Ralbenex.GALRONEX.Services.ViewModel
{
    /// <summary>
    /// A request to the drafting software (the LRA, at its BaseAddressLRA) handed to the host like the back-office
    /// ones: the answer is the LRA's contract reply, in AvailableResult.
    /// </summary>
    public abstract class LRARequestViewModelBase : ServiceRequestViewModelBase
    {
        /// <summary>
        /// The environment is left at its default value; the LRA calls here read only
        /// Logiciel.BaseAddressLRA.
        /// </summary>
        protected LRARequestViewModelBase(int monitor, Logiciel logiciel) : base(monitor, logiciel, default(Environnement)) { }

        /// <summary>The call to the LRA.</summary>
        protected abstract Task<TaskResultBase<object>> AppelerLRA();

        /// <summary>
        /// Sealed so no subclass can send an LRA request down the back-office path; calling it
        /// throws.
        /// </summary>
        protected sealed override ParameterResponse Envoyer(MinutierContext contexte) => throw new NotSupportedException("Requête adressée au LRA.");

        /// <summary>
        /// Only Data and TaskException are copied, so Success is recomputed from the data. A reply
        /// whose own Success is false still makes this result fail, and GetErreurDescription falls
        /// back on the reply's friendly or raw message.
        /// </summary>
        protected static async Task<TaskResultBase<object>> Resultat<T>(Task<TaskResultBase<T>> appel)
        {
            var r = await appel;
            return new TaskResultBase<object> { Data = r.Data, TaskException = r.TaskException };
        }

        public override async Task ExecuteServiceAction()
        {
            // Resetting first keeps a re-run from showing an earlier outcome. A cancelled request
            // returns failed with AvailableResult unchanged.
            Success = false;
            ExceptionServeur = null;
            if (IsCancelled)
                return;
            // A missing Logiciel or blank address becomes a failed result carrying an exception,
            // with no call made.
            if (string.IsNullOrWhiteSpace(Logiciel?.BaseAddressLRA))
                AvailableResult = new TaskResultBase<object> { TaskException = new InvalidOperationException("L'adresse du LRA n'est pas connue.") };
            else
                AvailableResult = await AppelerLRA();
            // Both branches set AvailableResult, so it is never null here.
            ExceptionServeur = AvailableResult.TaskException;
            Success = AvailableResult.Success;
        }
    }

    /// <summary>The LRA's dossier to sign, for the keys given (the first one is asked).</summary>
    public class GetDossierMicenASignerRequestViewModel : LRARequestViewModelBase
    {
        public GetDossierMicenASignerRequestViewModel(List<DossierMicenKeyParametres> keys, Evenements evenement, ProgressionViewModel progression, CustomDataLRACollection customDataLRA,
                                                      Logiciel logiciel, string numeroAgrement, double largeurEcran, double hauteurEcran, bool askConfirmation,
                                                      bool avertissementSiVersionLocaleAjour, List<string> listOid, bool forceRecuperation)
            : base(0, logiciel)
        {
            Keys = keys;
            Evenement = evenement;
            Progression = progression;
        }

        public List<DossierMicenKeyParametres> Keys { get; }
        public Evenements Evenement { get; }
        public ProgressionViewModel Progression { get; }

        protected override Task<TaskResultBase<object>> AppelerLRA()
        {
            Progression?.Notify("Récupération du dossier MICEN auprès du LRA...");
            // Only the first key is sent; an empty list makes First throw
            // InvalidOperationException.
            return Resultat(ServicesLRAGetHelper.GetDossierMicenASignerAsync(Logiciel.BaseAddressLRA, Keys.First()));
        }
    }

    /// <summary>Tells the LRA a simple event of the open dossier (the action and title are what the host shows).</summary>
    public class GenericServiceRequestViewModel : LRARequestViewModelBase
    {
        /// <summary>
        /// The Logiciel is read from ProjetSignature once, at construction. If no model is open it
        /// is null, and the run then fails with the unknown-address error.
        /// </summary>
        public GenericServiceRequestViewModel(Evenements evenement, string titre, int monitor, List<string> listOid, string action)
            : base(monitor, Business.ProjetSignature.Instance.OSFModel?.UserParametres?.Logiciel)
        {
            Evenement = evenement;
            Titre = titre;
            Action = action;
        }

        public Evenements Evenement { get; }
        public string Titre { get; }
        public string Action { get; }

        /// <summary>
        /// The chronos are read from ProjetSignature when the call is made, not at construction.
        /// </summary>
        protected override Task<TaskResultBase<object>> AppelerLRA()
            => Resultat(ServicesLRAPostHelper.PostEvenementSimpleAsync(Logiciel.BaseAddressLRA, Business.ProjetSignature.Instance.ChronoOffice, Business.ProjetSignature.Instance.ChronoMicen, Evenement));
    }

    /// <summary>Tells the LRA that the signed deed was deposited at the MICEN.</summary>
    public class PostAaseSentToMicenRequestViewModel : LRARequestViewModelBase
    {
        private readonly DeposerActeParametres _parametres;
        private readonly ProgressionViewModel _progression;

        public PostAaseSentToMicenRequestViewModel(DeposerActeParametres parametres, ProgressionViewModel progression) : base(0, parametres.Logiciel)
        {
            _parametres = parametres;
            _progression = progression;
        }

        /// <summary>
        /// The signature date is sent as dd/MM/yyyy, or null when absent. The null copy path makes
        /// FichierBase64 send no copy, and the deposit is reported as done only when ChronoMicen is
        /// not empty.
        /// </summary>
        protected override Task<TaskResultBase<object>> AppelerLRA()
            => Resultat(ServicesLRAPostHelper.PostAaseSentToMicenAsync(Logiciel.BaseAddressLRA, _parametres.ChronoOffice, _parametres.ChronoMicen,
                                                                       _parametres.DateSignature?.ToString("dd/MM/yyyy"), null, !string.IsNullOrEmpty(_parametres.ChronoMicen), _progression));
    }

    /// <summary>The office member the host's picker chose for a reading session (OnSelectMembreOffice).</summary>
    public class SelectMembreOfficeRequestViewModel : IDisposable
    {
        public SelectMembreOfficeRequestViewModel(Business.OSFModel osfModel, int monitor)
        {
            OSFModel = osfModel;
            Monitor = monitor;
        }

        public Business.OSFModel OSFModel { get; }
        public int Monitor { get; }
        /// <summary>The chosen member's identifier (card number); null until one is chosen.</summary>
        public string MembreOfficeLectureId { get; set; }
        /// <summary>
        /// True once any non-blank identifier has been set.
        /// </summary>
        public bool Success => !string.IsNullOrWhiteSpace(MembreOfficeLectureId);

        /// <summary>
        /// There is nothing to release.
        /// </summary>
        public void Dispose() { }
    }
}
