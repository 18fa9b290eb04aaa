namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetAttestationSignatureActeContractReponse
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAttestationSignatureActeContractReponse))]
    [Guid("78ACB063-2BF0-4604-AFE8-85EAEF69DDB0")]
    [ComVisible(true)]
    public class GetAttestationSignatureActeContractReponse : ContractReponseBase, IGetAttestationSignatureActeContractReponse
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
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureActeContractReponse"/> class.
        /// </summary>
        private GetAttestationSignatureActeContractReponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureActeContractReponse" /> class.
        /// </summary>
        /// <param name="chronoMicen">The chrono micen.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        public GetAttestationSignatureActeContractReponse(string chronoMicen, string chronoOffice)
        {
            // Both chrono values must be set before the messages are built, and those messages
            // quote only ChronoMicen, not ChronoOffice.
            this.ChronoOffice = chronoOffice;
            this.ChronoMicen = chronoMicen;
            // If chronoMicen is null or empty, the message reads "l'acte Micen  a échoué." with a
            // blank where the number would be.
            this.SetDefaultFriendlyErreur("La récupération de l'attestation de signature de l'acte Micen " + this.ChronoMicen + " a échoué.");
            this.SetDefaultFriendlyException("La récupération de l'attestation de signature de l'acte Micen " + this.ChronoMicen + " a provoqué une erreur.");
            this.SetDefaultFriendlyErreurConnecteur("La récupération de l'attestation de signature de l'acte Micen " + this.ChronoMicen + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Sets the success.
        /// </summary>
        /// <param name="attestationSignature">The attestation signature.</param>
        public void SetSuccess(string attestationSignature)
        {
            // The base success state is set before the payload is stored; AttestationSignature
            // stays null unless this overload is used.
            base.SetSuccess();
            // The attestation is kept as a string and is not checked or parsed here.
            this.AttestationSignature = attestationSignature;
        }

        #endregion
    }
}
