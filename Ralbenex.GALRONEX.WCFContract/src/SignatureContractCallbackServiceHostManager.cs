/*
 * Hosts one callback service object in a WCF ServiceHost at a freshly chosen local address and
 * re-raises each of that service's events as the manager's own event of the same name, passing the
 * parameter and response objects through unchanged. Initialize resolves the machine's IPv4 address
 * and a free port, builds the base address, subscribes to the service's events, then creates,
 * configures and opens the host. Dispose unsubscribes, disposes the service and tears down the
 * host, and does its work only once.
 */
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates;
using Ralbenex.GALRONEX.WCFContract.Extension;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Ralbenex.GALRONEX.WCFContract
{
    public class SignatureContractCallbackServiceHostManager : IDisposable
    {
        /// <summary>
        /// The single instance the host serves for every call; the constructor stores it without
        /// checks, and SetEvents dereferences it, so a null service makes Initialize and Dispose
        /// throw.
        /// </summary>
        private SignatureContractCallbackService Service;
        private ServiceHost ServiceHost;
        private SignatureContractCallbackService signatureContractCallbackService;

        public SignatureContractCallbackServiceHostManager(SignatureContractCallbackService service)
        {
            this.Service = service;
        }
        /// <summary>
        /// Stays null until Initialize builds it from the local IPv4 address and the chosen free
        /// port.
        /// </summary>
        public Uri BaseAddress { get; private set; }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Set at the end of Dispose(bool), so a second Dispose call returns at once instead of
        /// detaching events from a service that is already null.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Runs the cleanup only when called from Dispose; the class has no finalizer, so the false
        /// path only marks the object disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                // Detaching first means the disposed service no longer holds delegates pointing
                // back at this manager.
                this.SetEvents(false);

                (this.Service as IDisposable)?.Dispose();
                this.Service = null;
                // Both host calls are skipped by the null checks when Initialize never ran.
                this.ServiceHost?.Terminer();
                (this.ServiceHost as IDisposable)?.Dispose();
                this.ServiceHost = null;
            }
            this.disposed = true;
        }

        public event OnEvenementSimpleDelegate OnEvenementSimple;
        public event OnErreurDelegate OnErreur;
        public event OnAaseSentToMicenDelegate OnAaseSentToMicen;
        public event OnMentionOrNoteSentToMicenDelegate OnMentionOrNoteSentToMicen;
        public event OnGetAnnexeDelegate OnGetAnnexe;
        public event OnDocumentReceivedDelegate OnDocumentReceived;
        public event OnValidationReceivedDelegate OnValidationReceived;
        public event OnGetDossierMicenASignerDelegate OnGetDossierMicenASigner;
        public event OnCanTerminerSeanceLectureDelegate OnCanTerminerSeanceLecture;
        public event OnDroitsChangedDelegate OnDroitsChanged;

        /// <summary>
        /// Every handler is removed before any is added, so calling this with true twice still
        /// leaves one subscription per event, and calling it with false only detaches; removing a
        /// handler that was never attached has no effect.
        /// </summary>
        private void SetEvents(bool activate)
        {
            this.Service.OnErreur -= Service_OnErreur;
            this.Service.OnEvenementSimple -= Service_OnEvenementSimple;
            this.Service.OnAaseSentToMicen -= Service_OnAaseSentToMicen;
            this.Service.OnMentionOrNoteSentToMicen -= Service_OnMentionOrNoteSentToMicen;
            this.Service.OnGetAnnexe -= Service_OnGetAnnexe;
            this.Service.OnDocumentReceived -= Service_OnDocumentReceived;
            this.Service.OnValidationReceived -= Service_OnValidationReceived;
            this.Service.OnGetDossierMicenASigner -= Service_OnGetDossierMicenASigner;
            this.Service.OnCanTerminerSeanceLecture -= Service_OnCanTerminerSeanceLecture;
            this.Service.OnDroitsChanged -= Service_OnDroitsChanged;
            if (activate)
            {
                this.Service.OnErreur += Service_OnErreur;
                this.Service.OnEvenementSimple += Service_OnEvenementSimple;
                this.Service.OnAaseSentToMicen += Service_OnAaseSentToMicen;
                this.Service.OnMentionOrNoteSentToMicen += Service_OnMentionOrNoteSentToMicen;
                this.Service.OnGetAnnexe += Service_OnGetAnnexe;
                this.Service.OnDocumentReceived += Service_OnDocumentReceived;
                this.Service.OnValidationReceived += Service_OnValidationReceived;
                this.Service.OnGetDossierMicenASigner += Service_OnGetDossierMicenASigner;
                this.Service.OnCanTerminerSeanceLecture += Service_OnCanTerminerSeanceLecture;
                this.Service.OnDroitsChanged += Service_OnDroitsChanged;
            }
        }

        /// <summary>
        /// Each relay below forwards its arguments as they are, and does nothing when no one has
        /// subscribed to the matching manager event.
        /// </summary>
        private void Service_OnMentionOrNoteSentToMicen(PostMentionOrNoteSentToMicenContractParameter parameter, PostMentionOrNoteSentToMicenContractReponse retour)
        {
            this.OnMentionOrNoteSentToMicen?.Invoke(parameter, retour);
        }

        private void Service_OnAaseSentToMicen(PostAaseSentToMicenContractParameter parameter, PostAaseSentToMicenContractReponse retour)
        {
            this.OnAaseSentToMicen?.Invoke(parameter, retour);
        }

        private void Service_OnDocumentReceived(PostDocumentContractParameter parameter, PostDocumentContractReponse retour)
        {
            this.OnDocumentReceived?.Invoke(parameter, retour);
        }

        private void Service_OnValidationReceived(PostValidationContractParameter parameter, PostValidationContractReponse retour)
        {
            this.OnValidationReceived?.Invoke(parameter, retour);
        }

        private void Service_OnDroitsChanged(PostDroitsChangedContractParameter parameter, PostDroitsChangedContractReponse retour)
        {
            this.OnDroitsChanged?.Invoke(parameter, retour);
        }

        private void Service_OnGetAnnexe(GetAnnexeContractParameter parameter, GetAnnexeContractReponse retour)
        {
            this.OnGetAnnexe?.Invoke(parameter, retour);
        }
        private void Service_OnCanTerminerSeanceLecture(CanTerminerSeanceLectureContractParameter parameter, CanTerminerSeanceLectureContractReponse retour)
        {
            this.OnCanTerminerSeanceLecture?.Invoke(parameter, retour);
        }

        private void Service_OnGetDossierMicenASigner(GetDossierMicenASignerContractParameter parameter, GetDossierMicenASignerContractReponse retour)
        {
            this.OnGetDossierMicenASigner?.Invoke(parameter, retour);
        }

        private void Service_OnEvenementSimple(PostEvenementSimpleContractParameter parameter, PostEvenementSimpleContractReponse retour)
        {
            this.OnEvenementSimple?.Invoke(parameter, retour);
        }
        private void Service_OnErreur(PostErreurContractParameter parameter, PostErreurContractReponse retour)
        {
            this.OnErreur?.Invoke(parameter, retour);
        }
        /// <summary>
        /// Must run once, after construction and before the base address is used; calling it again
        /// would build a second host and overwrite the reference to the first.
        /// </summary>
        internal void Initialize()
        {
            var ipV4 = LocalMachineHelper.AdresseIP();

            // The port is only known to be free when checked, so another process could take it
            // before Open binds it.
            var port = ServicesAddresses.FindFreePort();

            var adresse = ServicesAddresses.AdresseHostServiceTemplate(ipV4, port.ToString());

            this.BaseAddress = new Uri(adresse);
            // Subscribing before the host exists means no incoming call can raise a service event
            // before the relay is in place.
            this.SetEvents(true);

            // WCF accepts a ready-made instance here only if the service type is marked for single
            // instance mode, so every request reaches this one object.
            this.ServiceHost = new ServiceHost(
                singletonInstance: this.Service,
                baseAddresses: new[] { this.BaseAddress }
                );
            // The OSF posts its notices as JSON to the contract's routes under this address.
            this.ServiceHost.AddServiceEndpoint(typeof(ISignatureContractCallback), new WebHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max }, "")
                .Behaviors.Add(new WebHttpBehavior());
            // Configuration has to be applied before Open, since a WCF host's description cannot
            // change once it is open.
            this.ServiceHost.UseTaskOperations();
            this.ServiceHost.Open();
        }
    }
}
