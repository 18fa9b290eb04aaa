using System;
using System.CodeDom.Compiler;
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
    [DataContract(Name = "DemarrerSeanceADistanceContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDemarrerSeanceADistanceContractParameter))]
    [ComVisible(true)]
    [Guid("85C57C45-955C-4353-9E30-7D622EEA82A8")]
    public class DemarrerSeanceADistanceContractParameter : ContractParameterBase, IDemarrerSeanceADistanceContractParameter
    {
        public DemarrerSeanceADistanceContractParameter()
		{
		}

        public DemarrerSeanceADistanceContractParameter(string crpcenNotaireInstrumentaire, string seanceId, string chronoOffice, UserParametres userParametres, Environnement environnement)
		{
		    SeanceId = seanceId;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            CrpcenNotaireInstrumentaire = crpcenNotaireInstrumentaire;
		}

        [DataMember]
        public string CrpcenNotaireInstrumentaire { get; set; }

        [DataMember]
        public string ChronoOffice { get; set; }

        [DataMember]
        public string SeanceId { get; set; }

        [DataMember]
        public Environnement Environnement { get; set; }

        [DataMember]
        public UserParametres UserParametres { get; set; }
    }
}
