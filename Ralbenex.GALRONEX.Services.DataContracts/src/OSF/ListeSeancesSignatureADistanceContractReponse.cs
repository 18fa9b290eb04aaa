using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Représente la réponse à l'appel de la méthode ListeSeancesSignatureADistance.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ListeSeancesSignatureADistanceContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7B620040-BD1E-45F9-AF3A-87F3B7537560")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IListeSeancesSignatureADistanceContractReponse))]
    public class ListeSeancesSignatureADistanceContractReponse : ContractReponseBase, IListeSeancesSignatureADistanceContractReponse
    {
        public ListeSeancesSignatureADistanceContractReponse()
        {
            SetDefaultFriendlyErreur("La récupération de la liste des séances de signature à distance a échoué.");
            SetDefaultFriendlyException("La récupération de la liste des séances de signature à distance a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La récupération de la liste des séances de signature à distance a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Obtient ou définit la liste des séances de signature à distance.
        /// </summary>
        [DataMember]
        public ListeSeancesSignatureADistance ListeSeances { get; set; }

        public void SetSuccess(ListeSeancesSignatureADistance listeSeances)
        {
            base.SetSuccess();
            ListeSeances = listeSeances;
        }
    }
}
