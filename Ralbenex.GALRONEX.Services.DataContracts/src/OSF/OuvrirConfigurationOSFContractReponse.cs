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
    [ComDefaultInterface(typeof(IOuvrirConfigurationOSFContractReponse))]
    [Guid("61AF1D7D-E485-48A4-AD1C-D19970D11186")]
    [ComVisible(true)]
    public class OuvrirConfigurationOSFContractReponse : ContractReponseBase, IOuvrirConfigurationOSFContractReponse
    {
        public OuvrirConfigurationOSFContractReponse()
        {
            SetDefaultFriendlyErreur("L'ouverture de la fenêtre de configuration de l'OSF a échoué.");
            SetDefaultFriendlyException("L'ouverture de la fenêtre de configuration de l'OSF a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("L'ouverture de la fenêtre de configuration de l'OSF a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Ne pas afficher le ToString() de la classe de base qui permet d'afficher toute les propriétés de façon générique.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (ErreurMessage == null && FriendlyErreurMessage == null)
                return "OK";

            string s = "KO";
            if (!string.IsNullOrWhiteSpace(ErreurMessage))
                s += ", " + ErreurMessage;
            if (!string.IsNullOrWhiteSpace(FriendlyErreurMessage))
                s += ", " + FriendlyErreurMessage;
            return s;
        }
    }
}
