namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetChronoMicenContractReponse
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetChronoMicenContractReponse))]
    [Guid("404D1234-E41C-4905-B481-6ACAFA2284E2")]
    [ComVisible(true)]
    public class GetChronoMicenContractReponse : ContractReponseBase, IGetChronoMicenContractReponse
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetChronoMicenContractReponse"/> class.
        /// </summary>
        private GetChronoMicenContractReponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetChronoMicenContractReponse" /> class.
        /// </summary>
        /// <param name="chronoOffice">The chrono office.</param>
        public GetChronoMicenContractReponse(string chronoOffice)
        {
            // Set before the messages below, which quote only the office number, since the Micen
            // number is not yet known at this point.
            this.ChronoOffice = chronoOffice;
            this.SetDefaultFriendlyErreur("La récupération du Chrono-Micen associé au Chrono-Office " + this.ChronoOffice + " a échoué.");
            this.SetDefaultFriendlyException("La récupération du Chrono-Micen associé au Chrono-Office " + this.ChronoOffice + " a provoqué une erreur.");
            this.SetDefaultFriendlyErreurConnecteur("La récupération du Chrono-Micen associé au Chrono-Office " + this.ChronoOffice + " a déclenché une erreur de communication.");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; private set; }

        /// <summary>
        /// Gets or sets the chrono micen.
        /// </summary>
        /// <value>The chrono micen.</value>
        [DataMember]
        public string ChronoMicen { get; private set; }

        /// <summary>
        /// Gets or sets the date signature.
        /// </summary>
        /// <value>The date signature.</value>
        [DataMember]
        public string DateSignature { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// Sets the success.
        /// </summary>
        /// <param name="chronoMicen">The chrono micen.</param>
        /// <param name="dateSignature">The date signature.</param>
        public void SetSuccess(string chronoMicen, DateTime? dateSignature)
        {
            // ChronoMicen and DateSignature are filled only here, so a failed reponse leaves both
            // null.
            base.SetSuccess();
            this.ChronoMicen = chronoMicen;

            // Reset explicitly, so that a repeated call with a null date clears any value left
            // from an earlier call.
            this.DateSignature = null;
            // The "O" round-trip format keeps the full precision and the DateTimeKind, for example
            // "2020-01-02T03:04:05.0000000Z" for a UTC value; a value of unspecified kind has no
            // offset.
            if (dateSignature != null) this.DateSignature = dateSignature.Value.ToString("O");
        }

        #endregion
    }
}
