using System;
using System.CodeDom.Compiler;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ChoisirSeanceEtSignerADistanceContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IChoisirSeanceEtSignerADistanceContractReponse))]
    [ComVisible(true)]
    [Guid("AFD92704-7904-40C4-B7C3-61479C410DFE")]
    public class ChoisirSeanceEtSignerADistanceContractReponse : ContractReponseBase, IChoisirSeanceEtSignerADistanceContractReponse
    {
        public ChoisirSeanceEtSignerADistanceContractReponse()
		{
            SetDefaultFriendlyErreur("Le service de gestion des séances de signature des notaires participants a échoué.");
            SetDefaultFriendlyException("Le service de gestion des séances de signature des notaires participants a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("Le service de gestion des séances de signature des notaires participants a déclenché une erreur de communication.");
		}
    }
}
