/*
 * Hosts a local WCF callback service and re-raises every notification it receives as a .NET event
 * that COM clients can sink. InitializeServiceHostManager must run first: it builds and
 * initializes the host manager, derives BaseAddressLRA from the host's address, and only then
 * subscribes the private forwarding handlers. Each handler passes its parameter and retour
 * arguments, as received, to the matching public event. Dispose detaches those handlers before
 * disposing the host manager. The contract's async operations are not served by this class and
 * only yield NotImplementedException.
 */
using System;
using System.Threading.Tasks;
using System.ServiceModel;
using System.Runtime.InteropServices;

using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Services.DataContracts;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.WCFContract
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach members
    /// through ISignatureContractCallback and receive the events through the
    /// ISignatureContractCallbackEvents source interface.
    /// </summary>
    [Serializable]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISignatureContractCallback))]
    [ComSourceInterfaces(typeof(ISignatureContractCallbackEvents))]

    [Guid("B9DFA99B-536D-4F77-A4DF-7FDF42AD4E2D")]
    [ComVisible(true)]

    public class WCFConnecteurCallback : ISignatureContractCallback, IDisposable
    {
        /// <summary>
        /// Stays null until InitializeServiceHostManager runs; Dispose relies on that null to skip
        /// teardown when hosting was never started.
        /// </summary>
        private SignatureContractCallbackServiceHostManager ServiceHostManager = null;

        /// <summary>
        /// Public events mirror the host manager's events one for one. None is raised before
        /// InitializeServiceHostManager has wired the forwarding handlers, or after Dispose has
        /// removed them.
        /// </summary>
        public event OnEvenementSimpleDelegate OnEvenementSimple;
        public event OnErreurDelegate OnErreur;
        public event OnMentionOrNoteSentToMicenDelegate OnMentionOrNoteSentToMicen;
        public event OnAaseSentToMicenDelegate OnAaseSentToMicen;
        public event OnGetAnnexeDelegate OnGetAnnexe;
        public event OnDocumentReceivedDelegate OnDocumentReceived;
        public event OnGetDossierMicenASignerDelegate OnGetDossierMicenASigner;
        public event OnCanTerminerSeanceLectureDelegate OnCanTerminerSeanceLecture;
        public event OnValidationReceivedDelegate OnValidationReceived;
        public event OnDroitsChangedDelegate OnDroitsChanged;

        /// <summary>
        /// Null until InitializeServiceHostManager sets it; it can only be computed once the host
        /// manager has been initialized and exposes its own BaseAddress.
        /// </summary>
        public string BaseAddressLRA { get; private set; }
        public CommunicationTechnology CommunicationTechnology { get; set; } = CommunicationTechnology.Http;

        public WCFConnecteurCallback()
        {
        }

        /// <summary>
        /// Order matters: the manager must exist and be initialized before its BaseAddress is read,
        /// and before SetEvents dereferences it to attach handlers.
        /// </summary>
        public void InitializeServiceHostManager()
        {
            ServiceHostManager = new SignatureContractCallbackServiceHostManager
            (
                new SignatureContractCallbackService()
            );

            // Runs before BaseAddress is read, because the base address is passed straight into
            // WCFBaseAddressLRA.
            this.ServiceHostManager.Initialize();

            BaseAddressLRA = Common.LocalMachine.ServicesAddresses.WCFBaseAddressLRA
            (
                this.ServiceHostManager.BaseAddress
            );

            // Subscribing last means no notification is forwarded until BaseAddressLRA is already
            // set.
            SetEvents(true);
        }

        /// <summary>
        /// Always removes every handler first, so a repeated call cannot stack duplicates. For
        /// example, calling SetEvents(true) twice leaves one subscription per event, not two.
        /// Removing a handler that was never attached does nothing, and a new delegate built on the
        /// same method of this instance equals the attached one, so the removal matches it.
        /// ServiceHostManager must be non-null, or the first removal throws.
        /// </summary>
        private void SetEvents(bool activate)
        {
            this.ServiceHostManager.OnErreur -=
                new OnErreurDelegate(ServiceHostManager_OnErreur);
            this.ServiceHostManager.OnEvenementSimple -=
                new OnEvenementSimpleDelegate(ServiceHostManager_OnEvenementSimple);
            this.ServiceHostManager.OnAaseSentToMicen -=
                new OnAaseSentToMicenDelegate(ServiceHostManager_OnAaseSentToMicen);
            this.ServiceHostManager.OnMentionOrNoteSentToMicen -=
                new OnMentionOrNoteSentToMicenDelegate(ServiceHostManager_OnMentionOrNoteSentToMicen);
            this.ServiceHostManager.OnGetAnnexe -=
                new OnGetAnnexeDelegate(ServiceHostManager_OnGetAnnexe);
            this.ServiceHostManager.OnDocumentReceived -=
                new OnDocumentReceivedDelegate(ServiceHostManager_OnDocumentReceived);
            this.ServiceHostManager.OnValidationReceived -=
                new OnValidationReceivedDelegate(ServiceHostManager_OnValidationReceived);
            this.ServiceHostManager.OnGetDossierMicenASigner -=
                new OnGetDossierMicenASignerDelegate(ServiceHostManager_OnGetDossierMicenASigner);
            this.ServiceHostManager.OnCanTerminerSeanceLecture -=
                new OnCanTerminerSeanceLectureDelegate(ServiceHostManager_OnCanTerminerSeanceLecture);
            this.ServiceHostManager.OnDroitsChanged -=
                new OnDroitsChangedDelegate(ServiceHostManager_OnDroitsChanged);

            // With activate false the method stops after the removals and simply detaches
            // everything, which is how Dispose uses it.
            if (activate)
            {
                this.ServiceHostManager.OnErreur +=
                    new OnErreurDelegate(ServiceHostManager_OnErreur);
                this.ServiceHostManager.OnEvenementSimple +=
                    new OnEvenementSimpleDelegate(ServiceHostManager_OnEvenementSimple);
                this.ServiceHostManager.OnAaseSentToMicen +=
                    new OnAaseSentToMicenDelegate(ServiceHostManager_OnAaseSentToMicen);
                this.ServiceHostManager.OnMentionOrNoteSentToMicen +=
                    new OnMentionOrNoteSentToMicenDelegate(ServiceHostManager_OnMentionOrNoteSentToMicen);
                this.ServiceHostManager.OnGetAnnexe +=
                    new OnGetAnnexeDelegate(ServiceHostManager_OnGetAnnexe);
                this.ServiceHostManager.OnDocumentReceived +=
                    new OnDocumentReceivedDelegate(ServiceHostManager_OnDocumentReceived);
                this.ServiceHostManager.OnValidationReceived +=
                    new OnValidationReceivedDelegate(ServiceHostManager_OnValidationReceived);
                this.ServiceHostManager.OnGetDossierMicenASigner +=
                    new OnGetDossierMicenASignerDelegate(ServiceHostManager_OnGetDossierMicenASigner);
                this.ServiceHostManager.OnCanTerminerSeanceLecture +=
                    new OnCanTerminerSeanceLectureDelegate(ServiceHostManager_OnCanTerminerSeanceLecture);
                this.ServiceHostManager.OnDroitsChanged +=
                    new OnDroitsChangedDelegate(ServiceHostManager_OnDroitsChanged);
            }
        }

        /// <summary>
        /// Each private handler has the same shape: it forwards both arguments unchanged to the
        /// public event of the same name. The null-conditional Invoke makes a notification with no
        /// subscriber a no-op rather than a NullReferenceException.
        /// </summary>
        private void ServiceHostManager_OnMentionOrNoteSentToMicen
        (
            PostMentionOrNoteSentToMicenContractParameter parameter,
            PostMentionOrNoteSentToMicenContractReponse retour
        )
        {
            OnMentionOrNoteSentToMicen?.Invoke(parameter, retour);
        }
        private void ServiceHostManager_OnAaseSentToMicen
        (
            PostAaseSentToMicenContractParameter parameter,
            PostAaseSentToMicenContractReponse retour
        )
        {
            OnAaseSentToMicen?.Invoke(parameter, retour);
        }
        private void ServiceHostManager_OnDocumentReceived
        (
            PostDocumentContractParameter parameter,
            PostDocumentContractReponse retour
        )
        {
            OnDocumentReceived?.Invoke(parameter, retour);
        }
        private void ServiceHostManager_OnValidationReceived
        (
            PostValidationContractParameter parameter,
            PostValidationContractReponse retour
        )
        {
            OnValidationReceived?.Invoke(parameter, retour);
        }
        private void ServiceHostManager_OnDroitsChanged
        (
            PostDroitsChangedContractParameter parameter,
            PostDroitsChangedContractReponse retour
        )
        {
            OnDroitsChanged?.Invoke(parameter, retour);
        }
        private void ServiceHostManager_OnGetAnnexe
        (
            GetAnnexeContractParameter parameter,
            GetAnnexeContractReponse retour
        )
        {
            OnGetAnnexe?.Invoke(parameter, retour);
        }
        private void ServiceHostManager_OnCanTerminerSeanceLecture
        (
            CanTerminerSeanceLectureContractParameter parameter,
            CanTerminerSeanceLectureContractReponse retour
        )
        {
            OnCanTerminerSeanceLecture?.Invoke(parameter, retour);
        }
        private void ServiceHostManager_OnGetDossierMicenASigner
        (
            GetDossierMicenASignerContractParameter parameter,
            GetDossierMicenASignerContractReponse retour
        )
        {
            OnGetDossierMicenASigner?.Invoke(parameter, retour);
        }
        /// <summary>
        /// Simple-event notifications follow the same pass-through path as the other handlers.
        /// </summary>
        private void ServiceHostManager_OnEvenementSimple
        (
            PostEvenementSimpleContractParameter parameter,
            PostEvenementSimpleContractReponse retour
        )
        {
            OnEvenementSimple?.Invoke(parameter, retour);
        }
        /// <summary>
        /// Error notifications are only relayed; nothing here inspects or logs them.
        /// </summary>
        private void ServiceHostManager_OnErreur
        (
            PostErreurContractParameter parameter,
            PostErreurContractReponse retour
        )
        {
            OnErreur?.Invoke(parameter, retour);
        }

        #region IDisposable Support

        /// <summary>
        /// Guards Dispose so that a second call returns at once instead of detaching and disposing
        /// the manager again.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// SuppressFinalize is called even though no finalizer is declared here, following the
        /// standard dispose pattern.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Teardown happens only when disposing is true and hosting was started. Either way the
        /// instance is marked disposed, so a later call does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            // The null check covers an instance that was disposed without ever calling
            // InitializeServiceHostManager, where SetEvents would otherwise throw.
            if (disposing && this.ServiceHostManager != null)
            {
                // Handlers are detached before the manager is disposed, so nothing is forwarded to
                // this object's subscribers during or after the host's shutdown.
                SetEvents(false);

                this.ServiceHostManager.Dispose();
            }

            this.disposed = true;

            return;
        }

        #endregion IDisposable Support

        #region ISignatureContractAsync Members

        /// <summary>
        /// Because these members are async, the throw does not escape synchronously: the call
        /// returns a faulted Task that carries the NotImplementedException with the given message,
        /// which a caller sees on await.
        /// </summary>
        public async Task<PostEvenementSimpleContractReponse> PostEvenementSimpleAsync
        (
            PostEvenementSimpleContractParameter parameter
        )
        {
            throw new NotImplementedException("PostEvenementSimple");
        }

        public async Task<PostErreurContractReponse> PostErreurAsync
        (
            PostErreurContractParameter parameter
        )
        {
            throw new NotImplementedException("PostErreur");
        }

        public async Task<GetAnnexeContractReponse> GetAnnexeAsync
        (
            GetAnnexeContractParameter demande
        )
        {
            throw new NotImplementedException("GetAnnexeAsync");
        }

        /// <summary>
        /// PingAsync behaves the same way and faults with a message of its own.
        /// </summary>
        public async Task<PingContractReponse> PingAsync
        (
            PingContractParameter parameter
        )
        {
            throw new NotImplementedException("PingLRA");
        }

        public async Task<PostMentionOrNoteSentToMicenContractReponse>
            PostMentionOrNoteSentToMicenAsync
        (
            PostMentionOrNoteSentToMicenContractParameter parameter
        )
        {
            throw new NotImplementedException("PostMentionOrNoteSentToMicenAsync");
        }

        public async Task<PostAaseSentToMicenContractReponse> PostAaseSentToMicenAsync
        (
            PostAaseSentToMicenContractParameter parameter
        )
        {
            throw new NotImplementedException("PostAaseSentToMicenAsync");
        }

        /// <summary>
        /// Documents arrive through the OnDocumentReceived event relayed from the host manager;
        /// calling this method only produces a faulted task.
        /// </summary>
        public async Task<PostDocumentContractReponse> PostDocumentAsync
        (
            PostDocumentContractParameter parameter
        )
        {
            throw new NotImplementedException("PostDocumentAsync");
        }

        public async Task<PostValidationContractReponse> PostValidationAsync
        (
            PostValidationContractParameter parameter
        )
        {
            throw new NotImplementedException("PostValidationAsync");
        }

        public async Task<GetDossierMicenASignerContractReponse> GetDossierMicenASignerAsync
        (
            GetDossierMicenASignerContractParameter parameter
        )
        {
            throw new NotImplementedException("GetDossierMicenASignerAsync");
        }

        public async Task<PostDroitsChangedContractReponse> PostDroitsChangedAsync
        (
            PostDroitsChangedContractParameter parameter
        )
        {
            throw new NotImplementedException("PostDroitsChangedAsync");
        }

        /// <summary>
        /// The last contract member follows the same pattern; read-session completion checks are
        /// surfaced only through OnCanTerminerSeanceLecture.
        /// </summary>
        public async Task<CanTerminerSeanceLectureContractReponse> CanTerminerSeanceLectureAsync
        (
            CanTerminerSeanceLectureContractParameter demande
        )
        {
            throw new NotImplementedException("CanTerminerSeanceLectureAsync");
        }

        #endregion ISignatureContractAsync Members
    }
}
