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
    [DataContract(Name = "SignerADistanceNotaireParticipantContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISignerADistanceNotaireParticipantContractReponse))]
    [ComVisible(true)]
    [Guid("4DE83AEF-9C53-4FB3-97E9-5562C628C6A9")]
    public class SignerADistanceNotaireParticipantContractReponse : ContractReponseBase, ISignerADistanceNotaireParticipantContractReponse
    {
        public SignerADistanceNotaireParticipantContractReponse()
		{
            SetDefaultFriendlyErreur("Le lancement de la séance de signature à distance a échoué.");
            SetDefaultFriendlyException("Le lancement de la séance de signature à distance a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("Le lancement de la séance de signature à distance a déclenché une erreur de communication.");
		}
    }
}
