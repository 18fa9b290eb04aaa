namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.Internal;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetAnnuaireOfficesContractParameter
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAnnuaireOfficesContractParameter))]
    [Guid("50C68BD0-1705-437D-9E48-5AFE21B61C78")]
    [ComVisible(true)]
    public class GetAnnuaireOfficesContractParameter : ContractParameterBase, IGetAnnuaireOfficesContractParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAnnuaireOfficesContractParameter"/> class.
        /// </summary>
        public GetAnnuaireOfficesContractParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAnnuaireOfficesContractParameter" /> class.
        /// </summary>
        /// <param name="userParametres">The user parametres.</param>
        /// <param name="departement">The departement.</param>
        public GetAnnuaireOfficesContractParameter(UserParametres userParametres, string departement)
        {
            // Departement travels as a free string; its format is not checked here, and a null
            // value is serialized as null.
            this.UserParametres = userParametres;
            // UserParametres and Departement are both public read/write, so callers may also build
            // this object with the empty constructor and set them later.
            this.Departement = departement;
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
        /// Gets or sets the departement.
        /// </summary>
        /// <value>The departement.</value>
        [DataMember]
        public string Departement { get; set; }

        #endregion
    }
}
