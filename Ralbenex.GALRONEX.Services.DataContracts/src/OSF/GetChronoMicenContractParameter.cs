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
    /// Class GetChronoMicenContractParameter
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetChronoMicenContractParameter))]
    [Guid("18DD3BB7-229D-4A9F-A092-31A004BFB5E3")]
    [ComVisible(true)]
    public class GetChronoMicenContractParameter : ContractParameterBase, IGetChronoMicenContractParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetChronoMicenContractParameter"/> class.
        /// </summary>
        public GetChronoMicenContractParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetChronoMicenContractParameter" /> class.
        /// </summary>
        /// <param name="userParametres">The user parametres.</param>
        /// <param name="chronoOffice">The chrono office.</param>
        /// <param name="environnement">The environnement.</param>
        public GetChronoMicenContractParameter(UserParametres userParametres, string chronoOffice, Environnement environnement)
        {
            // ChronoOffice is the input key here; the matching reponse returns the Micen chrono
            // associated with it.
            this.ChronoOffice = chronoOffice;
            this.UserParametres = userParametres;
            // Environnement is an enum value; if it is never assigned, it keeps the enum's default
            // value.
            this.Environnement = environnement;
        }

        #endregion

        #region Properties

        #region DataMember

        /// <summary>
        /// Gets or sets the chrono office.
        /// </summary>
        /// <value>The chrono office.</value>
        [DataMember]
        public string ChronoOffice { get; set; }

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

        #endregion
    }
}
