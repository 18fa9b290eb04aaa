using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(IReactiverSeanceADistanceContractReponse))]
    [Guid("724F459F-F23B-47E7-A96D-55C256EFFC71")]
    [ComVisible(true)]
    public class ReactiverSeanceADistanceContractReponse : ContractReponseBase, IReactiverSeanceADistanceContractReponse
    {
        private ReactiverSeanceADistanceContractReponse() { }
        public ReactiverSeanceADistanceContractReponse(string chronoOffice, string seanceId)
        {
            ChronoOffice = chronoOffice;
            SeanceId = seanceId;

            SetDefaultFriendlyErreur("La réactivation de la séance de signatures à distance de l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La réactivation de la séance de signatures à distance de l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La réactivation de la séance de signatures à distance de l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        [DataMember]
        public string SeanceId { get; private set; }

        [DataMember]
        public string ChronoOffice { get; private set; }
    }
}
