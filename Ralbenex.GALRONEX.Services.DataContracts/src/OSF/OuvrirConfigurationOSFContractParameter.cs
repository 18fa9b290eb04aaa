using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// This class is used to define the Contract's parameters.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(IOuvrirConfigurationOSFContractParameter))]
    [Guid("6B0042CE-5687-47A1-9E49-167990FD61CA")]
    [ComVisible(true)]
    public class OuvrirConfigurationOSFContractParameter : ContractParameterBase, IOuvrirConfigurationOSFContractParameter
    {
        public OuvrirConfigurationOSFContractParameter()
        {
        }

        public OuvrirConfigurationOSFContractParameter(UserParametres userParametres)
        {
            UserParametres = userParametres;
        }

        [DataMember]
        public UserParametres UserParametres { get; set; }
    }
}
