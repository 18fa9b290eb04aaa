namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetAttestationSignatureNoteContractReponse
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAttestationSignatureNoteContractReponse))]
    [Guid("A6625BBD-B177-4FCC-9FFE-DF92B7D73A97")]
    [ComVisible(true)]
    public class GetAttestationSignatureNoteContractReponse : ContractReponseBase, IGetAttestationSignatureNoteContractReponse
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
        /// Initializes a new instance of the <see cref="GetAttestationSignatureNoteContractReponse"/> class.
        /// </summary>
        private GetAttestationSignatureNoteContractReponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureNoteContractReponse" /> class.
        /// </summary>
        /// <param name="chronoMicen">The chrono micen.</param>
        /// <param name="index">l'index.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        public GetAttestationSignatureNoteContractReponse(string chronoMicen, string index, string chronoOffice)
        {
            // The keys are set before the messages below, which quote Index and ChronoMicen from
            // the properties.
            this.ChronoOffice = chronoOffice;
            this.ChronoMicen = chronoMicen;
            this.Index = index;
            // These texts match the Mention reponse word for word, so users cannot tell the two
            // operations apart from the message alone.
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
            // The success flag comes first and the payload second; the attestation string is
            // stored without any check.
            base.SetSuccess();
            this.AttestationSignature = attestation;
        }

        #endregion
    }
}
