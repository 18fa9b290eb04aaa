/*
 * Keeps one shared object that starts a WCF callback connector, records its LRA base address and
 * re-raises each of the connector's ten callback events through a public event of the same name.
 * Callers get the object through Instance, subscribe to its events and call Start. Start can be
 * called again with force to replace the connector. Each relay passes the same parameter and
 * response objects on to subscribers unchanged. Dispose detaches the relays, releases the
 * connector and clears the shared reference, so the next read of Instance builds a new, unstarted
 * object.
 */
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates;
using System;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.AAE.Services
{
    /// <summary>
    /// Service de callback pour les WebServices LRA
    /// </summary>
    public class CallbackOSFServeur
        : IDisposable
        , INotifyPropertyChanged
    {
        #region Singleton
        /// <summary>
        /// Lock shared by every read of Instance; it is static, so it covers all threads in the
        /// process.
        /// </summary>
        private static readonly object _syncLock = new object();
        /// <summary>
        /// Null until the first read of Instance, and set back to null by Dispose.
        /// </summary>
        private static CallbackOSFServeur _singleton;

        /// <summary>
        /// Instance de la classe
        /// </summary>
        public static CallbackOSFServeur Instance
        {
            // Every read takes the lock, so two threads racing on a null field still create only
            // one object. The inner lock on the same object is re-entrant for the thread that
            // already holds it, so it never blocks.
            get
            {
                lock (_syncLock)
                {
                    if (_singleton == null)
                    {
                        lock (_syncLock)
                        {
                            _singleton = new CallbackOSFServeur();
                        }
                    }

                    return _singleton;
                }
            }
        }
        #endregion Singleton

        #region Lifecycle

        /// <summary>
        /// Null before the first Start and after Dispose. This class creates the connector and
        /// disposes it, both in Start and in Dispose.
        /// </summary>
        private Ralbenex.GALRONEX.WCFContract.WCFConnecteurCallback _wcfConnecteurCallback = null;

        /// <summary>
        /// Once set to true it stays true, so the body of Dispose runs at most once per instance.
        /// </summary>
        private bool _isDisposing;

        /// <summary>
        /// Permet de savoir si le serveur de callback a été initialisé
        /// </summary>
        public bool IsStarted { get; private set; } = false;

        /// <summary>
        /// Private, so Instance is the only way to get an object. Building one starts nothing; the
        /// connector is created only by Start.
        /// </summary>
        private CallbackOSFServeur()
        {
        }

        /// <summary>
        /// These public events live on this object and not on the connector, so subscribers stay
        /// attached when Start(true) replaces the connector.
        /// </summary>
        public event OnEvenementSimpleDelegate OnEvenementSimple;

        public event OnErreurDelegate OnErreur;

        public event OnMentionOrNoteSentToMicenDelegate OnMentionOrNoteSentToMicen;

        public event OnAaseSentToMicenDelegate OnAaseSentToMicen;

        public event OnGetAnnexeDelegate OnGetAnnexe;

        public event OnDocumentReceivedDelegate OnDocumentReceived;

        public event OnValidationReceivedDelegate OnValidationReceived;

        public event OnGetDossierMicenASignerDelegate OnGetDossierMicenASigner;

        public event OnDroitsChangedDelegate OnDroitsChanged;

        public event OnCanTerminerSeanceLectureDelegate OnCanTerminerSeanceLecture;

        public string OSFCallbackBaseAddress { get; private set; }
        #endregion Lifecycle

        #region Lifecycle

        /// <summary>
        /// Returns at once if already started, unless force is true. With force, the current
        /// connector is detached and disposed before a new one is built.
        /// </summary>
        public void Start(bool force = false)
        {
            if (IsStarted == true && !force)
                return;

            // Handlers are removed from the old connector before it is disposed, so it can no
            // longer call into this object.
            SetEvents(false);

            _wcfConnecteurCallback?.Dispose();
            _wcfConnecteurCallback = null;

            _wcfConnecteurCallback = new Ralbenex.GALRONEX.WCFContract.WCFConnecteurCallback();
            _wcfConnecteurCallback.InitializeServiceHostManager();
            // The address is read only after InitializeServiceHostManager has run on the new
            // connector.
            OSFCallbackBaseAddress = _wcfConnecteurCallback.BaseAddressLRA;

            // IsStarted is set last. If building or initializing the connector throws, IsStarted
            // keeps its previous value and Start can be tried again.
            SetEvents(true);
            IsStarted = true;
        }

        /// <summary>
        /// Associe les événements internes à la DLL de callback
        /// </summary>
        private void SetEvents(bool enable)
        {
            // Before the first Start there is no connector, so there is nothing to attach or
            // detach.
            if (_wcfConnecteurCallback == null)
                return;

            // Every handler is removed first, so SetEvents(true) called twice still leaves one
            // subscription per event. With standard events, removing a handler that was never
            // attached does nothing.
            _wcfConnecteurCallback.OnEvenementSimple -= Instance_OnEvenementSimple;
            _wcfConnecteurCallback.OnErreur -= Instance_OnErreur;
            _wcfConnecteurCallback.OnMentionOrNoteSentToMicen -= Instance_OnMentionOrNoteSentToMicen;
            _wcfConnecteurCallback.OnAaseSentToMicen -= Instance_OnAaseSentToMicen;
            _wcfConnecteurCallback.OnDocumentReceived -= Instance_OnDocumentReceived;
            _wcfConnecteurCallback.OnValidationReceived -= Instance_OnValidationReceived;
            _wcfConnecteurCallback.OnDroitsChanged -= Instance_OnDroitsChanged;
            _wcfConnecteurCallback.OnGetAnnexe -= Instance_OnGetAnnexe;
            _wcfConnecteurCallback.OnGetDossierMicenASigner -= Instance_OnGetDossierMicenASigner;
            _wcfConnecteurCallback.OnCanTerminerSeanceLecture -= Instance_OnCanTerminerSeanceLecture;

            // With enable false, the method only detaches.
            if (enable == true)
            {
                _wcfConnecteurCallback.OnEvenementSimple += Instance_OnEvenementSimple;
                _wcfConnecteurCallback.OnErreur += Instance_OnErreur;
                _wcfConnecteurCallback.OnMentionOrNoteSentToMicen += Instance_OnMentionOrNoteSentToMicen;
                _wcfConnecteurCallback.OnAaseSentToMicen += Instance_OnAaseSentToMicen;
                _wcfConnecteurCallback.OnDocumentReceived += Instance_OnDocumentReceived;
                _wcfConnecteurCallback.OnValidationReceived += Instance_OnValidationReceived;
                _wcfConnecteurCallback.OnDroitsChanged += Instance_OnDroitsChanged;
                _wcfConnecteurCallback.OnGetAnnexe += Instance_OnGetAnnexe;
                _wcfConnecteurCallback.OnGetDossierMicenASigner += Instance_OnGetDossierMicenASigner;
                _wcfConnecteurCallback.OnCanTerminerSeanceLecture += Instance_OnCanTerminerSeanceLecture;
            }
        }

        /// <summary>
        /// Like every relay below, it forwards both objects as received. With no subscriber, the
        /// null-conditional call skips the event, and the response object stays as the connector
        /// supplied it.
        /// </summary>
        private void Instance_OnCanTerminerSeanceLecture(CanTerminerSeanceLectureContractParameter parameter, CanTerminerSeanceLectureContractReponse retour)
        {
            OnCanTerminerSeanceLecture?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnGetDossierMicenASigner
        /// </summary>
        private void Instance_OnGetDossierMicenASigner(GetDossierMicenASignerContractParameter parameter, GetDossierMicenASignerContractReponse retour)
        {
            OnGetDossierMicenASigner?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnDocumentReceived
        /// </summary>
        private void Instance_OnDocumentReceived(PostDocumentContractParameter parameter, PostDocumentContractReponse retour)
        {
            OnDocumentReceived?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnValidationReceived
        /// </summary>
        private void Instance_OnValidationReceived(PostValidationContractParameter parameter, PostValidationContractReponse retour)
        {
            // Runs on whatever thread the connector raises its event on. Subscribers receive the
            // call on that same thread.
            OnValidationReceived?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnDroitsChanged
        /// </summary>
        private void Instance_OnDroitsChanged(PostDroitsChangedContractParameter parameter, PostDroitsChangedContractReponse retour)
        {
            OnDroitsChanged?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnMentionOrNoteSentToMicen
        /// </summary>
        private void Instance_OnMentionOrNoteSentToMicen(PostMentionOrNoteSentToMicenContractParameter parameter, PostMentionOrNoteSentToMicenContractReponse retour)
        {
            OnMentionOrNoteSentToMicen?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnAaseSentToMicen
        /// </summary>
        private void Instance_OnAaseSentToMicen(PostAaseSentToMicenContractParameter parameter, PostAaseSentToMicenContractReponse retour)
        {
            OnAaseSentToMicen?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnEvenementSimple
        /// </summary>
        private void Instance_OnEvenementSimple(PostEvenementSimpleContractParameter parameter, PostEvenementSimpleContractReponse retour)
        {
            OnEvenementSimple?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnErreur
        /// </summary>
        private void Instance_OnErreur(PostErreurContractParameter parameter, PostErreurContractReponse retour)
        {
            // Errors reported by the connector reach callers only through this relay; nothing here
            // handles them.
            OnErreur?.Invoke(parameter, retour);
        }

        /// <summary>
        /// Relaye l'événement OnGetAnnexe
        /// </summary>
        private void Instance_OnGetAnnexe(GetAnnexeContractParameter parameter, GetAnnexeContractReponse retour)
        {
            OnGetAnnexe?.Invoke(parameter, retour);
        }
        #endregion Lifecycle

        #region INotifyPropertyChanged members

        /// <summary>
        /// Evénement déclenché lorsqu'une propriété a changé dans le modèle
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Méthode pour déclencher l'événement <see cref="PropertyChanged"/> pour un item donné
        /// </summary>
        /// <param name="propertyName">Nom de l'item qui vient de changer</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // The sender passed to subscribers is always this instance.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged members

        #region IDisposable members

        /// <summary>
        /// Libère les ressources
        /// </summary>
        public void Dispose()
        {
            // The public Dispose always passes true.
            Dispose(true);
        }

        /// <summary>
        /// Dispose les ressources utilisées par la classe
        /// </summary>
        private void Dispose(bool disposing)
        {
            // A second call to Dispose does nothing.
            if (_isDisposing == false)
            {
                _isDisposing = true;

                // Handlers are detached before the connector is disposed, in the same order as in
                // Start.
                SetEvents(false);
                _wcfConnecteurCallback?.Dispose();
                _wcfConnecteurCallback = null;
                // The next read of Instance builds a new object. Code that kept a reference to
                // this one still holds the disposed instance.
                _singleton = null;

                // Tells the runtime not to run a finalizer for this object.
                GC.SuppressFinalize(this);
            }
        }
        #endregion IDisposable members
    }
}
