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
    [DataContract(Name = "ChoisirSeanceEtSignerADistanceContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IChoisirSeanceEtSignerADistanceContractParameter))]
    [ComVisible(true)]
    [Guid("70351B48-4E24-4931-B2BE-A181CA7A7C9E")]
    public class ChoisirSeanceEtSignerADistanceContractParameter : ContractParameterBase, IChoisirSeanceEtSignerADistanceContractParameter
    {
        public ChoisirSeanceEtSignerADistanceContractParameter()
        {
        }

        public ChoisirSeanceEtSignerADistanceContractParameter(UserParametres userParametres, CadreSignaturePreferences cadreSignaturePreferences, Environnement environnement)
        {
            UserParametres = userParametres;
            Environnement = environnement;
            CadreSignaturePreferences = cadreSignaturePreferences;
        }

        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public CadreSignaturePreferences CadreSignaturePreferences { get; set; }

        [DataMember]
        public Environnement Environnement { get; set; }
    }
}
