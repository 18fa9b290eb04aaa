using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.Internal;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetAttestationSignatureMentionContractParameter
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAttestationSignatureMentionContractParameter))]
    [Guid("A7B52964-F4CE-48EB-816F-6FD7092AE486")]
    [ComVisible(true)]
    public class GetAttestationSignatureMentionContractParameter : ContractParameterBase, IGetAttestationSignatureMentionContractParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureMentionContractParameter"/> class.
        /// </summary>
        public GetAttestationSignatureMentionContractParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureMentionContractParameter" /> class.
        /// </summary>
        /// <param name="userParametres">The user parametres.</param>
        /// <param name="chronoMicen">The chrono micen.</param>
        /// <param name="index">Le numéro d'index</param>
        /// <param name="environnement">The environnement.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        public GetAttestationSignatureMentionContractParameter(UserParametres userParametres, string chronoMicen, string index, Environnement environnement, string chronoOffice)
        {
            // Index is a string, not a number, so any leading zeros or non-numeric forms pass
            // through unchanged.
            this.ChronoMicen = chronoMicen;
            // Index together with ChronoMicen identifies the note d'information on the deed whose
            // attestation is requested.
            this.Index = index;
            this.UserParametres = userParametres;
            // Unlike most contracts in this folder, this class has no [Serializable] attribute and
            // relies on DataContract serialization only.
            this.Environnement = environnement;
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
        /// Gets or sets l'index.
        /// </summary>
        /// <value>l'index.</value>
        [DataMember]
        public string Index { get; set; }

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
