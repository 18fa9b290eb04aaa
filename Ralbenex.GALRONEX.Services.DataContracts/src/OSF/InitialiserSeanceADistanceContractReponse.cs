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
    /// Représente la réponse à l'appel de la méthode InitialiserSeanceADistance.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InitialiserSeanceADistanceContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9A1290CE-E104-4B25-8E1B-64EA00B61D21")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IInitialiserSeanceADistanceContractReponse))]
    public class InitialiserSeanceADistanceContractReponse : ContractReponseBase, IInitialiserSeanceADistanceContractReponse
    {
        private InitialiserSeanceADistanceContractReponse()
        {
        }

        public InitialiserSeanceADistanceContractReponse(string chronoOffice)
        {
            ChronoOffice = chronoOffice;
            SetDefaultFriendlyErreur("L'initialisation de la séance de signatures à distance de l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("L'initialisation de la séance de signatures à distance de l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("L'initialisation de la séance de signatures à distance de l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Obtient ou définit l'Id de la séance de signature à distance initialisée.
        /// </summary>
        [DataMember]
        public string IdSeance { get; private set; }

        /// <summary>
        /// Obtient ou définit le Chrono Office de l'acte dont la séance a été initialisée.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; private set; }

        public void SetSuccess(string idSeance)
        {
            base.SetSuccess();
            IdSeance = idSeance;
        }
    }
}
