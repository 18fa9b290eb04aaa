using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(ISelectMembreOfficeContractReponse))]
    [Guid("D96379E4-974C-4989-A69C-4177C61B82D2")]
    [ComVisible(true)]
    public class SelectMembreOfficeContractReponse : ContractReponseBase, ISelectMembreOfficeContractReponse
    {
        [DataMember]
        public CarteOffice MembreOffice { get; set; } = null;

        public SelectMembreOfficeContractReponse()
        {
            SetDefaultFriendlyErreur("L'ouverture de la fenêtre de sélection a échoué.");
            SetDefaultFriendlyException("L'ouverture de la fenêtre de sélection d'un notaire participant a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("L'ouverture de la fenêtre de sélection d'un notaire participant a déclenché une erreur de communication.");
        }

        public void SetSuccess(CarteOffice membreOffice)
        {
            SetSuccess();
            MembreOffice = membreOffice;
        }
    }
}
