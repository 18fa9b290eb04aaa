using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(IPingContractReponse))]
    [Guid("D5E37A50-DEB0-40A6-A642-9ECCF12885F8")]
    [ComVisible(true)]
    public class PingContractReponse : ContractReponseBase, IPingContractReponse
    {
        public PingContractReponse()
        {
            SetDefaultFriendlyErreur("L'exécution du ping a échoué.");
            SetDefaultFriendlyException("L'exécution du ping a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("L'exécution du ping a déclenché une erreur de communication.");
        }

        [DataMember]
        public string OSFAdresseIP { get; set; }

        [DataMember]
        public string OSFNomUserWindow { get; set; }

        [DataMember]
        public string OSFMachineName { get; set; }

        [DataMember]
        public string LRAAdresseIP { get; set; }

        [DataMember]
        public string LRANomUserWindow { get; set; }

        [DataMember]
        public string LRAMachineName { get; set; }

        public void SetLRAProperties(PingContractReponse reponseFromLRA)
        {
            LRANomUserWindow = reponseFromLRA.LRANomUserWindow;
            LRAMachineName = reponseFromLRA.LRAMachineName;
            LRAAdresseIP = reponseFromLRA.LRAAdresseIP;

        }

        public void SetLRAProperties()
        {
            LRANomUserWindow = LocalMachineHelper.NomUserWindow();
            LRAMachineName = LocalMachineHelper.MachineName();
            LRAAdresseIP = LocalMachineHelper.AdresseIP();
        }

        public void SetOSFProperties()
        {
            OSFNomUserWindow = LocalMachineHelper.NomUserWindow();
            OSFMachineName = LocalMachineHelper.MachineName();
            OSFAdresseIP = LocalMachineHelper.AdresseIP();
        }

        public string Description()
        {
            StringBuilder sb = new StringBuilder();

            if (Success)
                sb.AppendLine("L'interconnexion entre l'OSF et le LRA a réussi.");
            else
                sb.AppendLine("L'interconnexion entre l'OSF et le LRA a échoué.");
            sb.AppendLine();
            sb.AppendLine("OSF : NomUserWindow:" + OSFNomUserWindow + ", MachineName:" + OSFMachineName + ", IP:" + OSFAdresseIP);
            sb.AppendLine("LRA : NomUserWindow:" + LRANomUserWindow + ", MachineName:" + LRAMachineName + ", IP:" + LRAAdresseIP);

            if (Success)
                return sb.ToString();

            
            sb.AppendLine();

            if (!string.IsNullOrWhiteSpace(ErreurMessage))
                sb.AppendLine(ErreurMessage);
            if (!string.IsNullOrWhiteSpace(FriendlyErreurMessage))
                sb.AppendLine(FriendlyErreurMessage);

            return sb.ToString();
        }
    }
}
