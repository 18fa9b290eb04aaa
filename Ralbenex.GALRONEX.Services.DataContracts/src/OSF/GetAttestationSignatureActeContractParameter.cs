using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.Internal;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetAttestationSignatureActeContractParameter
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAttestationSignatureActeContractParameter))]
    [Guid("99F91370-B8C5-45D5-A2A9-3D68ADFCAA7D")]
    [ComVisible(true)]
    public class GetAttestationSignatureActeContractParameter : ContractParameterBase, IGetAttestationSignatureActeContractParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureActeContractParameter"/> class.
        /// </summary>
        public GetAttestationSignatureActeContractParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureActeContractParameter" /> class.
        /// </summary>
        /// <param name="userParametres">The user parametres.</param>
        /// <param name="chronoMicen">The chrono micen.</param>
        /// <param name="environnement">The environnement.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        public GetAttestationSignatureActeContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice)
        {
            // Assignment order does not matter here, since nothing reads these properties during
            // construction.
            this.ChronoMicen = chronoMicen;
            // UserParametres carries the caller's settings, and Environnement selects the target
            // environment for the attestation request.
            this.UserParametres = userParametres;
            this.Environnement = environnement;
            // Both ChronoMicen and ChronoOffice are sent; the reponse echoes both, but only
            // ChronoMicen appears in its error texts.
            this.ChronoOffice = chronoOffice;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Gets or sets the chrono micen.
        /// </summary>
        /// <value>The chrono micen.</value>
        [DataMember]
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Gets or sets the user parametres.
        /// </summary>
        /// <value>The user parametres.</value>
        [DataMember]
        public UserParametres UserParametres { get; set; }

        /// <summary>
        /// Gets or sets the Environnement.
        /// </summary>
        /// <value>The Environnement.</value>
        [DataMember]
        public Environnement Environnement { get; set; }

        #endregion
    }
}
