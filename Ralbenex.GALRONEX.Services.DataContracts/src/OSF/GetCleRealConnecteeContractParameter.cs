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
    /// Class GetCleRealConnecteeContractParameter
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetCleRealConnecteeContractParameter))]
    [Guid("FA83B9A6-4276-4653-844C-AC4CA82B4C8E")]
    [ComVisible(true)]
    public class GetCleRealConnecteeContractParameter : ContractParameterBase, IGetCleRealConnecteeContractParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetCleRealConnecteeContractParameter"/> class.
        /// </summary>
        public GetCleRealConnecteeContractParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetCleRealConnecteeContractParameter" /> class.
        /// </summary>
        /// <param name="userParametres">The user parametres.</param>
        /// <param name="environnement">The environnement.</param>
        public GetCleRealConnecteeContractParameter(UserParametres userParametres, Environnement environnement)
        {
            // There is no file key here: the lookup depends only on the user settings and the
            // environment.
            this.UserParametres = userParametres;
            // Like the other parameters, nothing checks for null; a missing UserParametres is sent
            // as null.
            this.Environnement = environnement;
        }

        #endregion

        #region Properties

        #region DataMember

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
