using System;
using System.CodeDom.Compiler;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SignerADistanceNotaireParticipantContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISignerADistanceNotaireParticipantContractParameter))]
    [ComVisible(true)]
    [Guid("36B1A45E-460A-4A53-9E9E-0CE48A2C9FC9")]
    public class SignerADistanceNotaireParticipantContractParameter : ContractParameterBase, ISignerADistanceNotaireParticipantContractParameter
    {
        public SignerADistanceNotaireParticipantContractParameter()
        {
        }

        public SignerADistanceNotaireParticipantContractParameter(string seanceId, UserParametres userParametres, CadreSignaturePreferences cadreSignaturePreferences, Environnement environnement)
		{
            SeanceId = seanceId;
            UserParametres = userParametres;
            Environnement = environnement;
            CadreSignaturePreferences = cadreSignaturePreferences;
		}

        [DataMember]
        public string SeanceId { get; set; }

        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public CadreSignaturePreferences CadreSignaturePreferences { get; set; }

        [DataMember]
        public Environnement Environnement { get; set; }
    }
}
