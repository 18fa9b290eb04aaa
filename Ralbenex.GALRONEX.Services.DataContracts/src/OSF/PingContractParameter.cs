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
    [ComDefaultInterface(typeof(IPingContractParameter))]
    [Guid("934A9157-486B-4815-9A07-10F21A0980D6")]
    [ComVisible(true)]
    public class PingContractParameter : ContractParameterBase, IPingContractParameter
    {
        public PingContractParameter()
        {
        }

        public PingContractParameter(UserParametres userParametres, bool avecCallBack )
        {
            UserParametres = userParametres;
            this.AvecCallback = avecCallBack;
        }

        /// <summary>
        /// Ne jamais mettre de Property ou de DataMember sur une ComInterface 
        /// cela écrase les propriétés définies sur les interfaces.
        /// cela peut poser un problème lorsqu'on définit des Interfaces pour du TDD ou autre.
        /// cela n'est pas let cas pour les interfaces qui ne sont pas des COM.
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public bool AvecCallback { get; set; }

        /// <summary>Where the OSF posts its notices to the caller (the callback host's address).</summary>
        [DataMember]
        public string BaseAddressNotificationOSF { get; set; }
    }
}
