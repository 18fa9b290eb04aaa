namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class DemarrerSeanceADistanceContractReponse
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDemarrerSeanceADistanceContractReponse))]
    [Guid("1B979324-0B41-4493-9904-0E3063654A17")]
    [ComVisible(true)]
    public class DemarrerSeanceADistanceContractReponse : ContractReponseBase, IDemarrerSeanceADistanceContractReponse
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DemarrerSeanceADistanceContractReponse"/> class.
        /// </summary>
        private DemarrerSeanceADistanceContractReponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DemarrerSeanceADistanceContractReponse" /> class.
        /// </summary>
        /// <param name="chronoOffice">The chrono office.</param>
        /// <param name="seanceId">The seance id.</param>
        public DemarrerSeanceADistanceContractReponse(string chronoOffice, string seanceId)
        {
            // DataMember setters are private, so the service side can fill these values only
            // through this constructor; the data contract serializer writes them back on the
            // client without calling any constructor.
            this.ChronoOffice = chronoOffice;
            this.SeanceId = seanceId;

            // The three default messages embed ChronoOffice as it stands when they are built, so
            // it must be assigned first; a null value leaves a blank at that spot, since string
            // concatenation treats null as empty.
            this.SetDefaultFriendlyErreur("Le démarrage de la séance de signatures à distance de l'acte " + this.ChronoOffice + " a échoué.");
            // Same text as the failure message, worded for an exception raised while handling the
            // request.
            this.SetDefaultFriendlyException("Le démarrage de la séance de signatures à distance de l'acte " + this.ChronoOffice + " a provoqué une erreur.");
            // Variant for a communication failure with the connector, kept separate so callers can
            // tell transport errors from business failures.
            this.SetDefaultFriendlyErreurConnecteur("Le démarrage de la séance de signatures à distance de l'acte " + this.ChronoOffice + " a déclenché une erreur de communication.");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the seance id.
        /// </summary>
        /// <value>The seance id.</value>
        [DataMember]
        public string SeanceId { get; private set; }

        /// <summary>
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; private set; }

        #endregion
    }
}
