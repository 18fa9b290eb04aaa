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
    /// Class GetAttestationSignatureNoteContractParameter
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAttestationSignatureNoteContractParameter))]
    [Guid("AF0BB102-5626-458E-AFE1-29A72E9BB5DC")]
    [ComVisible(true)]
    public class GetAttestationSignatureNoteContractParameter : ContractParameterBase, IGetAttestationSignatureNoteContractParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureNoteContractParameter"/> class.
        /// </summary>
        public GetAttestationSignatureNoteContractParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAttestationSignatureNoteContractParameter" /> class.
        /// </summary>
        /// <param name="userParametres">The user parametres.</param>
        /// <param name="chronoMicen">The chrono micen.</param>
        /// <param name="index">Le numéro d'index</param>
        /// <param name="environnement">The environnement.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        public GetAttestationSignatureNoteContractParameter(UserParametres userParametres, string chronoMicen, string index, Environnement environnement, string chronoOffice)
        {
            // This contract has the same shape as the Mention parameter; only the interface and
            // the GUID differ between the two.
            this.ChronoMicen = chronoMicen;
            // Index is passed as text, paired with ChronoMicen, to identify the note on the deed.
            this.Index = index;
            this.UserParametres = userParametres;
            // As with the Mention parameter, there is no [Serializable] attribute; only
            // DataContract serialization applies.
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
