// The event arguments of the communes SOAP proxy's asynchronous calls (communes.cs), which the proxy raises and the
// first commit lacks: each gives the call's results in the order of the operation's return value and out parameters.
namespace Ralbenex.WinNotaires.Teleactes.Business.CommuneComedecDirectService {
    using System;
    using System.ComponentModel;

    public partial class liste_communesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's returned values by position; each property below reads one fixed slot,
        /// so the array needs at least four entries in this order.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The exception and cancelled flag go to the base class, which the getters consult before
        /// touching results.
        /// </summary>
        internal liste_communesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Each getter first calls RaiseExceptionIfNecessary, which throws when the call failed or
        /// was cancelled, so slots are read only after success; slot 0 is the operation's return
        /// value.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
        public string date_heure { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
        public string taille_liste { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
        /// <summary>
        /// A null slot gives null; any other non-array value makes the cast throw.
        /// </summary>
        public type_commune[] communes { get { this.RaiseExceptionIfNecessary(); return ((type_commune[])(this.results[3])); } }
    }

    public partial class communeCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Same four-slot layout as liste_communesCompletedEventArgs.
        /// </summary>
        private object[] results;

        internal communeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
        /// <summary>
        /// Only slot 1 differs between the two classes: here it carries libelle_code_retour instead
        /// of date_heure.
        /// </summary>
        public string libelle_code_retour { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
        public string taille_liste { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
        public type_commune[] communes { get { this.RaiseExceptionIfNecessary(); return ((type_commune[])(this.results[3])); } }
    }
}
