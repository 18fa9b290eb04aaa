/*
 * Response contract for reading the office directory, serialized through its data contract and
 * exposed to COM through its default interface. The constructor presets friendly messages for
 * three failure kinds, and the caller later calls SetSuccess to record the result. AnnuaireOffices
 * stays null until then.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
    using Ralbenex.GALRONEX.Services.DataContracts.Common;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

	/// <summary>
    /// Class GetAnnuaireOfficesContractReponse
    /// </summary>
    [Serializable]
    [DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAnnuaireOfficesContractReponse))]
    [Guid("B0B48F86-7A08-4689-939D-05DFF1139DA8")]
    [ComVisible(true)]
    public class GetAnnuaireOfficesContractReponse : ContractReponseBase, IGetAnnuaireOfficesContractReponse
    {
        #region Properties

        /// <summary>
        /// Gets or sets the annuaire offices.
        /// </summary>
        /// <value>The annuaire offices.</value>
        [DataMember]
        public Annuaire AnnuaireOffices { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAnnuaireOfficesContractReponse"/> class.
        /// </summary>
        public GetAnnuaireOfficesContractReponse()
        {
            // These messages take no arguments and embed no identifier, unlike the sibling
            // responses that name the office or deed in theirs.
            this.SetDefaultFriendlyErreur("La récupération de l'annuaire des offices a échoué.");
            this.SetDefaultFriendlyException("La récupération de l'annuaire des offices a provoqué une erreur.");
            this.SetDefaultFriendlyErreurConnecteur("La récupération de l'annuaire des offices a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Sets the success.
        /// </summary>
        public void SetSuccess(Annuaire annuaire)
        {
            // The base class records success first. AnnuaireOffices has a private setter, so this
            // method is the only place the directory gets stored; a null argument leaves it null.
            base.SetSuccess();
            this.AnnuaireOffices = annuaire;
        }

        #endregion
    }
}
