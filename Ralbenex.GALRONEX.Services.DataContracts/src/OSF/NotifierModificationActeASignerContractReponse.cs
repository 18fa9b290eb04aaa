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
    [DataContract(Name = "NotifierModificationActeASignerContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("09AABEC5-022D-4A99-B533-2815D5287502")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(INotifierModificationActeASignerContractReponse))]
    public class NotifierModificationActeASignerContractReponse : ContractReponseBase, INotifierModificationActeASignerContractReponse
    {
        public NotifierModificationActeASignerContractReponse()
        {
            SetDefaultFriendlyErreur("La notification a échoué.");
            SetDefaultFriendlyException("La notification a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La notification a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Obtient ou définit le Chrono OPSN de l'acte concerné par la notification.
        /// </summary>
        [DataMember]
        public string ChronoMicen { get; private set; }

        /// <summary>
        /// Obtient ou définit le Chrono Office de l'acte concerné par la notification.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; private set; }
    }
}
