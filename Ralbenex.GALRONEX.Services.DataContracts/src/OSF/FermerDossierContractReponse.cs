namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class FermerDossierContractReponse
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IFermerDossierContractReponse))]
    [Guid("3FB7A569-2E0B-4F4E-858D-A3BB87946EED")]
    [ComVisible(true)]
    public class FermerDossierContractReponse : ContractReponseBase, IFermerDossierContractReponse
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FermerDossierContractReponse"/> class.
        /// </summary>
		FermerDossierContractReponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FermerDossierContractReponse" /> class.
        /// </summary>
        /// <param name="chronoOffice">The chrono office.</param>
        public FermerDossierContractReponse(string chronoOffice)
        {
            // Assigned before the messages below, which read this.ChronoOffice; moving it after
            // them would build every default message without the file number.
            this.ChronoOffice = chronoOffice;
            // Default texts only; the base class decides when each one is shown, and a null
            // chronoOffice yields "du dossier  a échoué.".
            this.SetDefaultFriendlyErreur("La fermeture du dossier " + this.ChronoOffice + " a échoué.");
            this.SetDefaultFriendlyException("La fermeture du dossier " + this.ChronoOffice + " a provoqué une erreur.");
            this.SetDefaultFriendlyErreurConnecteur("La fermeture du dossier " + this.ChronoOffice + " a déclenché une erreur de communication.");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; private set; }

        #endregion
    }
}
