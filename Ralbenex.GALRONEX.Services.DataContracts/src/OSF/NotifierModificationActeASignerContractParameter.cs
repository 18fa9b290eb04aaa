using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotifierModificationActeASignerContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5025A3CA-2CD7-495C-BA9F-BD7DF409418A")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(INotifierModificationActeASignerContractParameter))]
    public class NotifierModificationActeASignerContractParameter : ContractParameterBase, INotifierModificationActeASignerContractParameter
    {
        public NotifierModificationActeASignerContractParameter()
        {
        }

        public NotifierModificationActeASignerContractParameter(DossierMicenKeyParametres dossierMicenKey)
        {
            DossierMicenKey = dossierMicenKey;
        }

        [DataMember]
        public DossierMicenKeyParametres DossierMicenKey { get; set; }

    }
}
