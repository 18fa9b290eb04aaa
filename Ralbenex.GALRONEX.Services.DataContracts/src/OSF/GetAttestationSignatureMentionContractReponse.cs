namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetAttestationSignatureMentionContractReponse
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAttestationSignatureMentionContractReponse))]
    [Guid("04E66420-61A0-4820-9FD4-3A74999A374E")]
    [ComVisible(true)]
    public class GetAttestationSignatureMentionContractReponse : ContractReponseBase, IGetAttestationSignatureMentionContractReponse
    {
        #region Properties

        /// <summary>
        /// Gets or sets the attestation signature.
        /// </summary>
        /// <value>The attestation signature.</value>
        [DataMember]
        public string AttestationSignature { get; private set; }

        /// <summary>
        /// Gets or sets the chrono micen.
        /// </summary>
        /// <value>The chrono micen.</value>
        [DataMember]
        public string ChronoMicen { get; private set; }

        /// <summary>
        /// Gets or sets l'index.
        /// </summary>
        /// <value>l'index.</value>
        [DataMember]
        public string Index { get; private set; }

        /// <summary>
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureMentionContractReponse"/> class.
        /// </summary>
        private GetAttestationSignatureMentionContractReponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureMentionContractReponse" /> class.
        /// </summary>
        /// <param name="chronoMicen">The chrono micen.</param>
        /// <param name="index">l'index.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        public GetAttestationSignatureMentionContractReponse(string chronoMicen, string index, string chronoOffice)
        {
            // All three keys must be assigned before the message lines, because those lines read
            // Index and ChronoMicen from the properties.
            this.ChronoOffice = chronoOffice;
            this.ChronoMicen = chronoMicen;
            this.Index = index;
            // Example: with index "2" and chronoMicen "A1", the text reads "... note d'information
            // n° 2 sur l'acte Micen A1 a échoué."; ChronoOffice is never quoted.
            this.SetDefaultFriendlyErreur("La récupération de l'attestation de signature de la note d'information n° " + this.Index + " sur l'acte Micen " + this.ChronoMicen + " a échoué.");
            this.SetDefaultFriendlyException("La récupération de l'attestation de signature de la note d'information n° " + this.Index + " sur l'acte Micen " + this.ChronoMicen + " a provoqué une erreur.");
            this.SetDefaultFriendlyErreurConnecteur("La récupération de l'attestation de signature de la note d'information n° " + this.Index + " sur l'acte Micen " + this.ChronoMicen + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Sets the success.
        /// </summary>
        /// <param name="attestation">The attestation signature.</param>
        public void SetSuccess(string attestation)
        {
            // The base success flag is set first, then the attestation; a failed reponse keeps
            // AttestationSignature null.
            base.SetSuccess();
            this.AttestationSignature = attestation;
        }

        #endregion
    }
}
