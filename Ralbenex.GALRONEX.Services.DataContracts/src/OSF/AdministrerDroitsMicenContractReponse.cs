using System;
using System.CodeDom.Compiler;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AdministrerDroitsMicenContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IAdministrerDroitsMicenContractReponse))]
    [ComVisible(true)]
    [Guid("426F1216-44CB-4368-84BE-1D76DCE62621")]
    public class AdministrerDroitsMicenContractReponse : ContractReponseBase, IAdministrerDroitsMicenContractReponse
    {
        public AdministrerDroitsMicenContractReponse()
		{
            SetDefaultFriendlyErreur("Le service d'administration des droits Micen a échoué.");
            SetDefaultFriendlyException("Le service d'administration des droits Micen a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("Le service d'administration des droits Micen a déclenché une erreur de communication.");
		}

        [DataMember]
        public WCFDateTime DateDerniereMAJDroitsMicen { get; private set; }

        public void SetSuccess(WCFDateTime dateDerniereMAJDroitsMicen)
        {
            base.SetSuccess();
            DateDerniereMAJDroitsMicen = dateDerniereMAJDroitsMicen;
        }
    }
}
