namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.Internal;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

    /// <summary>
    /// Class FermerDossierContractParameter
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IFermerDossierContractParameter))]
    [Guid("01D15831-D384-4660-B5BF-8BC3CAC1E1BE")]
    [ComVisible(true)]
    public class FermerDossierContractParameter : ContractParameterBase, IFermerDossierContractParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FermerDossierContractParameter"/> class.
        /// </summary>
        public FermerDossierContractParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FermerDossierContractParameter" /> class.
        /// </summary>
        /// <param name="userParametres">The user parametres.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        public FermerDossierContractParameter(UserParametres userParametres, string chronoOffice)
        {
            // Both values are sent as given; nothing here checks for null or empty, so any
            // validation belongs to the receiving service.
            this.UserParametres = userParametres;
            // ChronoOffice names the file to close and is the same key the matching reponse puts
            // into its error messages.
            this.ChronoOffice = chronoOffice;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the user parametres.
        /// </summary>
        /// <value>The user parametres.</value>
        [DataMember]
        public UserParametres UserParametres { get; set; }

        /// <summary>
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; set; }

        #endregion
    }
}
