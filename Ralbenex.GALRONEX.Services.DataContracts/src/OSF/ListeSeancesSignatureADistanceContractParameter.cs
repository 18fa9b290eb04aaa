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
    /// Représente les paramètres du contrat de la méthode ListeSeancesSignatureADistance.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ListeSeancesSignatureADistanceContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6F4B93BA-BF81-4F5A-8665-7E7BA7894F32")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IListeSeancesSignatureADistanceContractParameter))]
    public class ListeSeancesSignatureADistanceContractParameter : ContractParameterBase, IListeSeancesSignatureADistanceContractParameter
    {
        public ListeSeancesSignatureADistanceContractParameter()
        {
        }

        public ListeSeancesSignatureADistanceContractParameter(UserParametres userParametres, Environnement environnement, EtatSeanceSignatureADistance? etat)
        {
            UserParametres = userParametres;
            Environnement = environnement;
            Etat = etat;
        }

        /// <summary>
        /// Obtient ou définit les paramètres de l'utilisateur.
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }

        /// <summary>
        /// Obtient ou définit l'environnement auquel on souhaite se connecter.
        /// </summary>
        [DataMember]
        public Environnement Environnement { get; set; }

        /// <summary>
        /// Obtient ou définit l'état de la séance de signature à distance.
        /// </summary>
        [DataMember]
        public EtatSeanceSignatureADistance? Etat { get; set; }
    }
}
