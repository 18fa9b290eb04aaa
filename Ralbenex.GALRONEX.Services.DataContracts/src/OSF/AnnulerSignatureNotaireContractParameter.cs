using System;
using System.CodeDom.Compiler;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AnnulerSignatureNotaireContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    public class AnnulerSignatureNotaireContractParameter : ContractParameterBase, IAnnulerSignatureNotaireContractParameter
    {
        public AnnulerSignatureNotaireContractParameter()
        {
        }

        public AnnulerSignatureNotaireContractParameter(UserParametres userParametres, Environnement environnement, string titreActe, string chronoOffice, string chronoMicen, CustomDataLRACollection customDataLRA)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            TitreActe = titreActe;
            CustomDataLRA = customDataLRA;
            UserParametres = userParametres;
            Environnement = environnement;
        }

        [DataMember]
        public string ChronoOffice { get; set; }

        [DataMember]
        public string ChronoMicen { get; set; }

        [DataMember]
        public string TitreActe { get; set; }

        [DataMember]
        public CustomDataLRACollection CustomDataLRA { get; set; }

        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public Environnement Environnement { get; set; }
    }
}
